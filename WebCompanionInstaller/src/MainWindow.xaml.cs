using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WebCompanionInstaller.AppCore;
using WebCompanionInstaller.UI;
using WebCompanionInstaller.Utils;

namespace WebCompanionInstaller
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            // Must run after InitializeComponent, which creates DialogHeader.
            DialogHeader.CloseButtonClicked += new InstallerHeader.ButtonClickedEventHandler(DialogHeader_CloseButtonClicked);
            DialogHeader.MinimizeButtonClicked += new InstallerHeader.ButtonClickedEventHandler(DialogHeader_MinimizeButtonClicked);
            // The event is static, so it is removed again in Window_Closed.
            ServiceController.ReportCancel += ServiceController_ReportCancel;
        }

        private void DialogHeader_CloseButtonClicked(object sender, EventArgs e)
        {
            var dialog = new CloseDialog();
            dialog.YesButtonClicked += dialog_YesButtonClicked;
            dialog.ShowDialog();
        }

        void dialog_YesButtonClicked(object sender, EventArgs e)
        {
            SendCancelReport();
            Application.Current.MainWindow.Close();
        }

        private void DialogHeader_MinimizeButtonClicked(object sender, EventArgs e)
        {
            Window window = Window.GetWindow(this);
            window.WindowState = WindowState.Minimized;
        }

        /// <summary>
        /// Raised on a service thread, so the report is sent there and the page is changed on the
        /// UI thread.
        /// </summary>
        private void ServiceController_ReportCancel(object sender, EventArgs e)
        {
            SendCancelReport();
            Dispatcher.BeginInvoke(new Action(() => SetPage(InstallerViews.InstallationCancelView)));
        }

        private static void SendCancelReport()
        {
            // A null entry means the current scenario reports no cancellation.
            IInstallationStep step = InstallationProgressView.CancelReport[(int)CommunicationUtils.CurrentScenario];
            if (step != null)
                InstallUtils.SafeCall(step.Perform);
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            SetPage(InstallerViews.InstallationSelectionView);
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            ServiceController.ReportCancel -= ServiceController_ReportCancel;
            // The pages are cached in InstallerViews; releasing the content lets the window that
            // the selection page's Back button opens show the same page again.
            Content = null;
        }

        public void SetPage(UserControl page)
        {
            // Replaces the whole window content, header and language choice included.
            this.Content = page;
        }
    }
}
