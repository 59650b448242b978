/*
 * Revit command that opens the rebar image options. Execute forwards to StartExecute, which wraps
 * this command in a Core.Core, stores that core's assemblies settings-path setter in CalledFromCLT
 * and runs the core. Start passes the setter, uncalled, to cRebarImagesOptions together with
 * false.
 */
using TelvoTor.Logging;
using TelvoTor.Revit.FramingDimensioning.Plugin.Starts;
using TelvoTor.Revit.SmartAssemblies.Commands.Rebar;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;

namespace TelvoTor.Revit.Documentation.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class cRebarImageConfiguration : IExternalCommand, ICommandStart
    {
        public System.Action CalledFromCLT = null;

        public Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return StartExecute(commandData.Application);
        }

        public Result StartExecute(UIApplication uiApp)
        {
            var coreReport = new Core.Core(uiApp, this);

            // Assigned before coreReport.Start so any Start reached in that run gets a non-null
            // setter.
            CalledFromCLT = new System.Action(coreReport.SetSmartAssembliesToolSettingsPath);

            coreReport.Start();

            return coreReport.Result;
        }

        public Result Start(UIApplication uiApp)
        {
            var rebarImageOptions = new cRebarImagesOptions();
            return rebarImageOptions.Start(uiApp, CalledFromCLT, false);
        }
    }
}
