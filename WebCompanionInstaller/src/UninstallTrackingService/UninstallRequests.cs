namespace WebCompanionInstaller.UninstallTrackingService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UninstallRequestBase", Namespace="http://tempuri.org/")]
    public partial class UninstallRequestBase
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PartnerID { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CampaignID { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MachineId { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InstallId { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Version { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OsVersion { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LanguageIso2 { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NanoUniqueId { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OsBit { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CreateDate { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long NanoStepId { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorUninstallRequest", Namespace="http://tempuri.org/")]
    public partial class ErrorUninstallRequest : UninstallRequestBase
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorDescription { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Step { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CancelUninstallRequest", Namespace="http://tempuri.org/")]
    public partial class CancelUninstallRequest : UninstallRequestBase
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CompleteUninstallRequest", Namespace="http://tempuri.org/")]
    public partial class CompleteUninstallRequest : UninstallRequestBase
    {
    }
}
