/*
 * Revit command that bypasses the quick-dimensions panel toggle and runs the
 * change-offset-from-wall action directly, always reporting success.
 */
using TelvoTor.Logging;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace TelvoTor.Revit.Documentation.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class ChangeDimensionOffsetFromWall : cQuickDimensionsMainView
    {
        public override Result Start(UIApplication uiApp)
        {
            // The view model gets the injector assigned in the base Execute.
            GetVm(true).ChangeDimensionOffsetFromWall(uiApp);
            return Result.Succeeded;
        }
    }
}
