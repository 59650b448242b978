using System;
using TelvoTor.Revit.Extentions.ProductVersionServiceReference;
using TelvoTor.Utilities.AppDomainUtils;

namespace TelvoTor.Revit.Extentions.AppVerCheckUtils
{
    /// <summary>Asks the software information service whether a newer build of the installed one is out.</summary>
    public static class VersionCheck
    {
        /// <summary>The setting that gives the service's address.</summary>
        public const string ServiceUrlSetting = "TelvoTor.SoftwareInformationServiceUrl";

        /// <summary>The address when the setting gives none: the update service on this machine.</summary>
        public const string DefaultServiceUrl = "http://localhost:8737/SoftwareInformation.asmx";

        /// <summary>True when the service knows a build newer than this one; newLink then gets where to download it. Any failure counts as no update.</summary>
        public static bool IsUpdateRequiredForCurrentBuild(string appShortName, ref string newLink, string packageId, int versionMinor, int versionMajor, int versionBuild)
        {
            try
            {
                var client = new SoftwareInformationSoapClient(ConfigAppDomain.GetValue(ServiceUrlSetting, DefaultServiceUrl));
                try
                {
                    var response = client.GetLatestBuildVersion(new GetLatestBuildVersionRequest(appShortName, packageId, versionMajor, versionMinor));
                    if (response.GetLatestBuildVersionResult > versionBuild)
                    {
                        newLink = response.downloadLink;
                        return true;
                    }

                    return false;
                }
                finally
                {
                    client.Abort();
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>The update command's text; with several components the package's name is added.</summary>
        public static string GetUpdateFunctionName(int componentCount, string packageName)
        {
            var text = Ac.Mui.Localization.GetString("commandUpdate", "Update");
            return componentCount > 1 ? text + " " + packageName : text;
        }
    }
}
