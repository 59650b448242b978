/*
 * Revit command that skips the predefined-dimensions panel toggle and runs the update-dimensions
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
    internal class UpdateDimensions : cPredefinedDimensionsMainView
    {
        public override Result Start(UIApplication uiApp)
        {
            // A core is created here only when Execute has not set the injector.
            EnsureFramingSettingsPathsInjector(uiApp);

            GetVm(uiApp, true).UpdateDimensions(uiApp);

            return Result.Succeeded;
        }
    }
}
