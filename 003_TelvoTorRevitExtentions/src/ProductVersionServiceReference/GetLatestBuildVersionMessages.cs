/*
 * Message contracts for the service's GetLatestBuildVersion operation. The request carries the
 * app's short name, the package id and the major and minor version, and the response returns a
 * build number and a download link. IsWrapped=true puts each body inside one element named by
 * WrapperName. Each member's Order fixes where it sits in that body. Each class has a
 * parameterless constructor and a constructor that sets every field.
 */
#pragma warning disable 1591

namespace TelvoTor.Revit.Extentions.ProductVersionServiceReference {
    
    /// <summary>Asks for the newest build of a product's component.</summary>
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetLatestBuildVersion", WrapperNamespace="http://schemas.vendor.example/Tools4Revit/WebServices/SoftwareInformation", IsWrapped=true)]
    public partial class GetLatestBuildVersionRequest {
        
        /// <summary>
        /// The two strings go first in the body (Order 0 and 1), ahead of the two version numbers.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.vendor.example/Tools4Revit/WebServices/SoftwareInformation", Order=0)]
        public string appShortName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.vendor.example/Tools4Revit/WebServices/SoftwareInformation", Order=1)]
        public string packageId;
        
        /// <summary>
        /// The version is sent as two separate int elements, major and then minor (Order 2 and 3).
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.vendor.example/Tools4Revit/WebServices/SoftwareInformation", Order=2)]
        public int versionMajor;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.vendor.example/Tools4Revit/WebServices/SoftwareInformation", Order=3)]
        public int versionMinor;
        
        /// <summary>
        /// Leaves every field at its default: null strings and zero versions.
        /// </summary>
        public GetLatestBuildVersionRequest() {
        }
        
        /// <summary>
        /// Copies each argument into the field of the same name; no argument is checked.
        /// </summary>
        public GetLatestBuildVersionRequest(string appShortName, string packageId, int versionMajor, int versionMinor) {
            this.appShortName = appShortName;
            this.packageId = packageId;
            this.versionMajor = versionMajor;
            this.versionMinor = versionMinor;
        }
    }
    
    /// <summary>The newest build number of the component and where to download it.</summary>
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetLatestBuildVersionResponse", WrapperNamespace="http://schemas.vendor.example/Tools4Revit/WebServices/SoftwareInformation", IsWrapped=true)]
    public partial class GetLatestBuildVersionResponse {
        
        /// <summary>
        /// The operation's return value, the build number, comes first in the response body.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.vendor.example/Tools4Revit/WebServices/SoftwareInformation", Order=0)]
        public int GetLatestBuildVersionResult;
        
        /// <summary>
        /// The download link is a second body member (Order 1), after the build number.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.vendor.example/Tools4Revit/WebServices/SoftwareInformation", Order=1)]
        public string downloadLink;
        
        public GetLatestBuildVersionResponse() {
        }
        
        /// <summary>
        /// Sets both fields as given, with no checks.
        /// </summary>
        public GetLatestBuildVersionResponse(int GetLatestBuildVersionResult, string downloadLink) {
            this.GetLatestBuildVersionResult = GetLatestBuildVersionResult;
            this.downloadLink = downloadLink;
        }
    }
}
