using System;
using System.IO;
using System.IO.Compression;
using WebCompanionInstaller.Utils;

namespace WebCompanionInstaller.AppCore
{
    /// <summary>
    /// Downloads the search companion's package and unzips it into the install folder, replacing
    /// the files it holds.
    /// </summary>
    class InstallSearchCompanionStep : IInstallationStep
    {
        private readonly string _url;

        internal InstallSearchCompanionStep(string url)
        {
            _url = url;
        }

        public void Init()
        {
            CommunicationUtils.SendReport("Installing the search companion ...", false);
        }

        public void Perform()
        {
            var zipPath = Path.Combine(Path.GetTempPath(), "sc.zip");
            try
            {
                CommunicationUtils.DownloadToLocation(new Uri(_url), zipPath, (int)TimeSpan.FromMinutes(5).TotalMilliseconds);
            }
            catch (System.Exception ex)
            {
                throw new Exception.DownloadException(ex) { Step = this };
            }

            try
            {
                var folder = InstallUtils.GetInstallFolder();
                using (var zip = ZipFile.OpenRead(zipPath))
                {
                    foreach (var entry in zip.Entries)
                    {
                        var path = Path.Combine(folder, entry.FullName);
                        Directory.CreateDirectory(Path.GetDirectoryName(path));
                        if (entry.Name.Length > 0) entry.ExtractToFile(path, true);
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw new Exception.UnzipException(ex) { Step = this };
            }
        }

        public void Report()
        {
            CommunicationUtils.SendReport("The search companion was installed", true);
        }
    }
}
