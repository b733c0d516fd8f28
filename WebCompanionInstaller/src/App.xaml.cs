using System;
using System.Diagnostics;
using System.Globalization;
using System.ServiceModel;
using System.Threading;
using System.Windows;
using WebCompanionInstaller.AppCore;
using WebCompanionInstaller.UI;
using WebCompanionInstaller.Utils;

namespace WebCompanionInstaller
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// A language change starts the new instance before the old one kills itself, so a new
        /// instance waits this long for the old one to end before it counts as a second instance.
        /// </summary>
        private static readonly TimeSpan InstanceWaitTime = TimeSpan.FromSeconds(5);

        private Mutex _instanceMutex;
        private bool _ownsInstanceMutex;
        private ServiceHost _serviceHost;

        internal static InstallationController Controller { get; private set; }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            _instanceMutex = new Mutex(false, typeof(App).FullName);
            try
            {
                _ownsInstanceMutex = _instanceMutex.WaitOne(InstanceWaitTime);
            }
            catch (AbandonedMutexException)
            {
                // The old instance was killed while holding the mutex; the wait still acquired it.
                _ownsInstanceMutex = true;
            }

            if (!_ownsInstanceMutex)
            {
                ShowWindow(new Window
                {
                    Content = InstallerViews.MultipleInstanceError,
                    WindowStyle = WindowStyle.None,
                    SizeToContent = SizeToContent.WidthAndHeight
                });
                return;
            }

            Controller = new InstallationController();
            CmdLineArgs arguments = new CmdLineArgs(Environment.GetCommandLineArgs());
            if (arguments.CheckArg("lang"))
            {
                // A language change restarts the installer with --lang; its windows open in that language.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(LanguagesUtil.GetCurrentCultureCode(arguments.GetArgValue("lang")));
            }
            if (arguments.CheckArg("uninstall"))
            {
                ShowWindow(new UninstallMainWindow());
            }
            else
            {
                OpenLocalService();
                ShowWindow(new MainWindow());
            }
        }

        private void ShowWindow(Window window)
        {
            MainWindow = window;
            window.Show();
        }

        /// <summary>
        /// The installer runs on without the local selection service when it cannot be opened.
        /// </summary>
        private void OpenLocalService()
        {
            try
            {
                _serviceHost = LocalServiceHost.Open();
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine("Could not open the local selection service: " + ex.Message);
            }
        }

        private void Application_Exit(object sender, ExitEventArgs e)
        {
            if (_serviceHost != null)
            {
                _serviceHost.Close();
            }
            if (_ownsInstanceMutex)
            {
                _instanceMutex.ReleaseMutex();
            }
        }
    }
}
