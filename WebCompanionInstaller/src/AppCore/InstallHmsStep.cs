using System;
using System.IO;
using System.Web;
using WebCompanionInstaller.Utils;

namespace WebCompanionInstaller.AppCore
{
    class InstallHmsStep:IInstallationStep
    {
        private string _url = null;
        private string[] _args = null;

        internal InstallHmsStep(string url, params string[] args)
        {
            _url = url;
            _args = args;
        }

        public  void Report()
        {
            CommunicationUtils.SendReport("HMS was installed", true);
        }

        public  void Perform()
        {
            try
            {
                // A null or empty URL makes this step do nothing, so it succeeds without
                // downloading or running anything.
                if (!String.IsNullOrEmpty(_url))
                {
                    //temp file path for the installer.
                    var dstPath = Path.Combine(Path.GetTempPath(), "hinstaller.exe");

                    bool bsucc = true;
                    System.Exception exception = null;
                    try
                    {
                        //1. Download the HMS installer
                        CommunicationUtils.DownloadToLocation(new Uri(_url), dstPath, (int)TimeSpan.FromMinutes(2).TotalMilliseconds);

                        //2. Run the HMS installer
                        var step = new ExecuteCommandStep(dstPath, string.Format("--platform={0}",InstallUtils.GetPlatform(_args) ));
                        step.WaitForExit = true;
                        step.HideWindow = true;
                        step.Perform();
                    }
                    catch (System.Exception ex)
                    {
                        bsucc = false;
                        exception = ex;
                        // The failure is reported here first, then rethrown below.
                        CommunicationUtils.SendReport(string.Format("Downloading the latest stable version exception: {0}", ex),false);
                    }

                    if (!bsucc)
                    {
                        throw exception ?? new Exception.DownloadException(new System.Exception("Something fishi is going on"));
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Every failure, including the one rethrown above, reaches the caller as a
                // DownloadException whose Step is this step.
                throw new Exception.DownloadException(ex){Step = this};
            }
        }

        public  void Init()
        {
            CommunicationUtils.SendReport("Installing HMS ...", false);
        }
    }
}
