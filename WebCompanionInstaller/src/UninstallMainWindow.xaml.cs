/*
 * Runs the uninstall from its window. The user picks the revert options, and Remove swaps the
 * options grid for the progress grid and starts a BackgroundWorker that calls
 * App.Controller.RunUninstall off the UI thread. Progress flows from
 * CommunicationUtils.ReportProgress through the worker to the progress bar and the view model's
 * message. On completion, the window's whole content is replaced by a cancel, error or success
 * page. While the progress grid is visible, the cancel and close buttons do nothing.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WebCompanionInstaller.UI;
using WebCompanionInstaller.Utils;

namespace WebCompanionInstaller
{
    /// <summary>
    /// Interaction logic for UninstallMainWindow.xaml
    /// </summary>
    public partial class UninstallMainWindow : Window
    {
        private BackgroundWorker worker = null;
        private UninstallMainWindowViewModel viewModel;
        private bool restorehp = false;
        private bool restoresearch = false;
        /// <summary>
        /// Setting the view model also makes it the DataContext, so XAML bindings follow a replaced
        /// instance.
        /// </summary>
        public UninstallMainWindowViewModel ViewModel
        {
            get { return viewModel; }
            set
            {
                viewModel = value;
                DataContext = value;
            }
        }
        public UninstallMainWindow()
        {
            InitializeComponent();
            ViewModel = new UninstallMainWindowViewModel();

            SubscribeToSubViewEvents();
        }

        private void SubscribeToSubViewEvents()
        {
            DialogHeader.CloseButtonClicked += new InstallerHeader.ButtonClickedEventHandler(DialogHeader_CloseButtonClicked);
            DialogHeader.MinimizeButtonClicked += new InstallerHeader.ButtonClickedEventHandler(DialogHeader_MinimizeButtonClicked);
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Closing is ignored once the progress grid shows, that is, after Remove has been
            // clicked.
            if (ProgressGrid.Visibility != Visibility.Visible)
                Application.Current.MainWindow.Close();
        }

        internal void DialogHeader_CloseButtonClicked(object sender, EventArgs e)
        {
            if (ProgressGrid.Visibility != Visibility.Visible)
                Application.Current.MainWindow.Close();
        }

        private void DialogHeader_MinimizeButtonClicked(object sender, EventArgs e)
        {
            Window window = Window.GetWindow(this);
            window.WindowState = WindowState.Minimized;
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        private void RemoveButton_Click(object sender, RoutedEventArgs e)
        {
            OptionsGrid.Visibility = Visibility.Collapsed;
            ProgressGrid.Visibility = Visibility.Visible;
            CancelButton.Visibility = Visibility.Hidden;
            // The check boxes are read here on the UI thread and copied into plain properties,
            // because bw_DoWork runs on a worker thread that must not touch controls. An
            // indeterminate (null) state counts as unchecked.
            RestoreHP = RestoreHPCheckBox.IsChecked.HasValue ? RestoreHPCheckBox.IsChecked.Value : false;
            RestoreSearch = RestoreSECheckBox.IsChecked.HasValue ? RestoreSECheckBox.IsChecked.Value : false;
            worker = new BackgroundWorker();
            worker.WorkerSupportsCancellation = false;

            // The handler is subscribed before RunWorkerAsync so that no report from the uninstall
            // is missed; it forwards each report through this worker.
            CommunicationUtils.ReportProgress += CommunicationUtils_ReportProgress;
            worker.WorkerReportsProgress = true;
            worker.DoWork += new DoWorkEventHandler(bw_DoWork);
            worker.ProgressChanged += new ProgressChangedEventHandler(progressReport);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            
            worker.RunWorkerAsync();
        }

        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread. Cancellation takes precedence over the result code, and any
            // non-zero code, including 1 from a thrown exception, shows the error page.
            if (e.Cancelled)
                SetPage(InstallerViews.InstallationCancelView);
            else if (_OperationResult != 0)
                SetPage(InstallerViews.CustomUninstallErrorView);
            else
                SetPage(InstallerViews.UninstallationSuccessView(ViewModel.PartnerID, ViewModel.CampaignID));
        }

        /// <summary>
        /// Written by bw_DoWork and read by the completed handler; 0 means success.
        /// </summary>
        private int _OperationResult = 0;
        int _TotalSteps = 0;
        int _CurrentStep = 0;
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                _OperationResult = App.Controller.RunUninstall((() =>
                    {
                        // Copies the worker's cancellation flag into e.Cancel, so a true value is
                        // returned to the controller and also makes the completed handler see
                        // Cancelled.
                        e.Cancel = worker.CancellationPending;
                        return e.Cancel;
                    }),
                                                new UserSelection
                                                    {
                                                        RestoreHomepage = RestoreHP,
                                                        RestoreSearch = RestoreSearch

                                                    }, Environment.GetCommandLineArgs());
            }
            catch
            {
                _OperationResult = 1; // uninstall failed
            }
        }

        void CommunicationUtils_ReportProgress(int totalSteps, string msg)
        {
            // A positive total starts a new count from zero, while calls with zero or less just
            // advance the count. For example, a total of 4 followed by three calls with 0 reports
            // 0, 25, 50 and 75.
            if (totalSteps > 0)
            {
                _TotalSteps = totalSteps;
                _CurrentStep = 0;
            }
            // Multiplying before dividing keeps the percentage exact; until a positive total has
            // arrived the bar stays at 0. A value past the bar's Maximum of 100 shows as 100.
            worker.ReportProgress(_TotalSteps > 0 ? 100 * _CurrentStep++ / _TotalSteps : 0, msg);
        }

        void progressReport(object sender, ProgressChangedEventArgs e)
        {
            ProgressBar1.Value = e.ProgressPercentage;
            // A null UserState formats to an empty string.
            ViewModel.UninstallMessage = String.Format("{0}", e.UserState);
        }

        public void SetPage(UserControl page)
        {
            // Replaces the window's whole content, including the header and grids, with the given
            // page.
            this.Content = page;
        }

        public bool RestoreHP
        {
            get { return restorehp; }
            set { restorehp = value; }
        }
        public bool RestoreSearch
        {
            get { return restoresearch; }
            set { restoresearch = value; }
        }

        private void GuideMessage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            BrowserNavigator.Navigate(Properties.Settings.Default.UserGuideUrl);
        }
    }

    class UninstallPageInfo
    {
        internal string Source { get; set; }
        internal string Partner { get; set; }
        internal string Campaign { get; set; }
    }


    /// <summary>
    /// Only RestoreHomepage and RestoreSearch are set in this file; the other flags keep their
    /// default of false when passed to RunUninstall.
    /// </summary>
    class UserSelection
    {
        internal bool SetDefault { get; set; }
        internal bool SetSearch { get; set; }
        internal bool RestoreHomepage { get; set; }
        internal bool RestoreSearch { get; set; }
        internal bool ForceRevert { get; set; }
        internal bool DoNotReport { get; set; }
    }
}
