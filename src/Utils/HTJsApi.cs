/*
 * Methods that page script calls through the "htcef" binding. Each body goes through
 * Dispatcher.Invoke so the windows are touched on the UI thread. OpenLogin minimizes the main
 * window, removes it from the taskbar, then reuses or creates the login window, navigates it and
 * shows it modally. CloseLogin navigates the main window, restores it and closes the login window.
 */
using CefSharp;
using System.Linq;
using System.Windows;

namespace HTApp.Utils
{
    public class HTJsApi
    {
        public void OpenLogin(string url)
        {
            Application.Current.Dispatcher.Invoke(() => {
                MainWindow mainWindow = Application.Current.Windows.OfType<MainWindow>().FirstOrDefault();
                mainWindow.WindowState = WindowState.Minimized;
                mainWindow.ShowInTaskbar = false;

                LoginWindow loginWindow = Application.Current.Windows.OfType<LoginWindow>().FirstOrDefault();
                if (loginWindow == null)
                {
                    loginWindow = new LoginWindow();
                }
                // SetUrl reloads instead when the address is unchanged.
                loginWindow.SetUrl(url);
                loginWindow.ShowInTaskbar = true;
                // ShowDialog on an already visible window throws, so a reused, shown window is
                // only navigated; otherwise the call blocks until it closes.
                if (!loginWindow.IsVisible)
                {
                    loginWindow.ShowDialog();
                }
            });
        }

        public void CloseLogin(string tourl)
        {
            Application.Current.Dispatcher.Invoke(() => {
                MainWindow mainWindow = Application.Current.Windows.OfType<MainWindow>().FirstOrDefault();
                mainWindow.SetUrl(tourl);
                mainWindow.WindowState = WindowState.Normal;
                mainWindow.ShowInTaskbar = true;

                LoginWindow loginWindow = Application.Current.Windows.OfType<LoginWindow>().FirstOrDefault();
                if (loginWindow != null)
                {
                    loginWindow.Close();
                }
            });
        }
    }
}
