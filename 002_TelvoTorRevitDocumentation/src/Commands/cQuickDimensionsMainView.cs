/*
 * Base Revit command for quick dimensions whose Start toggles a panel: it opens a
 * QuickDimensionsViewModel in an OpenAsyncCollapsableSubView when the view model reports Disposed,
 * and otherwise runs the stored close action. Execute creates the Core.Core that also serves as
 * the settings-path injector before starting it.
 */
using Ac.Mui.Win32.Winforms.Utilities;
using TelvoTor.Logging;
using TelvoTor.Revit.Documentation.Core;
using TelvoTor.Revit.Documentation.UI.ViewModels;
using TelvoTor.Revit.FramingDimensioning.Plugin.Starts;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;

namespace TelvoTor.Revit.Documentation.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class cQuickDimensionsMainView : IExternalCommand, ICommandStart
    {
        /// <summary>
        /// Static, so one close action is shared by this class and all its subclass commands; set
        /// to null after use.
        /// </summary>
        private static System.Action _viewClose;
        public FramingSettingsPathsInjector FramingSettingsPathsInjectorCLT = null;

        public Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var core = new Core.Core(commandData.Application, this);

            // Set before core.Start so view models built during that run receive the injector;
            // Start itself never assigns it.
            FramingSettingsPathsInjectorCLT = core;

            core.Start();
            return core.Result;
        }

        public virtual Result Start(UIApplication uiApp)
        {
            if (QuickDimensionsViewModel.Disposed)
            {
                var vm = GetVm();
                var open = new OpenAsyncCollapsableSubView(uiApp, vm);
                // Store close action
                _viewClose = new System.Action(open.Close);
                return open.Start(uiApp, vm);
            }

            if (_viewClose != null)
            {
                _viewClose.Invoke();
                _viewClose = null;
            }

            // Failed is returned on the close path, including when nothing was stored.
            return Result.Failed;
        }

        /// <summary>
        /// A new view model per call; subclass commands call this with ignoreDispose true.
        /// </summary>
        protected QuickDimensionsViewModel GetVm(bool ignoreDispose = false) => new QuickDimensionsViewModel(FramingSettingsPathsInjectorCLT, ignoreDispose);
    }
}
