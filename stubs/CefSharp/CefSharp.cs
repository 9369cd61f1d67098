// Stand-in for CefSharp, which is a whole Chromium browser engine and is not rebuilt here.
// It holds only the members that HTApp's files call: no page is fetched or drawn, navigation
// calls are accepted, and what the app registers or serves is kept so that it can be read back.
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Controls;

namespace CefSharp
{
    public static class CefSharpSettings
    {
        public static bool LegacyJavascriptBindingEnabled { get; set; }

        public static bool WcfEnabled { get; set; }
    }

    public class BindingOptions
    {
        public static BindingOptions DefaultBinder { get; } = new BindingOptions();
    }

    public class JavascriptObjectRepository
    {
        private readonly Dictionary<string, object> objects = new Dictionary<string, object>();

        public void Register(string name, object objectToBind, bool isAsync = false, BindingOptions options = null)
        {
            objects[name] = objectToBind;
        }
    }

    public static class Cef
    {
        private static readonly Dictionary<string, string> mimeTypes = new Dictionary<string, string>
        {
            { ".css", "text/css" },
            { ".html", "text/html" },
            { ".js", "text/javascript" },
        };

        private static readonly List<CefCustomScheme> schemes = new List<CefCustomScheme>();

        public static bool Initialize(Wpf.CefSettings settings)
        {
            // Unlike CefSharp, which starts the CEF processes here, this stub only keeps the
            // registered schemes and always returns true.
            schemes.AddRange(settings.CefCustomSchemes);
            return true;
        }

        /// <summary>
        /// This stub knows only three extensions, whereas CEF looks the extension up in its full
        /// MIME table.
        /// </summary>
        public static string GetMimeType(string extension)
        {
            return mimeTypes.TryGetValue(extension.ToLowerInvariant(), out string mimeType) ? mimeType : "application/octet-stream";
        }
    }

    public class CefCustomScheme
    {
        public string SchemeName { get; set; }

        public ISchemeHandlerFactory SchemeHandlerFactory { get; set; }
    }

    public interface IBrowser
    {
        void GoBack();

        void GoForward();

        void Reload(bool ignoreCache);
    }

    public interface IWebBrowser
    {
        void Load(string url);
    }

    public interface IFrame { }

    public interface IRequest { }

    public interface IResourceHandler { }

    public interface ISchemeHandlerFactory
    {
        IResourceHandler Create(IBrowser browser, IFrame frame, string schemeName, IRequest request);
    }

    public class ResourceHandler : IResourceHandler
    {
        public Stream Stream { get; private set; }

        public string MimeType { get; private set; }

        public static ResourceHandler FromString(string text, Encoding encoding, bool includePreamble, string mimeType)
        {
            MemoryStream stream = new MemoryStream();
            if (includePreamble)
            {
                byte[] preamble = encoding.GetPreamble();
                stream.Write(preamble, 0, preamble.Length);
            }
            byte[] bytes = encoding.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
            stream.Position = 0;
            return new ResourceHandler { Stream = stream, MimeType = mimeType };
        }
    }

    public interface IContextMenuParams { }

    public interface IMenuModel
    {
        bool Clear();
    }

    public interface IContextMenuHandler
    {
        void OnBeforeContextMenu(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model);
    }

    public interface ILifeSpanHandler
    {
        bool OnBeforePopup(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, string targetUrl, out IWebBrowser newBrowser);
    }

    public class DownloadItem
    {
        public string SuggestedFileName { get; set; }
    }

    public interface IBeforeDownloadCallback
    {
        void Continue(string downloadPath, bool showDialog);
    }

    public interface IDownloadHandler
    {
        void OnBeforeDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback);
    }
}

namespace CefSharp.Wpf
{
    public class CefSettings
    {
        public List<CefCustomScheme> CefCustomSchemes { get; } = new List<CefCustomScheme>();

        public void RegisterScheme(CefCustomScheme scheme)
        {
            CefCustomSchemes.Add(scheme);
        }
    }

    public class ChromiumWebBrowser : Control, IWebBrowser
    {
        private readonly IBrowser browser = new Browser();

        public string Address { get; set; }

        public JavascriptObjectRepository JavascriptObjectRepository { get; } = new JavascriptObjectRepository();

        public IContextMenuHandler MenuHandler { get; set; }

        public ILifeSpanHandler LifeSpanHandler { get; set; }

        public IDownloadHandler DownloadHandler { get; set; }

        public IBrowser GetBrowser()
        {
            return browser;
        }

        /// <summary>
        /// This stub only stores the URL in Address, while CefSharp fetches and renders the page.
        /// </summary>
        public void Load(string url)
        {
            Address = url;
        }

        /// <summary>
        /// Empty in this stub, whereas CefSharp reloads the page.
        /// </summary>
        public void Reload(bool ignoreCache) { }

        /// <summary>
        /// The navigation methods have empty bodies here, unlike CefSharp's browser, which moves
        /// through history or reloads.
        /// </summary>
        private class Browser : IBrowser
        {
            public void GoBack() { }

            public void GoForward() { }

            public void Reload(bool ignoreCache) { }
        }
    }
}
