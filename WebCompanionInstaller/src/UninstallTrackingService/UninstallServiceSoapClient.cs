namespace WebCompanionInstaller.UninstallTrackingService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class UninstallServiceSoapClient : System.ServiceModel.ClientBase<UninstallServiceSoap>, UninstallServiceSoap
    {
        public UninstallServiceSoapClient()
        {
        }

        public UninstallServiceSoapClient(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        public UninstallServiceSoapClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public UninstallServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public UninstallServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ErrorResponse UninstallServiceSoap.Error(ErrorRequest request)
        {
            return base.Channel.Error(request);
        }

        public void Error(ErrorUninstallRequest request)
        {
            ErrorRequest inValue = new ErrorRequest();
            inValue.Body = new ErrorRequestBody();
            inValue.Body.request = request;
            ((UninstallServiceSoap)this).Error(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CancelResponse UninstallServiceSoap.Cancel(CancelRequest request)
        {
            return base.Channel.Cancel(request);
        }

        public void Cancel(CancelUninstallRequest request)
        {
            CancelRequest inValue = new CancelRequest();
            inValue.Body = new CancelRequestBody();
            inValue.Body.request = request;
            ((UninstallServiceSoap)this).Cancel(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CompleteResponse UninstallServiceSoap.Complete(CompleteRequest request)
        {
            return base.Channel.Complete(request);
        }

        public void Complete(CompleteUninstallRequest request)
        {
            CompleteRequest inValue = new CompleteRequest();
            inValue.Body = new CompleteRequestBody();
            inValue.Body.request = request;
            ((UninstallServiceSoap)this).Complete(inValue);
        }
    }
}
