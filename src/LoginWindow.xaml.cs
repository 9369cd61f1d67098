/*
 * Hosts a Chromium browser in the login window, configured the same way as MainWindow and opened
 * on the same start address.
 */
using CefSharp;
using CefSharp.Wpf;
using HTApp.Utils;
using System.Windows;
using System.Windows.Controls;

namespace HTApp
{
    /// <summary>
    /// LoginWindow.xaml 的交互逻辑
    /// </summary>
    public partial class LoginWindow : Window
    {
        private readonly ChromiumWebBrowser webBrowser;

        public LoginWindow()
        {
            webBrowser = new ChromiumWebBrowser();


            // These CefSharp settings are process-wide, and both windows set them before
            // registering the script object.
            CefSharpSettings.LegacyJavascriptBindingEnabled = true;
            CefSharpSettings.WcfEnabled = true;

            // Page script can reach HTJsApi as "htcef", and its calls run synchronously.
            webBrowser.JavascriptObjectRepository.Register(
            "htcef", new HTJsApi(),
            isAsync: false, options: BindingOptions.DefaultBinder);

            webBrowser.MenuHandler = new MenuHandler();
            webBrowser.LifeSpanHandler = new OpenPageSelf();
            webBrowser.DownloadHandler = new DownloadHandler();

            webBrowser.AllowDrop = true;
            webBrowser.Address = "http://uc.vendor.example/app/redirect?app_id=APP_ID_PLACEHOLDER&client_type=1";

            InitializeComponent();

            // cc exists only after InitializeComponent, so the browser is added last.
            cc.Children.Add(webBrowser);
        }

        public void SetUrl(string url)
        {
            // Assigning an unchanged Address would not navigate again, so a forced reload is used
            // instead.
            if (webBrowser.Address != url)
            {
                webBrowser.Address = url;
            }
            else
            {
                webBrowser.Reload(true);
            }
        }
    }
}
