/*
 * Revit command that skips the predefined-dimensions panel toggle and runs the
 * dimension-elements-in-view action on a fresh view model.
 */
using TelvoTor.Logging;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace TelvoTor.Revit.Documentation.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class DimensionElementsInView : cPredefinedDimensionsMainView
    {
        public override Result Start(UIApplication uiApp)
        {
            // Reuses the injector from Execute, otherwise creates a core to act as one.
            EnsureFramingSettingsPathsInjector(uiApp);

            GetVm(uiApp, true).DimensionElementsInView(uiApp);

            return Result.Succeeded;
        }
    }
}
