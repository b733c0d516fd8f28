using System;
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;
using WebCompanionInstaller.Exception;
using WebCompanionInstaller.Properties;
using WebCompanionInstaller.Utils;
using WebCompanionInstaller.Utils.Extensions;


namespace WebCompanionInstaller.AppCore
{
    class ReportInstallationResultStep : IInstallationStep
    {
        public enum InstallState
        {
            Ok,
            Error,
            Cancel
        }

        private InstallState _state = InstallState.Ok;
        /// <summary>
        /// Each InstallState needs an entry here; a state without one makes Perform fail with
        /// KeyNotFoundException, wrapped as ReportInstallationResultException.
        /// </summary>
        private readonly Dictionary<InstallState, InstantReporting> _reporter = new Dictionary<InstallState, InstantReporting>
                                                                                {
                                                                                    {InstallState.Ok, step => step.SendPostRequest(GetComplete(), "CompleteInstall")},
                                                                                    {InstallState.Error, step => step.SendPostRequest(GetError(),"ErrorInstall")},
                                                                                    {InstallState.Cancel, step => step.SendPostRequest(GetCancel(),"CancelInstall")}
                                                                                };

        /// <summary>
        /// Field initializers cannot use "this", so each sender receives the step as an argument
        /// instead.
        /// </summary>
        private delegate void InstantReporting(ReportInstallationResultStep step);

        private void SendPostRequest<TRequestType>(TRequestType req, string reportType)
        {
            // Placeholder {1} is the base URL and {0} the report type, giving e.g.
            // "<ReportingUrl>?Type=CompleteInstall&ProductID=<ProductID>".
            var url = string.Format("{1}?Type={0}&ProductID={2}", reportType, Settings.Default.ReportingUrl, Settings.Default.ProductID);
            var json = JsonConvert.SerializeObject(req);

            // Doubled braces are literal braces in string.Format, so the body is {"Data":
            // <serialized request>}.
            BrowserParameters.RestHelper.SendPostRequest(url, string.Format(@"{{""Data"": {0}}}", json));
        }

        /// <summary>
        /// The state is fixed per instance; one instance sends exactly one kind of report each time
        /// Perform runs.
        /// </summary>
        public ReportInstallationResultStep(InstallState state)
        {
            _state = state;
        }

        public void Report()
        {
            CommunicationUtils.SendReport("Reporting installation result has been completed", true);
        }

        public void Perform()
        {
            try
            {
                _reporter[_state](this);
            }
            catch (System.Exception e)
            {
                // Every failure, including serialization and network errors, reaches the caller as
                // this one exception type with the step attached.
                throw new ReportInstallationResultException(e) { Step = this };
            }
        }

        private static CompleteInstallExt GetComplete()
        {
            var requestFields = new CompleteInstallExt();
            var dc = CommunicationUtils.DataCollector;
            requestFields.CampaignID = dc.Campaign;
            requestFields.CreateDate = 0;
            requestFields.HomepageSet = dc.Homepage;
            requestFields.IP = string.Empty;
            requestFields.InstallId = dc.InstallId;
            // InstalledUICulture is the language the OS was installed with, not the current user's
            // UI language.
            requestFields.LanguageIso2 = CultureInfo.InstalledUICulture.TwoLetterISOLanguageName;
            requestFields.MachineId = dc.MachineId;
            requestFields.OsBit = InstallUtils.GetOsBit();
            requestFields.OsVersion = InstallUtils.GetOSVersion();
            requestFields.PartnerID = dc.Partner;
            requestFields.SearchSet = dc.Search;
            requestFields.Version = dc.Version;
            requestFields.CreateDate = Helper.ToTrackingTime(DateTime.Now.Ticks);
            requestFields.NanoUniqueId = dc.NanoUniqueId;
            requestFields.NanoStepId = InstallUtils.GetMillisecondsSinceEpoch();

            return requestFields;
        }

        private static CancelInstallExt GetCancel()
        {
            var dc = CommunicationUtils.DataCollector;
            var requestFields = new CancelInstallExt();
            requestFields.CampaignID = dc.Campaign;
            requestFields.CreateDate = 0;
            requestFields.HomepageSet = dc.Homepage;
            requestFields.IP = string.Empty;
            requestFields.InstallId = dc.InstallId;
            requestFields.LanguageIso2 = CultureInfo.InstalledUICulture.TwoLetterISOLanguageName;
            requestFields.MachineId = dc.MachineId;
            requestFields.OsBit = InstallUtils.GetOsBit();
            requestFields.OsVersion = InstallUtils.GetOSVersion();
            requestFields.PartnerID = dc.Partner;
            requestFields.SearchSet = dc.Search;
            requestFields.Version = dc.Version;
            requestFields.CreateDate = Helper.ToTrackingTime(DateTime.Now.Ticks);
            requestFields.NanoUniqueId = dc.NanoUniqueId;
            requestFields.NanoStepId = InstallUtils.GetMillisecondsSinceEpoch();

            return requestFields;
        }

        private static ErrorInstallExt GetError()
        {
            var dc = CommunicationUtils.DataCollector;
            var requestFields = new ErrorInstallExt();
            requestFields.CampaignID = dc.Campaign;
            requestFields.CreateDate = 0;
            requestFields.HomepageSet = dc.Homepage;
            requestFields.IP = string.Empty;
            requestFields.InstallId = dc.InstallId;
            requestFields.LanguageIso2 = CultureInfo.InstalledUICulture.TwoLetterISOLanguageName;
            requestFields.MachineId = dc.MachineId;
            requestFields.OsBit = InstallUtils.GetOsBit();
            requestFields.OsVersion = InstallUtils.GetOSVersion();
            requestFields.PartnerID = dc.Partner;
            requestFields.SearchSet = dc.Search;
            requestFields.ErrorDescription = dc.ErrorDescription;
            requestFields.Version = dc.Version;
            // Records the scenario current when the report is built, so it names the step that was
            // active when the error was reported.
            requestFields.Step = CommunicationUtils.CurrentScenario.ToString();
            requestFields.CreateDate = Helper.ToTrackingTime(DateTime.Now.Ticks);
            requestFields.NanoUniqueId = CommunicationUtils.DataCollector.NanoUniqueId;
            requestFields.NanoStepId = InstallUtils.GetMillisecondsSinceEpoch();

            return requestFields;
        }

        public void Init()
        {
            CommunicationUtils.SendReport("Reporting installation result ...", false);
        }
    }
}
