/*
 * Ribbon command that starts the legend workflow with preselected types. It hands the Revit
 * application to a fresh Core object tagged with the action name "LegendNewPreselect" and an empty
 * parameter, then returns the Core's result.
 */
using Ac.AppApi.Controllers.Interfaces;
using Ac.Mui;
using Ac.Products;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using TelvoTor.Revit.DynamicLegend.Core;
using TelvoTor.Revit.Extentions;
using TelvoTor.Utilities.AppDomainUtils;
using System;


namespace TelvoTor.Revit.DynamicLegend.Commands
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    [Journaling(JournalingMode.UsingCommandData)]
    public class CommandLegendNewPreselect : ISmartRevitAppWithResult
    {
        /// <summary>
        /// Defaults to true; when set to false, Start calls StartProtected instead of Start on the
        /// Core.
        /// </summary>
        public bool CheckForLicence { get; set; } = true;
        
        public Autodesk.Revit.UI.Result Execute( ExternalCommandData commandData, 
                                                 ref   String              message, 
                                                 ElementSet             elements )
        {
            UIApplication uiApp = commandData.Application;
            // Execute only unwraps the UIApplication, so other code holding one can call Start
            // directly.
            return Start(uiApp);
        }

        public Autodesk.Revit.UI.Result Start( UIApplication UiApp )
        {
            Core.Core core = new Core.Core();
            core.uiApp  = UiApp;
            core.action = "LegendNewPreselect";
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
