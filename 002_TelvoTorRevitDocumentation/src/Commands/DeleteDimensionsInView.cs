/*
 * Revit command that skips the predefined-dimensions panel toggle and runs the
 * delete-dimensions-in-view action on a fresh view model.
 */
using TelvoTor.Logging;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace TelvoTor.Revit.Documentation.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class DeleteDimensionsInView : cPredefinedDimensionsMainView
    {
        public override Result Start(UIApplication uiApp)
        {
            // A core is created here only when Execute has not set the injector.
            EnsureFramingSettingsPathsInjector(uiApp);

            GetVm(uiApp, true).DeleteDimensionsInView(uiApp);

            return Result.Succeeded;
        }
    }
}
