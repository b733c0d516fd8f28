namespace WebCompanionInstaller.UpdateService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="WebCompanionInstaller.UpdateService.ComponentsServiceSoap")]
    public interface ComponentsServiceSoap
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetComponentsInfoByProduct", ReplyAction="*")]
        WebCompanionInstaller.UpdateService.ComponentsInfoResponse GetComponentsInfoByProduct(string product, WebCompanionInstaller.UpdateService.ComponentsInfoRequest request);
    }
}
