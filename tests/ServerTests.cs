using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Backend;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using WebCompanionInstaller.AppCore;
using WebCompanionInstaller.Exception;
using WebCompanionInstaller.Utils;
using Xunit;

namespace WebCompanionInstaller.Tests
{
    /// <summary>
    /// Starts the stand-in servers at the addresses of the program's App.config and Settings, on a
    /// packages folder of small files.
    /// </summary>
    public class BackendFixture : IDisposable
    {
        public BackendFixture()
        {
            Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            foreach (var file in new[] { "wb/1.2.3.exe", "wb/browser.exe", "wb/sc.zip", "hms/a.exe" })
            {
                Directory.CreateDirectory(Path.Combine(Folder, Path.GetDirectoryName(file)));
                File.WriteAllText(Path.Combine(Folder, file), "content of " + file);
            }
            Server = new BackendServer(Folder, "http://localhost:8731/");
            Server.Start();
        }

        public string Folder { get; private set; }
        public BackendServer Server { get; private set; }

        public void Dispose()
        {
            Server.Stop();
        }
    }

    public class ServerTests : IClassFixture<BackendFixture>
    {
        private static readonly string[] Args = { "app.exe", "--partner=p1", "--campaign=c1", "--platform=x64" };
        private readonly BackendFixture _backend;

        public ServerTests(BackendFixture backend)
        {
            _backend = backend;
        }

        [Fact]
        public void ProductLinksComeFromTheComponentsService()
        {
            var links = new ProductLinks(Args);

            Assert.Equal("1.2.3", links.Version);
            Assert.EndsWith("files/wb/1.2.3.exe", links.Installer);
            Assert.EndsWith("files/wb/browser.exe", links.Browser);
            Assert.EndsWith("files/wb/sc.zip", links.SearchCompanion);
            Assert.EndsWith("files/hms/a.exe", links.Hms);
        }

        [Fact]
        public void CancelReportIsPostedWithPartnerAndCampaign()
        {
            CommunicationUtils.DataCollector.Partner = "p2";
            CommunicationUtils.DataCollector.Campaign = "c2";

            new ReportInstallationResultStep(ReportInstallationResultStep.InstallState.Cancel).Perform();

            var report = _backend.Server.Reports.Last();
            Assert.Equal("CancelInstall", report.Type);
            var data = JObject.Parse(report.Body)["Data"];
            Assert.Equal("p2", (string)data["PartnerID"]);
            Assert.Equal("c2", (string)data["CampaignID"]);
        }

        [Fact]
        public void WithTheServersDownReportsFailAndInstallationDoesNotStart()
        {
            _backend.Server.Stop();
            try
            {
                var step = new ReportInstallationResultStep(ReportInstallationResultStep.InstallState.Ok);
                var ex = Assert.Throws<ReportInstallationResultException>(() => step.Perform());
                Assert.Same(step, ex.Step);

                var progress = new List<int>();
                CommunicationUtils.ProgressHandler handler = (total, msg) => progress.Add(total);
                CommunicationUtils.ReportProgress += handler;
                try
                {
                    var result = new InstallationController().RunInstallation(() => false, new UserSelection(), Args);
                    Assert.Equal(InstallationController.NotStarted, result);
                    Assert.Empty(progress);
                }
                finally
                {
                    CommunicationUtils.ReportProgress -= handler;
                }
            }
            finally
            {
                _backend.Server.Start();
            }
        }

        [Fact]
        public void UninstallResultIsACompleteCall()
        {
            CommunicationUtils.DataCollector.Partner = "p3";

            new ReportUnInstallationResultStep(ReportUnInstallationResultStep.UnInstallState.Ok).Perform();

            var call = _backend.Server.UninstallCalls.Last();
            Assert.Equal("Complete", call.Kind);
            Assert.Equal("p3", call.Request.PartnerID);
        }

        [Fact]
        public void InstallHmsStepDownloadsTheInstallerAndSkipsAnEmptyUrl()
        {
            new InstallHmsStep("", Args).Perform();

            var hms = new ProductLinks(Args).Hms;
            var step = new InstallHmsStep(hms, Args);
            var ex = Assert.Throws<DownloadException>(() => step.Perform());
            Assert.Same(step, ex.Step);
            Assert.Equal("content of hms/a.exe", File.ReadAllText(Path.Combine(Path.GetTempPath(), "hinstaller.exe")));
        }

        [Fact]
        public void DownloadToLocationWritesTheServedFile()
        {
            var path = Path.GetTempFileName();

            CommunicationUtils.DownloadToLocation(new Uri("http://localhost:8731/files/wb/browser.exe"), path, 10000);

            Assert.Equal(File.ReadAllBytes(Path.Combine(_backend.Folder, "wb", "browser.exe")), File.ReadAllBytes(path));
        }

        [Fact]
        public void RunInstallationAnnouncesTheTotalAndStopsAtTheCancelCheck()
        {
            var progress = new List<int>();
            CommunicationUtils.ProgressHandler handler = (total, msg) => progress.Add(total);
            CommunicationUtils.ReportProgress += handler;
            try
            {
                var result = new InstallationController().RunInstallation(() => progress.Count > 0, new UserSelection(), Args);

                Assert.Equal(1, result);
                Assert.Equal(new[] { 13 }, progress);
                Assert.Equal("p1", CommunicationUtils.DataCollector.Partner);
                Assert.Equal("1.2.3", CommunicationUtils.DataCollector.Version);
            }
            finally
            {
                CommunicationUtils.ReportProgress -= handler;
            }
        }

        [Fact]
        public void RunUninstallRecordsRevertChoicesAndDoNotReportSendsNothing()
        {
            var calls = _backend.Server.UninstallCalls.Count;

            new InstallationController().RunUninstall(() => false, new UserSelection { RestoreHomepage = true, RestoreSearch = false, DoNotReport = true }, Args);

            using (var key = Registry.LocalMachine.OpenSubKey(InstallUtils.RegistryKeyPath))
            {
                Assert.Equal(1, key.GetValue("RevertHP"));
                Assert.Equal(0, key.GetValue("RevertSE"));
            }
            Assert.Equal(calls, _backend.Server.UninstallCalls.Count);
        }

        [Fact]
        public void LocalServiceTakesSelectionsAndCancel()
        {
            new InstallationController();
            var cancelled = false;
            ServiceController.CancelClickHandler handler = (sender, e) => cancelled = true;
            ServiceController.ReportCancel += handler;
            var host = LocalServiceHost.Open();
            try
            {
                using (var client = new WebClient())
                {
                    client.DownloadString("http://localhost:8732/installer/homepage/1/search/2");
                    client.DownloadString("http://localhost:8732/installer/cancel");
                }

                Assert.Equal(1, CommunicationUtils.DataCollector.Homepage);
                Assert.Equal(2, CommunicationUtils.DataCollector.Search);
                Assert.True(cancelled);
            }
            finally
            {
                host.Close();
                ServiceController.ReportCancel -= handler;
            }
        }
    }
}
