/*
 * Base Revit command for the assembly commands. Execute wraps the command in a Core, stores that
 * Core as the settings-path injector and runs it, so that Core calls back into Start after its
 * startup work. The default Start opens the asynchronous collapsable view only when
 * AssemblyViewsViewModel reports Disposed; otherwise it closes any view remembered in the static
 * _viewClose and returns Failed. Subclasses override Start to run a single view-model action
 * instead.
 */
namespace TelvoTor.Revit.Documentation.Commands {
    using System;
    using Autodesk.Revit.Attributes;
    using Ac.Mui;
    using TelvoTor.Utilities;
    using Ac.Mui.Utils;
    using Autodesk.Revit.UI;
    using TelvoTor.Revit.Documentation.UI.ViewModels;
    using TelvoTor.Revit.FramingDimensioning.Plugin.Friends;
    using TelvoTor.Revit.FramingDimensioning.Plugin.Starts;
    using TelvoTor.Revit.Documentation.Core;
    using TelvoTor.Revit.FramingDimensioning.Plugin.Extensions;
    using TelvoTor.Revit.FramingDimensioning.Plugin.BuisnessLogic;

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class cAssemblyViewsMainView : IExternalCommand, ICommandStart {
        public FramingSettingsPathsInjector FramingSettingsPathsInjectorCLT = null;

        public Result Execute(ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements) {
            var core = new Core(commandData.Application, this);
            FramingSettingsPathsInjectorCLT = core;
            core.Start();
            return core.Result;
        }

        public virtual Result Start(UIApplication uiApp) {
            if (AssemblyViewsViewModel.Disposed) {
                AssemblyViewsViewModel vm = GetVm(ignoreDispose: false);
                OpenAsyncCollapsableSubView openAsyncViewInstance = new OpenAsyncCollapsableSubView(uiApp, vm);
                _viewClose = openAsyncViewInstance.Close;
                vm.MyOpenAsyncView = openAsyncViewInstance;
                return openAsyncViewInstance.Start(uiApp, vm, true);
            }

            if (_viewClose != null) {
                _viewClose();
                _viewClose = null;
            }

            return Result.Failed;
        }
        static Action _viewClose;

        /// <summary>
        /// Each call builds a new view model over the Core that Execute stored; before Execute has
        /// run, that field is still null.
        /// </summary>
        protected AssemblyViewsViewModel GetVm(bool ignoreDispose = false) => 
            new AssemblyViewsViewModel(FramingSettingsPathsInjectorCLT, ignoreDispose);
    }
}
