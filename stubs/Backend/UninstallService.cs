// Stand-in for the product's uninstall tracking service: records each Error, Cancel and Complete
// call with the request it carries.
using System.ServiceModel;
using WebCompanionInstaller.UninstallTrackingService;

namespace Backend
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    internal class UninstallService : UninstallServiceSoap
    {
        private readonly BackendServer _server;

        public UninstallService(BackendServer server)
        {
            _server = server;
        }

        internal static string Describe(UninstallRequestBase request)
        {
            if (request == null)
            {
                return "(no request)";
            }
            var text = string.Format(
                "PartnerID={0} CampaignID={1} MachineId={2} InstallId={3} Version={4} OsVersion={5} OsBit={6} LanguageIso2={7} CreateDate={8} NanoUniqueId={9} NanoStepId={10}",
                request.PartnerID, request.CampaignID, request.MachineId, request.InstallId, request.Version, request.OsVersion,
                request.OsBit, request.LanguageIso2, request.CreateDate, request.NanoUniqueId, request.NanoStepId);
            var error = request as ErrorUninstallRequest;
            if (error != null)
            {
                text += string.Format(" Step={0} ErrorDescription={1}", error.Step, error.ErrorDescription);
            }
            return text;
        }

        #region Implementation of UninstallServiceSoap

        public ErrorResponse Error(ErrorRequest request)
        {
            _server.Record(new UninstallCall("Error", request.Body != null ? request.Body.request : null));
            return new ErrorResponse();
        }

        public CancelResponse Cancel(CancelRequest request)
        {
            _server.Record(new UninstallCall("Cancel", request.Body != null ? request.Body.request : null));
            return new CancelResponse();
        }

        public CompleteResponse Complete(CompleteRequest request)
        {
            _server.Record(new UninstallCall("Complete", request.Body != null ? request.Body.request : null));
            return new CompleteResponse();
        }

        #endregion
    }
}
