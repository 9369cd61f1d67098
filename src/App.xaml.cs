/*
 * Registers the app's custom scheme, served by a SchemeHandler factory, then initializes CEF
 * before the normal WPF startup runs.
 */
using CefSharp;
using CefSharp.Wpf;
using HTApp.Utils;
using System.Windows;

namespace HTApp
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            CefSettings settings = new CefSettings();
            settings.RegisterScheme(new CefCustomScheme
            {
                SchemeName = SchemeHandler.SchemeName,
                SchemeHandlerFactory = new SchemeHandler()
            });
            // Registration must come before Initialize, because CEF reads custom schemes only when
            // it starts.
            Cef.Initialize(settings);

            base.OnStartup(e);
        }
    }
}
