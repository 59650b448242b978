/*
 * Revit command that opens the sheet configuration form for distributing views. Execute goes
 * through StartExecute, which wraps this command in a Core.Core, stores that core's smart-views
 * settings-path setter in CalledFromCLT and runs the core. Start applies the setter and then shows
 * SheetConfigView.
 */
using TelvoTor.Logging;
using TelvoTor.Revit.FramingDimensioning.Plugin.Starts;
using TelvoTor.Revit.SmartViews.SheetConfiguration;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;

namespace TelvoTor.Revit.Documentation.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class cDistributeViewsOnSheetConfiguration : IExternalCommand, ICommandStart
    {
        public System.Action CalledFromCLT = null;

        public Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return StartExecute(commandData.Application);
        }

        public Result StartExecute(UIApplication uiApp)
        {
            var coreReport = new Core.Core(uiApp, this);

            CalledFromCLT = new System.Action(coreReport.SetSmartViewsToolSettingsPath);

            coreReport.Start();

            return coreReport.Result;
        }

        public Result Start(UIApplication uiApp)
        {
            // The settings path is applied before the form is created; CalledFromCLT must already
            // be assigned by StartExecute.
            CalledFromCLT();

            var sheetConfigurationForm = new SheetConfigView();
            // The command reports success once ShowForm returns, without checking what the form
            // did.
            sheetConfigurationForm.ShowForm(uiApp);

            return Result.Succeeded;
        }
    }
}
