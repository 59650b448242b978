/*
 * Revit command that opens the smart views configuration. StartExecute wraps this command in a
 * Core.Core, stores its smart-views settings-path setter in CalledFromCLT and runs it. Start
 * preloads WPF styles, applies that setter and then runs a second Core.Core around
 * cSmartViewsConfiguration, returning that inner result.
 */
using TelvoTor.Logging;
using TelvoTor.Revit.FramingDimensioning.Plugin.Starts;
using TelvoTor.Revit.SmartViews.Commands;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using TelvoTor.Wpf.Extensions;

namespace TelvoTor.Revit.Documentation.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class cViewsConfiguration : IExternalCommand, ICommandStart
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
            // Constructed only for its side effect; the instance is not kept.
            new WpfStylesPreload();

            // Applies the settings path before the inner configuration starts; needs StartExecute
            // to have assigned CalledFromCLT.
            CalledFromCLT();

            var smartViewsConfiguration = new cSmartViewsConfiguration();

            // get result from started core run
            var coreReport = new Core.Core(uiApp, smartViewsConfiguration);

            coreReport.Start();

            return coreReport.Result;
        }
    }
}
