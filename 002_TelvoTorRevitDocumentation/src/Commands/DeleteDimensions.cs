/*
 * Revit command that skips the predefined-dimensions panel toggle and runs the delete-dimensions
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
    internal class DeleteDimensions : cPredefinedDimensionsMainView
    {
        public override Result Start(UIApplication uiApp)
        {
            // Builds the injector only if Execute has not already set it.
            EnsureFramingSettingsPathsInjector(uiApp);

            GetVm(uiApp, true).DeleteDimensions(uiApp);

            return Result.Succeeded;
        }
    }
}
