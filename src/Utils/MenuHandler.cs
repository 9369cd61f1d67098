/*
 * Empties the context menu model before it is shown, so right-clicking in the browser opens no
 * menu.
 */
using CefSharp;

namespace HTApp.Utils
{
    internal class MenuHandler : IContextMenuHandler
    {
        public void OnBeforeContextMenu(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model)
        {
            model.Clear();
        }
    }
}
