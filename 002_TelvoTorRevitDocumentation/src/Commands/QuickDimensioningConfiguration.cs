/*
 * Revit command that runs the quick-dimensioning configuration action on a fresh quick-dimensions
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
    internal class QuickDimensioningConfiguration : cQuickDimensionsMainView
    {
        public override Result Start(UIApplication uiApp)
        {
            // ignoreDispose is true; the outcome is not checked.
            GetVm(true).QuickDimensioningConfiguration(uiApp);
            return Result.Succeeded;
        }
    }
}
