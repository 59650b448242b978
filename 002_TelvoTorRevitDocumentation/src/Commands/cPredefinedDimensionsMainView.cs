/*
 * Base Revit command for predefined dimensions whose Start toggles a panel: it either opens the
 * panel through OpenAsyncCollapsableSubView or closes the one opened before. The Core.Core created
 * per command doubles as the FramingSettingsPathsInjector given to every
 * PredefinedDimensionsViewModel. The close action is static, so this class and its subclasses
 * share it.
 */
using System;
using Ac.Mui.Win32.Winforms.Utilities;
using TelvoTor.Logging;
using TelvoTor.Revit.Documentation.Core;
using TelvoTor.Revit.Documentation.UI.ViewModels;
using TelvoTor.Revit.FramingDimensioning.Plugin.Starts;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace TelvoTor.Revit.Documentation.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class cPredefinedDimensionsMainView : IExternalCommand, ICommandStart
    {
        /// <summary>
        /// Close delegate of the last opened panel; cleared to null after it is invoked, so a
        /// second close request does nothing.
        /// </summary>
        private static System.Action _viewClose;
        public FramingSettingsPathsInjector FramingSettingsPathsInjectorCLT;

        public Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var core = CreateCore(commandData.Application);

            core.Start();

            return core.Result;
        }

        protected void EnsureFramingSettingsPathsInjector(UIApplication uiApp)
        {
            // Reuses the injector set by Execute; otherwise a Core.Core is created only to serve
            // as injector and is not started.
            if (FramingSettingsPathsInjectorCLT == null)
                CreateCore(uiApp);
        }

        private Core.Core CreateCore(UIApplication uiApp)
        {
            var core = new Core.Core(uiApp, this);

            // Set before Execute calls core.Start, so view models built during that run see the
            // injector.
            FramingSettingsPathsInjectorCLT = core;

            return core;
        }

        public virtual Result Start(UIApplication uiApp)
        {
            EnsureFramingSettingsPathsInjector(uiApp);

            // When PredefinedDimensionsViewModel.Disposed is true the panel opens; when false the
            // stored close action runs and Failed is returned, making the command a toggle.
            if (PredefinedDimensionsViewModel.Disposed)
            {
                var vm = GetVm(uiApp);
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

            // Failed is also returned when nothing was stored to close.
            return Result.Failed;
        }

        /// <summary>
        /// Each call builds a new view model; subclasses pass ignoreDispose true, while the toggle
        /// path passes false.
        /// </summary>
        protected PredefinedDimensionsViewModel GetVm(UIApplication uiApp, bool ignoreDispose = false) => 
            new PredefinedDimensionsViewModel(uiApp, FramingSettingsPathsInjectorCLT, ignoreDispose);
    }
}
