/*
 * Code-behind for the installer's selection screen, bound to an InstallerSelectionsViewModel. The
 * header close button, the cancel button and the continue button all end the same way: they run
 * the cancel step for the current scenario, then close the main window. The close button first
 * asks for confirmation. Back opens a fresh MainWindow. Button_Click replaces this control's
 * content with the install progress view, using the view model's two flags.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using IInstallationStep = WebCompanionInstaller.AppCore.IInstallationStep;
using Trace = System.Diagnostics.Trace;
using CommunicationUtils = WebCompanionInstaller.Utils.CommunicationUtils;
using InstallUtils = WebCompanionInstaller.Utils.InstallUtils;

namespace WebCompanionInstaller.UI
{
    /// <summary>
    /// Interaction logic for BrowserInstallerSelection.xaml
    /// </summary>
    public partial class BrowserInstallerSelection : UserControl
    {
        public BrowserInstallerSelection()
        {
            // The view model is created before InitializeComponent, so DataContext is already set
            // when the XAML elements are built.
            ViewModel = new InstallerSelectionsViewModel();
            InitializeComponent();
            //Adding event handlers for dialog header.
            this.DialogHeader.CloseButtonClicked += DialogHeader_CloseButtonClicked;
            this.DialogHeader.MinimizeButtonClicked += DialogHeader_MinimizeButtonClicked;

        }

        private InstallerSelectionsViewModel viewModel;

        public InstallerSelectionsViewModel ViewModel
        {
            get { return viewModel; }
            // The setter also resets DataContext, so bindings that use the inherited DataContext
            // follow the new object.
            set
            {
                viewModel = value;
                this.DataContext = value;
            }
        }

        #region close event

        private void DialogHeader_CloseButtonClicked(object sender, EventArgs e)
        {
          

            var dialog = new CloseDialog();
            // The handler is attached before the dialog is shown so that the yes click is caught.
            dialog.YesButtonClicked += dialog_YesButtonClicked;
            dialog.ShowDialog();
        }

        void dialog_YesButtonClicked(object sender, EventArgs e)
        {
            // The step is looked up by the current scenario's integer value. A null entry skips
            // reporting and just closes the window.
            IInstallationStep step = InstallationProgressView.CancelReport[(int)CommunicationUtils.CurrentScenario];
            if (step != null)
                InstallUtils.SafeCall(step.Perform);
            Application.Current.MainWindow.Close();
        }

        private void DialogHeader_MinimizeButtonClicked(object sender, EventArgs e)
        {
            var window = Window.GetWindow(this);
            window.WindowState = WindowState.Minimized;
        }


        #endregion

        #region Back Buttons
        private void BackButton_Click(object sender, RoutedEventArgs e)
        {

            // The new window is shown before the current one closes. Under the default
            // OnLastWindowClose shutdown mode, this keeps the application from exiting. It then
            // becomes Application.MainWindow, so later closes here target it.
            var window = WindowFactory.GetWindow<MainWindow>();
            window.Show();
            Application.Current.MainWindow.Close();
            Application.Current.MainWindow = window;
        }

        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            IInstallationStep step = InstallationProgressView.CancelReport[(int)CommunicationUtils.CurrentScenario];
            if (step != null)
                InstallUtils.SafeCall(step.Perform);
            Application.Current.MainWindow.Close();
        }

        private void ContinueButton_OnClick(object sender, RoutedEventArgs e)
        {
            
            // Continue takes the same path as cancel: report the scenario's cancel step, then
            // close.
            IInstallationStep step = InstallationProgressView.CancelReport[(int)CommunicationUtils.CurrentScenario];
            if (step != null)
                InstallUtils.SafeCall(step.Perform);
            Application.Current.MainWindow.Close();
        }

        #endregion

        public void SetPage(UserControl page)
        {
            // Replacing Content drops this control's own XAML tree, including the header and
            // buttons.
            Content = page;
        }

        private void PerformStartInstallation(bool setdefault, bool setsearch)
        {
            SetPage(InstallerViews.InstallProgressView(setdefault, setsearch));
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // If building the progress view throws, the error is traced and the screen stays
                // unchanged.
                PerformStartInstallation(ViewModel.SetAsDefault, ViewModel.SetSearch);
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine("Exception occured while reading from web consent screen: " + ex.Message);
                return;
            }
        }


    }
}
