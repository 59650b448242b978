/*
 * Legend, table, tooltip and sample-annotation commands share the base cLegendsAndDataMainView,
 * which follows the same pattern as the other command groups. Execute creates a Core for the
 * running application with this command as its ICommandStart, keeps it as the
 * FramingSettingsPathsInjector, starts it and returns Core's Result. The base Start is a toggle:
 * when LegendsAndDataViewModel reports Disposed it opens a new panel, and otherwise it closes the
 * panel remembered in a static field and returns Cancelled. The eight subclasses override Start to
 * run one same-named operation directly and report Succeeded. Unlike the images group, the view
 * model here receives the UIApplication in its constructor as well as the injector.
 */
namespace TelvoTor.Revit.Documentation.Commands
{
    #region "Usings""
    using Autodesk.Revit.Attributes;
    using Autodesk.Revit.UI;
    using Autodesk.Revit.DB;

    using Core;
    using FramingDimensioning.Plugin.Starts;
    using UI.ViewModels;
    #endregion

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class cLegendsAndDataMainView : IExternalCommand, ICommandStart
    {
        /// <summary>
        /// The field is shared by every class in this group because it is static; it is non-null
        /// from the moment a panel opens until Start closes it.
        /// </summary>
        private static System.Action _viewClose;
        /// <summary>
        /// The field is null until Execute assigns the Core, and GetVm forwards it unchanged, so a
        /// GetVm call made earlier gives the view model a null injector.
        /// </summary>
        public FramingSettingsPathsInjector FramingSettingsPathsInjectorCLT = null;
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var core = new TelvoTor.Revit.Documentation.Core.Core(commandData.Application, this);
            // The Core is stored before core.Start so the injector is ready for anything that
            // Start triggers.
            FramingSettingsPathsInjectorCLT = core;
            core.Start();
            return core.Result;
        }

        public virtual Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            // Disposed is read from LegendsAndDataViewModel itself rather than from an instance;
            // its value decides whether this call opens or closes.
            if (LegendsAndDataViewModel.Disposed)
            {
                // ignoreDispose is false only for the panel's own view model; every subclass
                // passes true.
                var vm = GetVm(uiApp, ignoreDispose: false);

                var openAsyncView = new OpenAsyncCollapsableSubView(uiApp, vm);
                // The close action is kept before the panel starts so that a later invocation can
                // close it.
                _viewClose = openAsyncView.Close;

                return openAsyncView.Start(uiApp, vm);
            }
            else
            {
                if(_viewClose != null)
                {
                    _viewClose();
                    // Clearing the field makes a repeated toggle with no new panel a plain
                    // Cancelled with no action.
                    _viewClose = null;
                }

                return Result.Cancelled;
            }
        }

        /// <summary>
        /// Each call constructs a fresh view model from uiApp and the current injector; no instance
        /// is reused between calls.
        /// </summary>
        protected LegendsAndDataViewModel GetVm(Autodesk.Revit.UI.UIApplication uiApp, bool ignoreDispose = false) => new LegendsAndDataViewModel(uiApp, FramingSettingsPathsInjectorCLT, ignoreDispose);
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class ImportDataFromExcel : cLegendsAndDataMainView
    {
        /// <summary>
        /// This override replaces the toggle entirely: there is no Disposed check and no panel, and
        /// Succeeded is reported regardless of the outcome.
        /// </summary>
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            GetVm(uiApp, ignoreDispose: true).ImportDataFromExcel(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class ManageTables : cLegendsAndDataMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            GetVm(uiApp, ignoreDispose: true).ManageTables(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class TooltipOn : cLegendsAndDataMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            // TooltipOn and TooltipOff are separate commands, each calling its own operation on a
            // new view model.
            GetVm(uiApp, ignoreDispose: true).TooltipOn(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class TooltipOff : cLegendsAndDataMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            GetVm(uiApp, ignoreDispose: true).TooltipOff(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class LoadSampleAnnotations : cLegendsAndDataMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            GetVm(uiApp, ignoreDispose: true).LoadSampleAnnotations(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class CreateEditLegend : cLegendsAndDataMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            GetVm(uiApp, ignoreDispose: true).CreateEditLegend(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class CreateEditLegendWithPreselectedTypes : cLegendsAndDataMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            GetVm(uiApp, ignoreDispose: true).CreateEditLegendWithPreselectedTypes(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class UpdateAllLegends : cLegendsAndDataMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            // UpdateAllLegends follows the same direct pattern as its siblings, with no panel
            // involved.
            GetVm(uiApp, ignoreDispose: true).UpdateAllLegends(uiApp);
            return Result.Succeeded;
        }
    }
}
