using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using WebCompanionInstaller.AppCore;
using WebCompanionInstaller.Exception;
using WebCompanionInstaller.UI;
using WebCompanionInstaller.Utils;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebCompanionInstaller.Tests
{
    public class StepTests
    {
        private static object ReadRegistry(string name)
        {
            using (var key = Registry.LocalMachine.OpenSubKey(InstallUtils.RegistryKeyPath))
            {
                return key == null ? null : key.GetValue(name);
            }
        }

        private static void DeleteRegistry(string name)
        {
            using (var key = Registry.LocalMachine.CreateSubKey(InstallUtils.RegistryKeyPath))
            {
                key.DeleteValue(name, false);
            }
        }

        [Fact]
        public void CreateInstallTxtFileWritesHomepageSearchAndArguments()
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var args = new[] { "--homepage=2", "--search=1", "--partner=p1", "--dir=C:\\Temp" };

            var step = new CreateInstallTxtFile(new UserSelection(), new CmdLineArgs(args), folder, args);
            step.Perform();

            var text = File.ReadAllText(Path.Combine(folder, "install.txt"));
            Assert.Contains("\"homepage\" : 2", text);
            Assert.Contains("\"search\" : 1", text);
            Assert.Equal(" --homepage=2 --search=1 --partner=p1 --dir=C:\\Temp", (string)JObject.Parse(text)["arguments"]);
        }

        [Fact]
        public void SaveCmdArgumentsStepKeepsScFlagsAndWritesNothingWithoutThem()
        {
            DeleteRegistry("CmdArguments");
            new SaveCmdArgumentsStep(new CmdLineArgs(new[] { "--partner=p" }), null).Perform();
            Assert.Null(ReadRegistry("CmdArguments"));

            new SaveCmdArgumentsStep(new CmdLineArgs(new[] { "app.exe", "--sc", "--scstart" }), null).Perform();
            var value = (string)ReadRegistry("CmdArguments");
            Assert.Contains("--sc ", value);
            Assert.Contains("--scstart", value);
        }

        [Fact]
        public void SetLocaleStepSetsTheLanguageOfTheArguments()
        {
            new SetLocaleStep(new[] { "app.exe", "--lang=de-DE" }).Perform();

            Assert.Equal("de-DE", ReadRegistry("Locale"));
        }

        [Fact]
        public void SetScSearchHomepageStepStoresTheTemplateOfTheChosenEngine()
        {
            new SetScSearchHomepageStep(new CmdLineArgs(new[] { "--search=1", "--partner=pa", "--campaign=ca" }), null).Perform();
            var storage = new Melraria.Persistant.Storage<string>();
            Assert.Equal(storage.Get("bingSearchUrl"), storage.Get("TemplateUrl"));
            Assert.Contains("pa", storage.Get("TemplateUrl"));
            Assert.Contains("ca", storage.Get("TemplateUrl"));
            Assert.Equal("pa", storage.Get("partner"));

            new SetScSearchHomepageStep(new CmdLineArgs(new[] { "--search=2", "--partner=pa", "--campaign=ca" }), null).Perform();
            storage = new Melraria.Persistant.Storage<string>();
            Assert.Equal(storage.Get("yahooSearchUrl"), storage.Get("TemplateUrl"));
            Assert.NotEqual(storage.Get("bingSearchUrl"), storage.Get("TemplateUrl"));
        }

        [Fact]
        public void WaitForProcess2ExitStepFailsWhenAnotherProcessOutlivesTheTimeout()
        {
            using (var other = Process.Start(new ProcessStartInfo("sleep", "30") { UseShellExecute = false }))
            {
                try
                {
                    var step = new WaitForProcess2ExitStep("sleep", TimeSpan.FromMilliseconds(200));
                    var ex = Assert.ThrowsAny<Wait4ExitException>(() => step.Perform());
                    Assert.Same(step, ex.Step);
                }
                finally
                {
                    other.Kill();
                }
            }
        }

        [Fact]
        public void UninstallViewModelReadsRevertOptionsAndPartnerFile()
        {
            InstallUtils.SetRegistryValue("RevertHP", 1, RegistryValueKind.DWord);
            InstallUtils.SetRegistryValue("RevertSE", 0, RegistryValueKind.DWord);
            Directory.CreateDirectory(InstallUtils.GetOptionsFolder());
            var partnerFile = Path.Combine(InstallUtils.GetOptionsFolder(), "partner.txt");
            File.WriteAllText(partnerFile, "{\"partner\":\"p7\",\"campaign\":\"c7\"}");

            var model = new UninstallMainWindowViewModel();
            Assert.True(model.HpBox);
            Assert.False(model.SeBox);
            Assert.Equal("p7", model.PartnerID);
            Assert.Equal("c7", model.CampaignID);

            File.WriteAllText(partnerFile, "{\"partner\":\"p8\"}");
            model = new UninstallMainWindowViewModel();
            Assert.Equal("p8", model.PartnerID);
            Assert.Equal(string.Empty, model.CampaignID);
        }
    }
}
