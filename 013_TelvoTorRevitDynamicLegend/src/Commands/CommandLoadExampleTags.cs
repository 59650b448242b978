/*
 * Ribbon command that loads example tags. It delegates to a new Core with the action name
 * "LoadExampleTags" and an empty parameter, and passes the Core's result back to Revit.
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
    public class CommandLoadExampleTags : ISmartRevitAppWithResult
    {
        /// <summary>
        /// Selects the Core entry point: true, the default, calls Start, and false calls
        /// StartProtected.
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
            Core.Core core = new Core.Core();
            core.uiApp  = UiApp;
            // The action string selects which operation the Core performs, so it must match the
            // name the Core expects.
            core.action = "LoadExampleTags";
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
