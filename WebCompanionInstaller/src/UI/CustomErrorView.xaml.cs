/*
 * Error screen whose title text is chosen from the ErrorType given to the constructor. An optional
 * operation string replaces the text of two message blocks. Header and close buttons shut the
 * application's main window, so the whole installer closes. The minimize button minimizes
 * whichever window hosts this view, and clicking the guide message opens the user guide address
 * from settings in a browser.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WebCompanionInstaller.Utils;
using System;
using WebCompanionInstaller.Properties;

namespace WebCompanionInstaller.UI
{
    public partial class CustomErrorView
    {
        /// <summary>
        /// Kept so CustomizeErrorView, called from the constructor, can pick the title.
        /// </summary>
        private ErrorType errorType;

        private const String installError = "Installation error";

        private const String uninstallError = "Uninstallation error";

        private const String updateError = "Update error";

        private const String internetError = "Internet connection error";

        private const String runAsAdmin = "Please run the installer As Administrator";

        public CustomErrorView(ErrorType errorType, string operation = null)
        {
            this.errorType = errorType;
            InitializeComponent();
            // Has to follow InitializeComponent because it writes TitleMessage, which only exists
            // once the XAML has loaded.
            CustomizeErrorView();

            DialogHeader.MinimizeButtonClicked += DialogHeader_MinimizeButtonClicked;
            DialogHeader.CloseButtonClicked += DialogHeader_CloseButtonClicked;
            // With a null operation both message blocks keep the text set in XAML.
            if (operation != null)
            {
                OperationMessage.Text = operation;
                CloseOperationMessage.Text = operation;
            }
        }

        private void GuideMessage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            BrowserNavigator.Navigate(Settings.Default.UserGuideUrl);
        }

        private void CustomizeErrorView()
        {
            // An ErrorType outside these five cases sets no title, leaving the XAML default.
            switch (errorType)
            {
                case ErrorType.InstallError:
                {
                    SetMessage(installError);
                    break;
                }
                case ErrorType.UninstallError:
                {
                    SetMessage(uninstallError);
                    break;
                }
                case ErrorType.UpdateError:
                {
                    SetMessage(updateError);
                    break;
                }
                case ErrorType.InternetError:
                {
                    SetMessage(internetError);
                    break;
                }
                case ErrorType.RunAsAdmin:
                {
                    SetMessage(runAsAdmin);
                    break;
                }
            }
        }

        private void SetMessage(string msg)
        {
            TitleMessage.Text = msg;
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            // Closes the main window rather than this view's own window, ending the installer.
            Application.Current.MainWindow.Close();
        }

        private void DialogHeader_CloseButtonClicked(object sender, EventArgs e)
        {
            Application.Current.MainWindow.Close();
        }

        private void DialogHeader_MinimizeButtonClicked(object sender, EventArgs e)
        {
            // GetWindow looks up the window that contains this control, which may differ from the
            // main window.
            Window window = Window.GetWindow(this);
            window.WindowState = WindowState.Minimized;
        }
    }
}
