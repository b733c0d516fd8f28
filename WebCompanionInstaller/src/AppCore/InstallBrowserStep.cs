using System;
using System.IO;
using WebCompanionInstaller.Utils;

namespace WebCompanionInstaller.AppCore
{
    /// <summary>
    /// Downloads the browser's installer and runs it system-wide; a failure of either is a
    /// DownloadException.
    /// </summary>
    class InstallBrowserStep : IInstallationStep
    {
        private readonly string _url;

        internal InstallBrowserStep(string url)
        {
            _url = url;
        }

        public void Init()
        {
            CommunicationUtils.SendReport("Installing the browser ...", false);
        }

        public void Perform()
        {
            try
            {
                var dstPath = Path.Combine(Path.GetTempPath(), "binstaller.exe");
                CommunicationUtils.DownloadToLocation(new Uri(_url), dstPath, (int)TimeSpan.FromMinutes(5).TotalMilliseconds);

                new ExecuteCommandStep(dstPath, "--system-level") { WaitForExit = true, HideWindow = true }.Perform();
            }
            catch (System.Exception ex)
            {
                throw new Exception.DownloadException(ex) { Step = this };
            }
        }

        public void Report()
        {
            CommunicationUtils.SendReport("The browser was installed", true);
        }
    }
}
