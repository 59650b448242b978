/*
 * Four Revit commands for sheets and viewports, each overriding Start from cSheetsMainView to get
 * a view model through GetVm(true) and run one operation on it with the UIApplication. Each
 * returns Succeeded once the call returns, and any exception from the view model propagates.
 */
using Ac.Mui;
using TelvoTor.Common;
using TelvoTor.Revit.Documentation.UI.ViewModels;
using TelvoTor.Revit.FramingDimensioning.Plugin.Starts;
using Autodesk.Revit.Attributes;

namespace TelvoTor.Revit.Documentation.Commands
{
    /// <summary>
    /// With TransactionMode.Manual, Revit opens no transaction for the command, so any model change
    /// must be wrapped in a transaction by the code it calls.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    class ManageSheets : cSheetsMainView
    {
        public override Autodesk.Revit.UI.Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            GetVm(true).ManageSheets( uiApp);
            return Autodesk.Revit.UI.Result.Succeeded;
        }
    }

    /// <summary>
    /// Same pattern as ManageSheets, running the viewport management operation.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    class ManageViewports : cSheetsMainView
    {
        public override Autodesk.Revit.UI.Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            GetVm(true).ManageViewports(uiApp);
            return Autodesk.Revit.UI.Result.Succeeded;
        }
    }

    /// <summary>
    /// Same pattern, distributing views on a sheet directly.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    class DistributeViewsOnSheet : cSheetsMainView
    {
        public override Autodesk.Revit.UI.Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            GetVm(true).DistributeViewsOnSheet(uiApp);
            return Autodesk.Revit.UI.Result.Succeeded;
        }
    }

    /// <summary>
    /// Same pattern, opening the configuration for view distribution instead of distributing.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    class DistributeViewsOnSheetConfiguration : cSheetsMainView
    {
        public override Autodesk.Revit.UI.Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            GetVm(true).DistributeViewsOnSheetConfiguration(uiApp);
            return Autodesk.Revit.UI.Result.Succeeded;
        }
    }
}
