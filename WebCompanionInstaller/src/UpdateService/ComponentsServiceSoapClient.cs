namespace WebCompanionInstaller.UpdateService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ComponentsServiceSoapClient : System.ServiceModel.ClientBase<ComponentsServiceSoap>, ComponentsServiceSoap
    {
        public ComponentsServiceSoapClient()
        {
        }

        public ComponentsServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public ComponentsInfoResponse GetComponentsInfoByProduct(string product, ComponentsInfoRequest request)
        {
            return base.Channel.GetComponentsInfoByProduct(product, request);
        }
    }
}
