/*
 * Revit command that bypasses the quick-dimensions panel toggle and runs the auto-select-walls
 * action on a fresh view model.
 */
using TelvoTor.Logging;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace TelvoTor.Revit.Documentation.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class AutoSelectWallsUsingConfigurationParameters : cQuickDimensionsMainView
    {
        public override Result Start(UIApplication uiApp)
        {
            GetVm(true).AutoSelectWallsUsingConfigurationParameters(uiApp);
            // Success is reported whatever the action did.
            return Result.Succeeded;
        }
    }
}
