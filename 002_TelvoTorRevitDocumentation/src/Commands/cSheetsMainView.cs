/*
 * Revit command that toggles the sheets panel: Start opens a SheetsViewModel in an
 * OpenAsyncCollapsableSubView when SheetsViewModel.Disposed is true, and otherwise closes the
 * panel it opened earlier. Execute wraps the command in a Core.Core that also becomes the
 * settings-path injector passed to the view model.
 */
using TelvoTor.Revit.Documentation.Core;
using TelvoTor.Revit.Documentation.UI.ViewModels;
using TelvoTor.Revit.FramingDimensioning.Plugin.Starts;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using TelvoTor.Logging;
using Ac.Mui.Win32.Winforms.Utilities;
using Autodesk.Revit.Attributes;

namespace TelvoTor.Revit.Documentation.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class cSheetsMainView : IExternalCommand, ICommandStart
    {
        /// <summary>
        /// Static close delegate shared by every instance; cleared after use so a repeated close is
        /// a no-op.
        /// </summary>
        private static System.Action _viewClose;
        public FramingSettingsPathsInjector FramingSettingsPathsInjectorCLT = null;

        public Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var core = new Core.Core(commandData.Application, this);

            // Set before core.Start so the view model built in Start receives it.
            FramingSettingsPathsInjectorCLT = core;

            core.Start();
            return core.Result;
        }

        public virtual Result Start(UIApplication uiApp)
        {
            if (SheetsViewModel.Disposed)
            {
                var vm = GetVm();
                var open = new OpenAsyncCollapsableSubView(uiApp, vm);
                // Store close action
                _viewClose = new System.Action(open.Close);
                // Gives the view model a reference to its host view before the view starts.
                vm.MyOpenAsyncView = open;
                return open.Start(uiApp, vm);
            }

            if (_viewClose != null)
            {
                _viewClose.Invoke();
                _viewClose = null;
            }

            // Failed is returned on every close path, including when nothing was stored.
            return Result.Failed;
        }

        protected SheetsViewModel GetVm(bool ignoreDispose = false) => new SheetsViewModel(FramingSettingsPathsInjectorCLT, ignoreDispose);
    }
}
