/*
 * Revit command that skips the predefined-dimensions panel toggle and runs the modify-dimensions
 * action directly.
 */
using TelvoTor.Logging;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace TelvoTor.Revit.Documentation.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class ModifyDimensions : cPredefinedDimensionsMainView
    {
        public override Result Start(UIApplication uiApp)
        {
            // Builds the injector only if Execute has not already set it.
            EnsureFramingSettingsPathsInjector(uiApp);

            GetVm(uiApp, true).ModifyDimensions(uiApp);

            return Result.Succeeded;
        }
    }
}
