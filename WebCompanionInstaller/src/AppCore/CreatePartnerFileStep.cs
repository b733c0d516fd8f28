using System.Collections.Generic;
using System.IO;
using System.Web.Script.Serialization;
using WebCompanionInstaller.Exception;
using WebCompanionInstaller.Utils;

namespace WebCompanionInstaller.AppCore
{
    /// <summary>
    /// Writes partner.txt, a JSON object with "partner" and "campaign", into the options folder;
    /// the uninstaller and later installs read it back.
    /// </summary>
    class CreatePartnerFileStep : IInstallationStep
    {
        private readonly string _partner;
        private readonly string _campaign;

        internal CreatePartnerFileStep(string partner, string campaign)
        {
            _partner = partner ?? string.Empty;
            _campaign = campaign ?? string.Empty;
        }

        public void Init()
        {
            CommunicationUtils.SendReport("Saving partner information ...", false);
        }

        public void Perform()
        {
            try
            {
                var folder = InstallUtils.GetOptionsFolder();
                Directory.CreateDirectory(folder);
                var values = new Dictionary<string, string> { { "partner", _partner }, { "campaign", _campaign } };
                File.WriteAllText(Path.Combine(folder, "partner.txt"), new JavaScriptSerializer().Serialize(values));
            }
            catch (System.Exception ex)
            {
                throw new CreatePartnerException(ex) { Step = this };
            }
        }

        public void Report()
        {
            CommunicationUtils.SendReport("Partner information has been saved", true);
        }
    }
}
