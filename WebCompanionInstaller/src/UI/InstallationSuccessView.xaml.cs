/*
 * Shows the page that follows a completed installation. The header's minimize button minimizes the
 * window that hosts this control, while the header's close button and the page's own close button
 * both close the application's main window. A mouse press on the guide message opens the user
 * guide address stored in the settings.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WebCompanionInstaller.Properties;
using WebCompanionInstaller.Utils;

namespace WebCompanionInstaller.UI
{
    /// <summary>
    /// Interaction logic for InstallationSuccessView.xaml
    /// </summary>
    public partial class InstallationSuccessView : UserControl
    {

        public InstallationSuccessView()
        {
            // The header events are subscribed after InitializeComponent because DialogHeader is
            // only assigned once the XAML has loaded.
            InitializeComponent();
            DialogHeader.MinimizeButtonClicked += DialogHeader_MinimizeButtonClicked;
            DialogHeader.CloseButtonClicked += DialogHeader_CloseButtonClicked;
        }

        private void GuideMessage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The address comes from settings at click time, so a changed setting is picked up
            // without rebuilding the page.
            BrowserNavigator.Navigate(Settings.Default.UserGuideUrl);
        }

        private void DialogHeader_MinimizeButtonClicked(object sender, EventArgs e)
        {
            Window window = Window.GetWindow(this);
            window.WindowState = WindowState.Minimized;
        }

        private void DialogHeader_CloseButtonClicked(object sender, EventArgs e)
        {
            Application.Current.MainWindow.Close();
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Application.Current.MainWindow.Close();
        }
    }
}
