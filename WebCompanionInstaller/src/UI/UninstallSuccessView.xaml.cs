/*
 * Shows the page that follows a successful uninstall. Its header buttons are wired in the
 * constructor after InitializeComponent, because DialogHeader exists only once the XAML is loaded.
 * Closing, through either the header or the close button, opens the uninstall URL in the browser
 * and then closes the application's main window. Clicking the guide text opens the user guide URL.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WebCompanionInstaller.Utils;

namespace WebCompanionInstaller.UI
{
    /// <summary>
    /// Interaction logic for UninstallSuccessView.xaml
    /// </summary>
    public partial class UninstallSuccessView : UserControl
    {
        string partnerID = string.Empty;
        string campaignID = string.Empty;
        public UninstallSuccessView(string partner, string campaign)
        {
            partnerID = partner;
            campaignID = campaign;
            InitializeComponent();
            DialogHeader.MinimizeButtonClicked += new InstallerHeader.ButtonClickedEventHandler(DialogHeader_MinimizeButtonClicked);
            DialogHeader.CloseButtonClicked += new InstallerHeader.ButtonClickedEventHandler(DialogHeader_CloseButtonClicked);
        }

        private void GuideMessage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            BrowserNavigator.Navigate(Properties.Settings.Default.UserGuideUrl);
        }
 
        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            BrowserNavigator.Navigate(Properties.Settings.Default.UninstallUrl);
            Application.Current.MainWindow.Close();
        }

        private void DialogHeader_CloseButtonClicked(object sender, EventArgs e)
        {
            BrowserNavigator.Navigate(Properties.Settings.Default.UninstallUrl);
            Application.Current.MainWindow.Close();
        }

        private void DialogHeader_MinimizeButtonClicked(object sender, EventArgs e)
        {
            // Looks up the hosting window rather than the main window, so it minimizes whichever
            // window holds this control.
            Window window = Window.GetWindow(this);
            window.WindowState = WindowState.Minimized;
        }
    }
}
