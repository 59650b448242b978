/*
 * Revit command that skips the predefined-dimensions panel toggle and runs the dimension-elements
 * configuration action directly.
 */
using TelvoTor.Logging;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace TelvoTor.Revit.Documentation.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class DimensionElementsConfiguration : cPredefinedDimensionsMainView
    {
        public override Result Start(UIApplication uiApp)
        {
            // The injector must exist before GetVm passes it to the view model.
            EnsureFramingSettingsPathsInjector(uiApp);

            GetVm(uiApp, true).DimensionElementsConfiguration(uiApp);

            return Result.Succeeded;
        }
    }
}
