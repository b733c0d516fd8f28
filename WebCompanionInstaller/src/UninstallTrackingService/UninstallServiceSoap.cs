namespace WebCompanionInstaller.UninstallTrackingService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WebCompanionInstaller.UninstallTrackingService.UninstallServiceSoap")]
    public interface UninstallServiceSoap {
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Error", ReplyAction="*")]
        WebCompanionInstaller.UninstallTrackingService.ErrorResponse Error(WebCompanionInstaller.UninstallTrackingService.ErrorRequest request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Cancel", ReplyAction="*")]
        WebCompanionInstaller.UninstallTrackingService.CancelResponse Cancel(WebCompanionInstaller.UninstallTrackingService.CancelRequest request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Complete", ReplyAction="*")]
        WebCompanionInstaller.UninstallTrackingService.CompleteResponse Complete(WebCompanionInstaller.UninstallTrackingService.CompleteRequest request);
    }
}
