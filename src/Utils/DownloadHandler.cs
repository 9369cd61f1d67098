/*
 * Accepts every download under the browser's suggested file name and still shows the save dialog,
 * so the user picks where it goes.
 */
using CefSharp;

namespace HTApp.Utils
{
    internal class DownloadHandler : IDownloadHandler
    {
        public void OnBeforeDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback)
        {
            callback.Continue(downloadItem.SuggestedFileName, showDialog: true);
        }
    }
}
