using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using WebCompanionInstaller.AppCore;
using WebCompanionInstaller.Utils;

namespace WebCompanionInstaller.UI
{
    /// <summary>
    /// Interaction logic for InstallationProgressView.xaml
    /// </summary>
    public partial class InstallationProgressView : UserControl
    {
        /// <summary>
        /// Return code from RunInstallation; 0 leads to the success screen, 1 triggers rollback and
        /// the cancel report, any other non-zero value leads to the install error screen.
        /// </summary>
        private int _OperationResult = 0;
        /// <summary>
        /// Step count from the latest progress report that carried a positive total; it stays 0
        /// until such a report arrives.
        /// </summary>
        private int _TotalSteps = 0;
        private int _CurrentStep = 0;

        /*Default*/
        private bool SetDefault;
        /*Search*/
        private bool SetSearch;
        private InstallerProgressViewModel viewModel;

        public InstallerProgressViewModel ViewModel
        {
            get { return viewModel; }
            set
            {
                viewModel = value;
                DataContext = value;
            }
        }

        private BackgroundWorker worker;

        /// <summary>
        /// Only this constructor creates the view model; the parameterless one leaves ViewModel
        /// null. Both subscribe the header buttons.
        /// </summary>
        public InstallationProgressView(bool setdefault, bool setsearch)
        {
            SetDefault = setdefault;
            SetSearch = setsearch;
            InitializeComponent();
            ViewModel = new InstallerProgressViewModel();
            SubscribeToSubViewEvents();
            this.Loaded += new RoutedEventHandler(InstallationProgressView_Loaded);
        }

        public InstallationProgressView()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(InstallationProgressView_Loaded);
            SubscribeToSubViewEvents();
        }

        private void SubscribeToSubViewEvents()
        {
            DialogHeader.CloseButtonClicked += DialogHeader_CloseButtonClicked;
            DialogHeader.MinimizeButtonClicked += DialogHeader_MinimizeButtonClicked;
        }


        /// <summary>
        /// Display Close confirmation screen on close clicking from the DialogHeader 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DialogHeader_CloseButtonClicked(object sender, EventArgs e)
        {
            ConfirmationGrid.Visibility = Visibility.Visible;
            ConfirmationHeader.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Minimize the installation window on minimize button clicked from DialogHeader
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DialogHeader_MinimizeButtonClicked(object sender, EventArgs e)
        {
            var window = Window.GetWindow(this);
            window.WindowState = WindowState.Minimized;
        }

        /// <summary>
        /// Display the final error screen if user clicks yes button for installation cancellation confirmation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void YesButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The cancel report is picked by the current scenario's integer value, so the scenario
            // enum order must match the _cancelReport entries.
            IInstallationStep step = _cancelReport[(int)CommunicationUtils.CurrentScenario];
            if (step != null) InstallUtils.SafeCall(step.Perform);
            // Cancellation is cooperative: the installation only stops when it next calls the
            // check delegate passed in bw_DoWork.
            worker.CancelAsync();
            SetPage(InstallerViews.InstallationCancelView);
        }

        /// <summary>
        /// Return to installation screen if user wants to continue installation after cancel confirmation screen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NoButton_OnClick(object sender, RoutedEventArgs e)
        {
            ConfirmationGrid.Visibility = Visibility.Hidden;
            ConfirmationHeader.Visibility = Visibility.Hidden;
        }


        /// <summary>
        /// Display cancel confirmation window on cancel button clicked in the installation progress window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            ConfirmationGrid.Visibility = Visibility.Visible;
            ConfirmationHeader.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// The worker is created on every Loaded event, and Loaded can fire again if the control is
        /// re-parented, which would start another run and add another progress subscription.
        /// </summary>
        void InstallationProgressView_Loaded(object sender, RoutedEventArgs e)
        {
            worker = new BackgroundWorker();
            worker.WorkerSupportsCancellation = true;
            CommunicationUtils.ReportProgress += new CommunicationUtils.ProgressHandler(CommunicationUtils_ReportProgress);
            worker.WorkerReportsProgress = true;
            worker.DoWork += new DoWorkEventHandler(bw_DoWork);
            worker.ProgressChanged += new ProgressChangedEventHandler(progressReport);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// The list of steps to be executed in CancelReport or CheckList operation(s).
        /// </summary>
        internal static IInstallationStep[] CancelReport
        {
            get { return _cancelReport; }
        }

        /// <summary>
        /// Indexed by scenario value; the null slot means that scenario sends no cancel report, and
        /// callers skip null entries.
        /// </summary>
        private static IInstallationStep[] _cancelReport =
        {
            new ReportInstallationResultStep(ReportInstallationResultStep.InstallState.Cancel),
            new ReportInstallationResultStep(ReportInstallationResultStep.InstallState.Cancel),
            null,
            new ReportUnInstallationResultStep(ReportUnInstallationResultStep.UnInstallState.Cancel)
        };

        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
           // The delegate copies CancellationPending into e.Cancel on each check, so a cancel seen
           // mid-install makes the completed handler take the cancelled branch.
           _OperationResult = App.Controller.RunInstallation(() => { e.Cancel = worker.CancellationPending; return e.Cancel; }, new UserSelection { SetDefault = SetDefault, SetSearch = SetSearch }, Environment.GetCommandLineArgs());

            // Result 1 is handled as a failed install that must be rolled back and reported as
            // cancelled.
            if (_OperationResult == 1)
            {
                // The scenario is read before the rollback, so the report matches the scenario
                // that was running when the install failed.
                CommunicationUtils.Scenario scenario = CommunicationUtils.CurrentScenario;
                CmdLineArgs arguments = new CmdLineArgs(Environment.GetCommandLineArgs());
                if ( ! arguments.CheckArg("noclean")) //If running with the noclean flag, don't run uninstall on failure
                {
                     // The rollback passes a check that always returns false so it can't be
                     // cancelled, and DoNotReport so it sends no separate uninstall report.
                     App.Controller.RunUninstall(() => false, new UserSelection { SetDefault = SetDefault, SetSearch = SetSearch, DoNotReport = true }, Environment.GetCommandLineArgs());
                }
                IInstallationStep step = _cancelReport[(int)scenario];
                if (step != null) InstallUtils.SafeCall(step.Perform);
                // Marking the run cancelled sends the user to the cancel screen rather than the
                // error screen.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Sets the content to be loaded by the Installer window
        /// </summary>
        /// <param name="page"></param>
        public void SetPage(UserControl page)
        {
           Content = page;
        }

        /// <summary>
        /// Called from the worker thread; a positive totalSteps restarts the count, and zero or a
        /// negative value just advances the current step.
        /// </summary>
        void CommunicationUtils_ReportProgress(int totalSteps, string msg)
        {

            if (totalSteps > 0)
            {
                _TotalSteps = totalSteps;
                _CurrentStep = 0;
            }
            // Multiplying before dividing keeps the percentage exact; until a positive total has
            // arrived the bar stays at 0.
            worker.ReportProgress(_TotalSteps > 0 ? 100 * _CurrentStep++ / _TotalSteps : 0, msg);
        }
        void progressReport(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread through BackgroundWorker, so the control can be updated
            // directly here.
            ProgressBar1.Value = e.ProgressPercentage;
            ViewModel.ProgressMessage = string.Format("{0}", e.UserState);
        }

        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The run is over, so the view stops taking progress reports.
            CommunicationUtils.ReportProgress -= CommunicationUtils_ReportProgress;
            // Cancelled takes priority, so a failed install (result 1), which also sets Cancel,
            // shows the cancel screen instead of the error screen. An exception thrown by the
            // background work shows the error screen.
            if (e.Cancelled) SetPage(InstallerViews.InstallationCancelView);
            else if (e.Error != null || _OperationResult != 0) SetPage(InstallerViews.CustomInstallErrorView);
            else	SetPage(InstallerViews.InstallationSuccessView);
        }

    }
}
