/*
 * Revit command that bypasses the quick-dimensions panel toggle and runs the
 * change-offset-from-dimension action on a new view model.
 */
using TelvoTor.Logging;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace TelvoTor.Revit.Documentation.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class ChangeDimensionOffsetFromDimension : cQuickDimensionsMainView
    {
        public override Result Start(UIApplication uiApp)
        {
            // ignoreDispose is true, and the injector comes from the base Execute.
            GetVm(true).ChangeDimensionOffsetFromDimension(uiApp);
            return Result.Succeeded;
        }
    }
}
