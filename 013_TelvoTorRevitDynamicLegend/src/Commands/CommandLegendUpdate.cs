/*
 * Ribbon command that runs the legend update action. A new Core receives the Revit application and
 * the action name "LegendUpdate" with an empty parameter, and the command returns whatever result
 * the Core reports.
 */
using Ac.AppApi.Controllers.Interfaces;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;


namespace TelvoTor.Revit.DynamicLegend.Commands
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    [Journaling(JournalingMode.UsingCommandData)]
    public class CommandLegendUpdate : ISmartRevitAppWithResult
    {
        /// <summary>
        /// True by default, which routes Start to Core.Start; false routes it to
        /// Core.StartProtected.
        /// </summary>
        public bool CheckForLicence { get; set; } = true;

        public Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, 
                                                ref   string                message, 
                                                ElementSet              elements   )
        {
            UIApplication uiApp = commandData.Application;
            return Start(uiApp);
        }

        public Autodesk.Revit.UI.Result Start(UIApplication UiApp)
        {
            // A new Core is made on each call, so no state carries over between runs.
            Core.Core core = new Core.Core();
            core.uiApp  = UiApp;
            core.action = "LegendUpdate";
            core.actionParam = "";
            if (CheckForLicence)
            {
                core.Start();
            }
            else
            {
                core.StartProtected();
            }
            return core.Result;
        }



    }
}
