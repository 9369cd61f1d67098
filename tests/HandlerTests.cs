/*
 * Tests the three CefSharp handlers with small fakes that record what each handler did: the menu
 * items left, the address a browser was told to load, and the arguments given to the download
 * callback. Parameters that a handler does not touch are passed as null.
 */
using CefSharp;
using HTApp.Utils;
using System.Collections.Generic;
using Xunit;

namespace HTApp.Tests
{
    public class HandlerTests
    {
        private class FakeMenuModel : IMenuModel
        {
            /// <summary>
            /// Starts with items, so an empty list after the call can only come from Clear.
            /// </summary>
            public List<string> Items = new List<string> { "Back", "Forward", "Print" };

            public bool Clear()
            {
                Items.Clear();
                return true;
            }
        }

        private class FakeWebBrowser : IWebBrowser
        {
            public string Address;

            public void Load(string url)
            {
                Address = url;
            }
        }

        private class FakeCallback : IBeforeDownloadCallback
        {
            public string DownloadPath;
            /// <summary>
            /// Nullable, so a handler that never calls Continue leaves null, and Assert.True fails
            /// on it.
            /// </summary>
            public bool? ShowDialog;

            public void Continue(string downloadPath, bool showDialog)
            {
                DownloadPath = downloadPath;
                ShowDialog = showDialog;
            }
        }

        [Fact]
        public void MenuHandlerLeavesNoBrowserMenu()
        {
            FakeMenuModel model = new FakeMenuModel();

            new MenuHandler().OnBeforeContextMenu(null, null, null, null, model);

            Assert.Empty(model.Items);
        }

        [Fact]
        public void OpenPageSelfOpensThePopupInTheSameBrowser()
        {
            FakeWebBrowser browser = new FakeWebBrowser();

            bool handled = new OpenPageSelf().OnBeforePopup(browser, null, null, "http://localhost/popup", out IWebBrowser newBrowser);

            Assert.True(handled);
            // The popup must not get a browser of its own; its URL must land on the existing one
            // instead.
            Assert.Null(newBrowser);
            Assert.Equal("http://localhost/popup", browser.Address);
        }

        [Fact]
        public void DownloadHandlerContinuesUnderTheSuggestedNameWithTheDialog()
        {
            FakeCallback callback = new FakeCallback();

            new DownloadHandler().OnBeforeDownload(null, null, new DownloadItem { SuggestedFileName = "report.pdf" }, callback);

            Assert.Equal("report.pdf", callback.DownloadPath);
            Assert.True(callback.ShowDialog);
        }
    }
}
