/*
 * Revit command that opens the smart tagging configuration through two nested Core.Core runs.
 * StartExecute ensures an ActionExecutor exists, wraps this command in a first core and stores
 * that core's smart-views settings-path setter. Start preloads WPF styles, applies the setter,
 * hands the executor to cSmartTaggingConfiguration and runs a second core around it, returning
 * that core's result.
 */
using TelvoTor.Logging;
using TelvoTor.Revit.FramingDimensioning.Plugin.Starts;
using TelvoTor.Revit.SmartViews.Commands;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using TelvoTor.Revit.Documentation.Core;
using TelvoTor.Common.Excecutors.Implementations;
using TelvoTor.Wpf.Extensions;

namespace TelvoTor.Revit.Documentation.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class cTagsConfiguration : IExternalCommand, ICommandStart
    {
        public System.Action CalledFromCLT = null;
        /// <summary>
        /// Executor passed on to the tagging configuration; null until StartExecute or
        /// SetActionExecutor sets it.
        /// </summary>
        private ActionExecutor _actionExecutor;

        public Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return StartExecute(commandData.Application);
        }

        public Result StartExecute(UIApplication uiApp)
        {
            // Keeps an executor set earlier through SetActionExecutor, otherwise creates one; the
            // next line reassigns the same value.
            _actionExecutor = _actionExecutor ?? new ActionExecutor(uiApp);
            SetActionExecutor(_actionExecutor);

            var coreReport = new Core.Core(uiApp, this);

            // Stored before coreReport.Start so Start, if reached during that run, has a setter to
            // call.
            CalledFromCLT = coreReport.SetSmartViewsToolSettingsPath;

            coreReport.Start();

            return coreReport.Result;
        }
        public void SetActionExecutor(ActionExecutor actionExecutor)
        {
            _actionExecutor = actionExecutor;
        }

        public Result Start(UIApplication uiApp)
        {
            // Constructed for its side effect only; the instance is not kept.
            new WpfStylesPreload();

            // Requires CalledFromCLT from StartExecute; a null delegate here throws
            // NullReferenceException.
            CalledFromCLT();

            var smartTagingConfiguration = new cSmartTaggingConfiguration();
            smartTagingConfiguration.SetActionExecutor(_actionExecutor);

            // get result from started core run
            var coreReport = new Core.Core(uiApp, smartTagingConfiguration);
            coreReport.Start();
            return coreReport.Result;
        }
    }
}
