using System;
using System.Diagnostics;
using WebCompanionInstaller.Utils;
using System.Windows.Automation;

namespace WebCompanionInstaller.AppCore
{
    class SetAsDefaultStep:IInstallationStep
    {
        /// <summary>
        /// Fixed at construction from the setdefault flag or the user's choice. A null selection
        /// counts as not chosen.
        /// </summary>
        private readonly bool _setAsDefault;
        private bool _isDefault;

        public SetAsDefaultStep(CmdLineArgs cmdArgs, UserSelection info)
        {
            //cmdline setdefaul flag overrides the user selection.
            _setAsDefault = cmdArgs.CheckArg("setdefault") || (info != null && info.SetDefault);
        }

        public  void Report()
        {
            // Stays silent unless the button click reported success.
            if(_setAsDefault && _isDefault) CommunicationUtils.SendReport("CalmeVik Browser is set as default.", true);
        }

        public  void Perform()
        {
            // Every early return and every caught exception leaves _isDefault false, so this step
            // never fails the installation.
            if (_setAsDefault)
            {
                try
                {
                    Process aAWindowProc = Process.Start(InstallUtils.GetPathToExe());
                    if (aAWindowProc == null)
                    {
                        return;
                    }

                    // wait until the window becomes idle for the first time and we can start looking for windows
                    aAWindowProc.WaitForInputIdle();

                    AAWindowMz awindow = new AAWindowMz(aAWindowProc.Id);
                    // Waits up to 30 seconds for the main window, then up to another 30 for the
                    // dialog inside it.
                    if (!awindow.FindWindowWait(TimeSpan.FromSeconds(30), null, null))
                    {
                        return;
                    }

                    PopupWindow popup = new PopupWindow(awindow.Native, "MozillaDialogClass", "");

                    if (!popup.FindWindowWait(TimeSpan.FromSeconds(30), null, null))
                    {
                        return;
                    }

                    // _isDefault holds whatever ButtonClick returns.
                    _isDefault = popup.ButtonClick("Use CalmeVik Browser as my default browser", "", ControlType.Button);
                }
                catch (System.Exception)
                {
                }
            }
        }

        public  void Init()
        {
            if(_setAsDefault) CommunicationUtils.SendReport("Setting CalmeVik Browser as default...", false);
        }

    }
}
