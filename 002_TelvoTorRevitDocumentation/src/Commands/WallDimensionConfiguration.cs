/*
 * Revit command that runs the wall-dimension configuration action on a fresh quick-dimensions view
 * model instead of toggling the panel.
 */
using TelvoTor.Logging;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace TelvoTor.Revit.Documentation.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class WallDimensionConfiguration : cQuickDimensionsMainView
    {
        public override Result Start(UIApplication uiApp)
        {
            // Uses the injector assigned in the base Execute.
            GetVm(true).WallDimensionConfiguration(uiApp);
            return Result.Succeeded;
        }
    }
}
