/*
 * Shows an error page whose only actions close the application's main window or minimize the
 * window hosting this control. When AlreadyInstalled is true the title is replaced by the
 * already-installed text; otherwise the title keeps the text from the XAML. The header events are
 * subscribed after InitializeComponent, because DialogHeader exists only once the XAML has loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using WebCompanionInstaller.Localization;

namespace WebCompanionInstaller.UI
{
    /// <summary>
    /// Interaction logic for MultipleInstanceError.xaml
    /// </summary>
    public partial class MultipleInstanceError : UserControl
    {
        public MultipleInstanceError(bool AlreadyInstalled=false)
        {
            InitializeComponent();
            DialogHeader.MinimizeButtonClicked += DialogHeader_MinimizeButtonClicked;
            DialogHeader.CloseButtonClicked += DialogHeader_CloseButtonClicked;
            if (AlreadyInstalled)
            {
                TitleMessage.Text = Resource.TXT_ALREADY_INSTALLED;
            }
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
            Window window = Window.GetWindow(this);
            window.WindowState = WindowState.Minimized;
        }


    }
}
