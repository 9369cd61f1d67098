/*
 * Main shell window hosting a Chromium browser set up like LoginWindow, with custom title-bar
 * buttons. Close ends the process, maximize toggles, and minimize hides the window. Back, forward
 * and reload act on the underlying CEF browser through the IBrowser property. Window_StateChanged
 * keeps the window margin and the maximize button's icon in step with the current state.
 */
using CefSharp;
using CefSharp.Wpf;
using HTApp.Utils;
using System;
using System.Windows;
using System.Windows.Controls;

namespace HTApp
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        private readonly ChromiumWebBrowser webBrowser;

        public MainWindow()
        {
            webBrowser = new ChromiumWebBrowser();


            CefSharpSettings.LegacyJavascriptBindingEnabled = true;
            CefSharpSettings.WcfEnabled = true;

            webBrowser.JavascriptObjectRepository.Register(
            "htcef", new HTJsApi(),
            isAsync: false, options: BindingOptions.DefaultBinder);

            webBrowser.MenuHandler = new MenuHandler();
            webBrowser.LifeSpanHandler = new OpenPageSelf();
            webBrowser.DownloadHandler = new DownloadHandler();

            webBrowser.AllowDrop = true;
            webBrowser.Address = "http://uc.vendor.example/app/redirect?app_id=APP_ID_PLACEHOLDER&client_type=1"; 

            InitializeComponent();

            cc.Children.Add(webBrowser);
        }

        public void SetUrl(string url)
        {
            if (webBrowser.Address != url)
            {
                webBrowser.Address = url;
            }
            else
            {
                webBrowser.Reload(true);
            }
        }

        /// <summary>
        /// Calls GetBrowser on each access, so the navigation handlers always reach the browser
        /// currently behind the control.
        /// </summary>
        public IBrowser IBrowser
        {
            get { return this.webBrowser.GetBrowser(); }
        }

        private void close_Click(object sender, RoutedEventArgs e)
        {
            // Terminates the whole process, including any open LoginWindow and the browser, rather
            // than only closing this window.
            Environment.Exit(0);
        }

        private void max_Click(object sender, RoutedEventArgs e)
        {
            // Toggles between maximized and normal, so one button serves both directions.
            if (this.WindowState == WindowState.Maximized)
            {
                this.WindowState = WindowState.Normal;
            }
            else
            {
                this.WindowState = WindowState.Maximized;
            }
        }

        private void min_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }


        /// <summary>
        /// Runs after any state change, including ones from the system or from HTJsApi, not just
        /// this window's buttons.
        /// </summary>
        private void Window_StateChanged(object sender, EventArgs e)
        {
            if (this.WindowState == WindowState.Maximized)
            {
                // A maximized window gets a 20 margin and the icon glyph is swapped; any other
                // state restores a zero margin and the other glyph.
                this.Margin = new Thickness(20);
                ControlHelper.SetIcon(max, "\xE7C0");
            }
            else
            {
                ControlHelper.SetIcon(max, "\xE7C1");
                this.Margin = new Thickness(0);
            }
        }

        private void back_Click(object sender, RoutedEventArgs e)
        {
            this.IBrowser.GoBack();
        }

        private void forward_Click(object sender, RoutedEventArgs e)
        {
            this.IBrowser.GoForward();
        }

        private void reload_Click(object sender, RoutedEventArgs e)
        {
            // Passing true ignores cached content.
            this.IBrowser.Reload(true);
        }
    }
}
