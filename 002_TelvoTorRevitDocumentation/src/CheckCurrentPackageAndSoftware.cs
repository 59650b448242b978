/*
 * Reading the four Id values makes CurrentPackage and CurrentComponent run their static
 * constructors, which throw when a lookup fails. Any such exception is shown to the user as a
 * fixed localized message, passed to the logging handler, and turned into false.
 */
using System;
using System.Text;

namespace TelvoTor.Revit.Documentation
{
    #region "CheckCurrentPackageAndSoftware"
    internal class CheckCurrentPackageAndSoftware
    {
        public static bool Check()
        {
            try
            {
                // A type whose static constructor threw keeps throwing on every later access, so
                // after one failure Check returns false for the rest of the process.
                string packageDefinitionId = CurrentPackage.Package.Definition.Id;
                string installedPackageId = CurrentPackage.InstalledPackage.Id;
                string componentDefinitionId = CurrentComponent.Component.Definition.Id;
                string installedComponentId = CurrentComponent.InstalledComponent.Id;

                // Product and software versions are good.
                return true;
            }
            catch(Exception e)
            {
                // Product and software versions are not well.
                System.Windows.Forms.MessageBox.Show(Ac.Mui.Localization.GetString("messageUnableLoadProduct"));
                TelvoTor.LoggingUtility.ExceptionHandlingForms.ExceptionHandler.Show(e);

                return false;
            }
        }
    }
    #endregion
}
