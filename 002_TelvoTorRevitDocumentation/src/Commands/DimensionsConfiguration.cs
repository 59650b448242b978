/*
 * Revit command that skips the predefined-dimensions panel toggle and runs the dimensions
 * configuration action on a fresh view model.
 */
using TelvoTor.Logging;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace TelvoTor.Revit.Documentation.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class DimensionsConfiguration : cPredefinedDimensionsMainView
    {
        public override Result Start(UIApplication uiApp)
        {
            // The injector is built here only if Execute has not already set it.
            EnsureFramingSettingsPathsInjector(uiApp);

            GetVm(uiApp, true).DimensionsConfiguration(uiApp);

            return Result.Succeeded;
        }
    }
}
