/*
 * Revit entry point that restores the original culture, then checks the installed package and
 * software; only if that check passes does it set the UI language, build the menu and start the
 * assembly system.
 */
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using TelvoTor.Revit.SmartAssemblies.Applications;
using Ac.Mui.Utils;

namespace TelvoTor.Revit.Documentation.Applications
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class StartUp : IExternalApplication
    {
        public Result OnShutdown(UIControlledApplication application)
        {
            PrimarySecondaryAssemlySystemInitalization.OnAppShutDown(application);
            return Result.Succeeded;
        }

        public Result OnStartup(UIControlledApplication application)
        {
            Culture.ResetCurrentCultureToOriginal();

            // A failed check returns Failed before the language, menu or assembly system are set
            // up, yet OnShutdown still calls OnAppShutDown.
            if (!CheckCurrentPackageAndSoftware.Check())
            {
                return Result.Failed;
            }
            else
            {
                Ac.Mui.Localization.Language = CurrentPackage.InstalledPackage.Language;
                Menu.CreateMenu.Create(application);
                PrimarySecondaryAssemlySystemInitalization.Init(application);
                return Result.Succeeded;
            }
        }

    }
}
