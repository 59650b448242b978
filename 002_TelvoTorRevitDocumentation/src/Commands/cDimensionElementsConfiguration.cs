/*
 * Revit command that prepares and opens the smart-dimensions configuration. StartExecute records
 * an optional ActionExecutor, wraps this command in a Core.Core, stores that core's
 * smart-dimensions settings-path setter in CalledFromCLT and runs the core. Start calls the
 * setter, initialises smart dimensions from the common tool folder, supplies an executor and
 * delegates to cSmartDimensionsConfiguration.
 */
using TelvoTor.Logging;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using TelvoTor.Revit.Documentation.Core;
using TelvoTor.Common.Excecutors.Implementations;
using TelvoTor.Revit.SmartViews.Commands;
using TelvoTor.Revit.FramingDimensioning.Plugin.Starts;
using TelvoTor.Revit.FramingExtensions4D.Classes.Utils;

namespace TelvoTor.Revit.Documentation.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class cDimensionElementsConfiguration : IExternalCommand, ICommandStart
    {
        public System.Action CalledFromCLT = null;
        /// <summary>
        /// Executor shared with the smart-dimensions configuration; null until set from outside or
        /// created in Start.
        /// </summary>
        private ActionExecutor _actionExecutor;

        public Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return StartExecute(commandData.Application);
        }

        public Result StartExecute(UIApplication uiApp, ActionExecutor actionExecutor = null)
        {
            // A null argument clears any earlier executor, so Start will build a new one from
            // uiApp.
            SetActionExecutor(actionExecutor);

            var coreReport = new Core.Core(uiApp, this);

            CalledFromCLT = new System.Action(coreReport.SetSmartDimensionsToolSettingsPath);
            coreReport.Start();

            return coreReport.Result;
        }
        public void SetActionExecutor(ActionExecutor actionExecutor)
        {
            _actionExecutor = actionExecutor;
        }

        public Result Start(UIApplication uiApp)
        {
            // Requires StartExecute to have assigned CalledFromCLT first; invoking a null delegate
            // throws NullReferenceException.
            CalledFromCLT();

            var commonFolderPath = ConfigurationRepositoryPathUtils.GetPathToCommonToolFolder();

            FramingDimensioning.Plugin.Providers.SmartDimensionsCompositeRoot.InitSmartDimensions(uiApp, commonFolderPath);

            // Keeps a caller-supplied executor; Execute passes none, so in that case a new
            // ActionExecutor(uiApp) is made here.
            _actionExecutor = _actionExecutor ?? new ActionExecutor(uiApp);

            var smartDimensions = new cSmartDimensionsConfiguration();

            smartDimensions.SetActionExecutor(_actionExecutor);

            return smartDimensions.Start(uiApp);
        }
    }
}
