/*
 * Revit command that runs the dimension-levels action on a fresh quick-dimensions view model
 * instead of toggling the panel.
 */
using TelvoTor.Logging;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace TelvoTor.Revit.Documentation.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class DimensionLevels : cQuickDimensionsMainView
    {
        public override Result Start(UIApplication uiApp)
        {
            GetVm(true).DimensionLevels(uiApp);
            // Succeeded regardless of the action's outcome.
            return Result.Succeeded;
        }
    }
}
