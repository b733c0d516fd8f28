/*
 * Screen shown when installation is cancelled. It has the same header wiring as the error view:
 * close actions shut the application's main window, minimize acts on the hosting window, and the
 * guide message opens the user guide address from settings in a browser.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WebCompanionInstaller.Utils;
using System;
using WebCompanionInstaller.Properties;

namespace WebCompanionInstaller.UI
{
    public partial class InstallationCancelView
    {
        public InstallationCancelView()
        {
            InitializeComponent();
            if (!InstallUtils.IsConnectionUp())
            {
            }
            // The handlers are attached after InitializeComponent because DialogHeader is created
            // by the XAML load.
            DialogHeader.MinimizeButtonClicked += DialogHeader_MinimizeButtonClicked;
            DialogHeader.CloseButtonClicked += DialogHeader_CloseButtonClicked;
        }

        private void GuideMessage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            BrowserNavigator.Navigate(Settings.Default.UserGuideUrl);
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Application.Current.MainWindow.Close();
        }

        private void DialogHeader_CloseButtonClicked(object sender, EventArgs e)
        {
            Application.Current.MainWindow.Close();
        }

        private void DialogHeader_MinimizeButtonClicked(object sender, EventArgs e)
        {
            // Minimizes the window that contains this view, found through GetWindow.
            Window window = Window.GetWindow(this);
            window.WindowState = WindowState.Minimized;
        }
    }
}
