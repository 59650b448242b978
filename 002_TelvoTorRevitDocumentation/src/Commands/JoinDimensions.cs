/*
 * Revit command that runs the join-dimensions action on a fresh quick-dimensions view model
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
    internal class JoinDimensions : cQuickDimensionsMainView
    {
        public override Result Start(UIApplication uiApp)
        {
            // GetVm(true) passes ignoreDispose as true.
            GetVm(true).JoinDimensions(uiApp);
            return Result.Succeeded;
        }
    }
}
