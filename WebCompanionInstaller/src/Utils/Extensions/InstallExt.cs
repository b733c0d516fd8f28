namespace WebCompanionInstaller.Utils.Extensions
{
    /// <summary>
    /// The fields of an install report body, serialized as JSON by ReportInstallationResultStep.
    /// </summary>
    public class InstallExt
    {
        public string CampaignID { get; set; }
        public long CreateDate { get; set; }
        public int HomepageSet { get; set; }
        public string IP { get; set; }
        public string InstallId { get; set; }
        public string LanguageIso2 { get; set; }
        public string MachineId { get; set; }
        public int OsBit { get; set; }
        public string OsVersion { get; set; }
        public string PartnerID { get; set; }
        public int SearchSet { get; set; }
        public string Version { get; set; }
        public string NanoUniqueId { get; set; }
        public long NanoStepId { get; set; }
    }

    public class CompleteInstallExt : InstallExt
    {
    }

    public class CancelInstallExt : InstallExt
    {
    }

    public class ErrorInstallExt : InstallExt
    {
        public string ErrorDescription { get; set; }
        public string Step { get; set; }
    }
}
