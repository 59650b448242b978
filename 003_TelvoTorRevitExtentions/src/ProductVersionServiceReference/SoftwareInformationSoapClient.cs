/*
 * Client proxy for the software information service: each call goes through the channel that
 * ClientBase opens for the SoftwareInformationSoap contract.
 */
#pragma warning disable 1591

namespace TelvoTor.Revit.Extentions.ProductVersionServiceReference {
    
    /// <summary>The client of the software information service, over plain SOAP (HTTP).</summary>
    public partial class SoftwareInformationSoapClient : System.ServiceModel.ClientBase<SoftwareInformationSoap>, SoftwareInformationSoap {
        
        /// <summary>
        /// Builds the endpoint from the address and a default BasicHttpBinding. An address that is
        /// not a valid URI makes EndpointAddress throw.
        /// </summary>
        public SoftwareInformationSoapClient(string remoteAddress) :
                base(new System.ServiceModel.BasicHttpBinding(), new System.ServiceModel.EndpointAddress(remoteAddress)) {
        }
        
        /// <summary>
        /// Blocks until the reply arrives; channel faults and errors reach the caller.
        /// </summary>
        public GetLatestBuildVersionResponse GetLatestBuildVersion(GetLatestBuildVersionRequest request) {
            return base.Channel.GetLatestBuildVersion(request);
        }
    }
}
