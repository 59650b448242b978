/*
 * Revit command that runs the preselected-wall dimensioning action on a fresh quick-dimensions
 * view model instead of toggling the panel.
 */
using TelvoTor.Logging;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace TelvoTor.Revit.Documentation.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class PreselectedWallDimensioning : cQuickDimensionsMainView
    {
        public override Result Start(UIApplication uiApp)
        {
            // Uses the injector set by the base Execute.
            GetVm(true).PreselectedWallDimensioning(uiApp);
            return Result.Succeeded;
        }
    }
}
