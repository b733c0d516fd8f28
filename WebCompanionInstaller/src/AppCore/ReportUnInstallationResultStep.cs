using System.Collections.Generic;
using System.Globalization;
using WebCompanionInstaller.Exception;
using WebCompanionInstaller.UninstallTrackingService;
using WebCompanionInstaller.Utils;

namespace WebCompanionInstaller.AppCore
{
    /// <summary>
    /// Sends the uninstall result to the uninstall tracking service, as ReportInstallationResultStep
    /// does for the install.
    /// </summary>
    class ReportUnInstallationResultStep : IInstallationStep
    {
        public enum UnInstallState
        {
            Ok,
            Error,
            Cancel
        }

        private readonly UnInstallState _state;

        /// <summary>
        /// One reporter per state. A state missing from this table makes the lookup in Perform
        /// throw, and that failure is wrapped like any other.
        /// </summary>
        private static readonly Dictionary<UnInstallState, System.Action<UninstallServiceSoapClient>> _reporter = new Dictionary<UnInstallState, System.Action<UninstallServiceSoapClient>>
        {
            {UnInstallState.Ok, client => client.Complete(Fill(new CompleteUninstallRequest()))},
            {UnInstallState.Error, client =>
                {
                    var request = Fill(new ErrorUninstallRequest());
                    // Only error reports carry the collected error description and the current
                    // scenario name, sent as the step.
                    request.ErrorDescription = CommunicationUtils.DataCollector.ErrorDescription;
                    request.Step = CommunicationUtils.CurrentScenario.ToString();
                    client.Error(request);
                }},
            {UnInstallState.Cancel, client => client.Cancel(Fill(new CancelUninstallRequest()))}
        };

        public ReportUnInstallationResultStep(UnInstallState state)
        {
            _state = state;
        }

        #region Implementation of IInstallationStep

        public void Init()
        {
            CommunicationUtils.SendReport("Reporting uninstallation result ...", false);
        }

        public void Perform()
        {
            try
            {
                // The client is disposed after its single call, whether or not the call succeeded.
                using (var client = new UninstallServiceSoapClient())
                {
                    _reporter[_state](client);
                }
            }
            catch (System.Exception e)
            {
                // Every failure is rethrown as ReportInstallationResultException with this step
                // attached, including a failed lookup or service call.
                throw new ReportInstallationResultException(e) { Step = this };
            }
        }

        public void Report()
        {
            CommunicationUtils.SendReport("Reporting uninstallation result has been completed", true);
        }

        #endregion

        /// <summary>
        /// Fills the fields shared by all three request types. CreateDate and NanoStepId are taken
        /// when the request is filled.
        /// </summary>
        private static T Fill<T>(T request) where T : UninstallRequestBase
        {
            var dc = CommunicationUtils.DataCollector;
            request.PartnerID = dc.Partner;
            request.CampaignID = dc.Campaign;
            request.MachineId = dc.MachineId;
            request.InstallId = dc.InstallId;
            request.Version = dc.Version;
            request.OsBit = InstallUtils.GetOsBit();
            request.OsVersion = InstallUtils.GetOSVersion();
            // InstalledUICulture is the language the OS was installed with, not the current user's
            // UI language.
            request.LanguageIso2 = CultureInfo.InstalledUICulture.TwoLetterISOLanguageName;
            request.CreateDate = Helper.ToTrackingTime(System.DateTime.Now.Ticks);
            request.NanoUniqueId = dc.NanoUniqueId;
            request.NanoStepId = InstallUtils.GetMillisecondsSinceEpoch();
            return request;
        }
    }
}
