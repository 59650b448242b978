#pragma warning disable 1591

namespace TelvoTor.Revit.Extentions.ProductVersionServiceReference {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://schemas.vendor.example/Tools4Revit/WebServices/SoftwareInformation", ConfigurationName="ProductVersionServiceReference.SoftwareInformationSoap")]
    public interface SoftwareInformationSoap
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.vendor.example/Tools4Revit/WebServices/SoftwareInformation/GetLatestB" +
            "uildVersion", ReplyAction="*")]
        GetLatestBuildVersionResponse GetLatestBuildVersion(GetLatestBuildVersionRequest request);
    }
}
