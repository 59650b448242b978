/*
 * Shows the add-in's About dialog, either as a ribbon command through Execute or through Start,
 * the entry point both interfaces share. Start first sets up the app domain and the language so
 * that the localized about text can be read, then hands the text to the licence manager's dialog.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.ApplicationServices;
using Ac.Mui;
using TelvoTor.Revit.Extentions.Licencing;
using TelvoTor.Utilities;
using TelvoTor.Utilities.AppDomainUtils;
using TelvoTor.Revit.DynamicLegend.Properties;

namespace TelvoTor.Revit.DynamicLegend.Commands
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    public class CommandAbout : IExternalCommand, Ac.AppApi.Controllers.Interfaces.ISmartRevitAppWithResult
    {
        public Result Execute
        (
            ExternalCommandData commandData,
            ref string message,
            ElementSet elements
        )
        {
            return Start(commandData.Application);
        }

        public Result Start(UIApplication UiApp)
        {
            // Sets up the app domain with the current language, the product and sub-product
            // resource strings and the help address from CommandHelp before any localized text is
            // read.
            ConfigAppDomain.InitAppDomain
                (Localization.Language,
                Properties.Resources.ApplicationData_ProductE28,
                Properties.Resources.ApplicationData_SubProductE28,
                CommandHelp.GetHelpURL()
                );
            Ac.Mui.Utils.Culture.ResetCurrentCultureToOriginal();
            Ac.Mui.Localization.Language = ConfigAppDomain.GetDesiredLanguage("en");

            string AboutInformation = Localization.GetString("labelAboutText");

            Ac.Products.Licence.Manager
                .ShowAboutInfo(CurrentPackage.InstalledPackage,
                               CurrentPackage.Package,
                               CurrentComponentId.Id,
                               AboutInformation,
                               LicencingManager.ShowLicButton);

            // Cancelled is returned even after the dialog has been shown; no transaction is
            // opened, so there are no model changes for Revit to keep.
            return Result.Cancelled;
        }
    }
}
