/*
 * Revit command that gets a view model from the inherited GetVm(true) and runs its
 * CreateSharedParameters, returning Succeeded once that call returns.
 */
using Ac.Mui;
using TelvoTor.Common;
using TelvoTor.Revit.Documentation.UI.ViewModels;
using TelvoTor.Revit.FramingDimensioning.Plugin.Starts;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace TelvoTor.Revit.Documentation.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    class CreateSharedParameters : cSheetsMainView
    {
        public override Result Start(UIApplication uiApp)
        {
            GetVm(true).CreateSharedParameters(uiApp);
            return Result.Succeeded;
        }
    }
}
