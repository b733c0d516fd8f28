namespace WebCompanionInstaller.UpdateService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ComponentsInfoRequest", Namespace="http://tempuri.org/")]
    public partial class ComponentsInfoRequest
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Campaign { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Partner { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Platform { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RequiredVersion { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ComponentsInfoResponse", Namespace="http://tempuri.org/")]
    public partial class ComponentsInfoResponse
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ComponentInfo[] Components { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ComponentInfo", Namespace="http://tempuri.org/")]
    public partial class ComponentInfo
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Version { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DownloadUrl { get; set; }
    }
}
