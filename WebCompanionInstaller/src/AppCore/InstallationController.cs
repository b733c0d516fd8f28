using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using WebCompanionInstaller.Utils;

namespace WebCompanionInstaller.AppCore
{
    /// <summary>
    /// Runs the install and uninstall steps behind App.Controller. It holds no WPF type, so it
    /// runs the same without a window.
    /// </summary>
    internal class InstallationController
    {
        /// <summary>
        /// RunInstallation's result when it stops before any step changed anything.
        /// </summary>
        internal const int NotStarted = 2;

        internal InstallationController()
        {
            ServiceController.ReportSelections += OnReportSelections;
        }

        private static void OnReportSelections(string hp, string se)
        {
            CommunicationUtils.DataCollector.Homepage = int.Parse(hp);
            CommunicationUtils.DataCollector.Search = int.Parse(se);
        }

        /// <summary>
        /// 0 on success; 1 when cancelled or when a step failed (the error has been reported);
        /// NotStarted when there is no connection or the download links could not be had.
        /// </summary>
        internal int RunInstallation(Func<bool> cancelled, UserSelection selection, string[] args)
        {
            CommunicationUtils.CurrentScenario = CommunicationUtils.Scenario.Install;
            var cmdArgs = new CmdLineArgs(args);
            var dc = CommunicationUtils.DataCollector;
            IDownloadLinks links;
            try
            {
                if (!InstallUtils.IsConnectionUp()) return NotStarted;
                FillDataCollector(cmdArgs);
                if (cmdArgs.CheckArg("homepage")) dc.Homepage = cmdArgs.GetIntArgValue("homepage");
                if (cmdArgs.CheckArg("search")) dc.Search = cmdArgs.GetIntArgValue("search");
                dc.InstallId = Guid.NewGuid().ToString();
                links = new ProductLinks(args);
                dc.Version = links.Version;
            }
            catch (System.Exception ex)
            {
                CommunicationUtils.Log(ex.ToString());
                return NotStarted;
            }

            var steps = new IInstallationStep[]
            {
                new WaitForProcess2ExitStep(typeof(InstallationController).Assembly.Location, TimeSpan.FromMinutes(1)),
                new SetLocaleStep(args),
                new InstallBrowserStep(links.Browser),
                new InstallSearchCompanionStep(links.SearchCompanion),
                new CreateInstallTxtFile(selection, cmdArgs, InstallUtils.GetOptionsFolder(), args.Skip(1).ToArray()),
                new CreatePartnerFileStep(dc.Partner, dc.Campaign),
                new SaveCmdArgumentsStep(cmdArgs, selection),
                new InstallHmsStep(links.Hms, args),
                new SetScSearchHomepageStep(cmdArgs, selection),
                new ScPostInstallStep(cmdArgs, selection),
                new UninstallInfoDockStep { InstalledDate = DateTime.Today.ToString("yyyyMMdd") },
                new SetAsDefaultStep(cmdArgs, selection),
                new ReportInstallationResultStep(ReportInstallationResultStep.InstallState.Ok)
            };

            try
            {
                return RunSteps(cancelled, steps) ? 0 : 1;
            }
            catch (System.Exception ex)
            {
                dc.ErrorDescription = Describe(ex);
                InstallUtils.SafeCall(new ReportInstallationResultStep(ReportInstallationResultStep.InstallState.Error).Perform);
                return 1;
            }
        }

        /// <summary>
        /// 0 on success, 1 when cancelled or when a step failed; the result is reported unless
        /// DoNotReport is set.
        /// </summary>
        internal int RunUninstall(Func<bool> cancelled, UserSelection selection, string[] args)
        {
            CommunicationUtils.CurrentScenario = CommunicationUtils.Scenario.Uninstall;
            var dc = CommunicationUtils.DataCollector;
            int result;
            try
            {
                FillDataCollector(new CmdLineArgs(args));
                InstallUtils.SetRegistryValue("RevertHP", selection.RestoreHomepage ? 1 : 0, RegistryValueKind.DWord);
                InstallUtils.SetRegistryValue("RevertSE", selection.RestoreSearch ? 1 : 0, RegistryValueKind.DWord);
                result = RunSteps(cancelled, new IInstallationStep[] { new RunGenericUninstaller() }) ? 0 : 1;
            }
            catch (System.Exception ex)
            {
                dc.ErrorDescription = Describe(ex);
                result = 1;
            }

            if (!selection.DoNotReport)
            {
                var state = result == 0 ? ReportUnInstallationResultStep.UnInstallState.Ok : ReportUnInstallationResultStep.UnInstallState.Error;
                InstallUtils.SafeCall(new ReportUnInstallationResultStep(state).Perform);
            }
            return result;
        }

        /// <summary>
        /// Runs each step as Init, Perform, Report, checking for a cancel before each one; false
        /// when cancelled. The first progress report carries the number of steps.
        /// </summary>
        private static bool RunSteps(Func<bool> cancelled, IList<IInstallationStep> steps)
        {
            for (var i = 0; i < steps.Count; i++)
            {
                if (cancelled()) return false;
                steps[i].Init();
                CommunicationUtils.ReportStep(i == 0 ? steps.Count : 0);
                steps[i].Perform();
                steps[i].Report();
            }
            return true;
        }

        /// <summary>
        /// Partner and campaign from the arguments, else from the last install; the machine id
        /// that an earlier install stored, else a new one.
        /// </summary>
        private static void FillDataCollector(CmdLineArgs cmdArgs)
        {
            var dc = CommunicationUtils.DataCollector;
            dc.Partner = cmdArgs.CheckArg("partner") ? cmdArgs.GetArgValue("partner") : InstallUtils.GetInstalledMarkValue("partner");
            dc.Campaign = cmdArgs.CheckArg("campaign") ? cmdArgs.GetArgValue("campaign") : InstallUtils.GetInstalledMarkValue("campaign");
            try
            {
                dc.MachineId = new Melraria.Persistant.Storage<string>().Get("machineid");
            }
            catch (KeyNotFoundException)
            {
                dc.MachineId = Guid.NewGuid().ToString();
            }
        }

        private static string Describe(System.Exception ex)
        {
            var failed = ex as Exception.InstallationException;
            return failed != null && failed.Step != null ? string.Format("{0}: {1}", failed.Step.GetType().Name, ex.Message) : ex.Message;
        }
    }
}
