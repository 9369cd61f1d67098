/*
 * Turns popups into navigation of the current browser: the target URL is loaded in place, and
 * returning true cancels the new window.
 */
using CefSharp;

namespace HTApp.Utils
{
    internal class OpenPageSelf : ILifeSpanHandler
    {
        public bool OnBeforePopup(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, string targetUrl, out IWebBrowser newBrowser)
        {
            chromiumWebBrowser.Load(targetUrl);
            newBrowser = null;
            return true;
        }
    }
}
