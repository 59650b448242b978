/*
 * Revit command that opens the assemblies workshop-drawing tool through Core.Core. Execute
 * forwards to StartExecute, which wraps this command in a Core.Core, stores that core's assemblies
 * settings-path setter in CalledFromCLT and runs the core. Start hands the setter to the
 * workshop-drawing command.
 */
using TelvoTor.Revit.FramingDimensioning.Plugin.Starts;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;

namespace TelvoTor.Revit.Documentation.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class cAssembliesConfiguration : IExternalCommand, ICommandStart
    {
        public System.Action CalledFromCLT = null;

        public Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return StartExecute(commandData.Application);
        }

        public Result StartExecute(UIApplication uiApp)
        {
            var coreReport = new Core.Core(uiApp, this);

            // Assigned before coreReport.Start so any Start reached during that run passes a
            // non-null setter.
            CalledFromCLT = new System.Action(coreReport.SetSmartAssembliesToolSettingsPath);

            coreReport.Start();

            return coreReport.Result;
        }

        public Result Start(UIApplication uiApp)
        {
            var assembliesCommand = new TelvoTor.Revit.SmartAssemblies.Commands.cWorkShopDrawing();
            // The setter is forwarded rather than called here, together with false as the third
            // argument.
            return assembliesCommand.Start(uiApp, CalledFromCLT, false);
        }
    }
}
