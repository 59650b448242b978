/*
 * Revit command that skips the predefined-dimensions panel toggle and runs the
 * dimension-selected-elements action on a fresh view model.
 */
using TelvoTor.Logging;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace TelvoTor.Revit.Documentation.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class DimensionSelectedElements : cPredefinedDimensionsMainView
    {
        public override Result Start(UIApplication uiApp)
        {
            // Creates the injector first so the view model below receives a non-null one.
            EnsureFramingSettingsPathsInjector(uiApp);

            GetVm(uiApp, true).DimensionSelectedElements(uiApp);

            return Result.Succeeded;
        }
    }
}
