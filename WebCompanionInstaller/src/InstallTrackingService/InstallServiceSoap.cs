namespace WebCompanionInstaller.InstallTrackingService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="InstallTrackingService.InstallServiceSoap")]
    public interface InstallServiceSoap {
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Download", ReplyAction="*")]
        WebCompanionInstaller.InstallTrackingService.DownloadResponse Download(WebCompanionInstaller.InstallTrackingService.DownloadRequest request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Progress", ReplyAction="*")]
        WebCompanionInstaller.InstallTrackingService.ProgressResponse Progress(WebCompanionInstaller.InstallTrackingService.ProgressRequest request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Error", ReplyAction="*")]
        WebCompanionInstaller.InstallTrackingService.ErrorResponse Error(WebCompanionInstaller.InstallTrackingService.ErrorRequest request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Cancel", ReplyAction="*")]
        WebCompanionInstaller.InstallTrackingService.CancelResponse Cancel(WebCompanionInstaller.InstallTrackingService.CancelRequest request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Complete", ReplyAction="*")]
        WebCompanionInstaller.InstallTrackingService.CompleteResponse Complete(WebCompanionInstaller.InstallTrackingService.CompleteRequest request);
    }
}
