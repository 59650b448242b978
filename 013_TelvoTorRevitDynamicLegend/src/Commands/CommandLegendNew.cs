/*
 * Starts the new-legend workflow. It builds a Core set to the "LegendNew" action with an empty
 * parameter, runs it, and returns whatever Result that run leaves in the core.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Ac.AppApi.Controllers.Interfaces;
using TelvoTor.Revit.DynamicLegend.Core;

namespace TelvoTor.Revit.DynamicLegend.Commands
{
    [Autodesk.Revit.Attributes.TransactionAttribute(TransactionMode.Manual)]
    [Autodesk.Revit.Attributes.RegenerationAttribute(RegenerationOption.Manual)]
    [Autodesk.Revit.Attributes.JournalingAttribute(JournalingMode.UsingCommandData)]
    public class CommandLegendNew : IExternalCommand, ISmartRevitAppWithResult
    {
        /// <summary>
        /// Defaults to true; setting it to false runs the core directly, without going through the
        /// licence validation.
        /// </summary>
        public bool CheckForLicence { get; set; } = true;

        public Result Execute
        (
            ExternalCommandData commandData,
            ref string message,
            ElementSet elements
        )
        {
            return Start(commandData.Application); ;
        }

        public Result Start(UIApplication UiApp)
        {
            var dynamicLegendCore = new Core.Core();

            dynamicLegendCore.uiApp = UiApp;
            dynamicLegendCore.action = "LegendNew";
            dynamicLegendCore.actionParam = "";

            // Start routes the run through the licence validation, while StartProtected runs the
            // action without it.
            if (CheckForLicence)
                dynamicLegendCore.Start();
            else
                dynamicLegendCore.StartProtected();

            return dynamicLegendCore.Result;
        }
    }
}
