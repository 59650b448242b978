/*
 * Registers the add-in with Revit at startup. It restores the original culture and stops with
 * Failed if the package and software check does not pass. It then picks the UI language, English
 * by default, and builds the ribbon menu; shutdown does nothing.
 */
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;
using System.Reflection.Emit;
using Ac.Mui;
using TelvoTor.Utilities.AppDomainUtils;

namespace TelvoTor.Revit.DynamicLegend.Applications
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]

    public class StartUp : IExternalApplication
    {
        public Autodesk.Revit.UI.Result OnStartup(UIControlledApplication application)
        {
            Ac.Mui.Utils.Culture.ResetCurrentCultureToOriginal();
            if (!CheckCurrentPackageAndSoftware.Check()) return Autodesk.Revit.UI.Result.Failed;

            Ac.Mui.Localization.Language = ConfigAppDomain.GetDesiredLanguage("en");


            // Set before Create so that CreateRibbon runs the update version check.
            Menu.CreateMenu.InitializedFromRevitStartUp = true;

            Menu.CreateMenu.Create(application);
            return Autodesk.Revit.UI.Result.Succeeded;
        }

        public Autodesk.Revit.UI.Result OnShutdown(UIControlledApplication application)
        {
            return Result.Succeeded;
        }
    }
}
