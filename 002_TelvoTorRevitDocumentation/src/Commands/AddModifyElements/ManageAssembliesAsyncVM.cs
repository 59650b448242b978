/*
 * Backs a movable menu of four assembly-visibility actions for the active Revit document, passing
 * show and isolate work to WindowShowAssembliesLogic and unhide work to one ElementViewControl.
 * The constructor builds that controller once, as a non-modal controller that unhides categories
 * only, and every action on the instance shares it. A static _disposed flag starts true, is
 * cleared by each constructor and set again by Dispose, so the static Disposed property reports on
 * the most recently built or disposed instance in the whole process.
 */
using System;
using System.Collections.Generic;
using Ac.Mui;
using TelvoTor.Revit.Extentions.BIDGUI.ElementViewController;
using TelvoTor.Revit.FramingDimensioning.Common.Executors;
using TelvoTor.Revit.FramingDimensioning.Plugin.Providers;
using TelvoTor.Revit.SmartAssemblies.ShowAssembliesManager;
using TelvoTor.Wpf.Controls.CustomControls.ToolTips;
using Autodesk.Revit.UI;

namespace TelvoTor.Revit.Documentation.Commands.AddModifyElements
{
    internal class ManageAssembliesAsyncVM: IMovableMenuViewMainVM, IDisposable
    {
        public string Title { get ; set ; }

        /// <summary>
        /// Static, so it reads the flag shared by every instance rather than this object's own
        /// state.
        /// </summary>
        public static bool Disposed => _disposed;
        private TelvoTor.Revit.Extentions.BIDGUI.ElementViewController.ElementViewControl _elementViewController = null;
        public ManageAssembliesAsyncVM(UIApplication uiApp)
        {
            Title = Localization.GetString($"ManageAssemblies");
            _disposed = false;
            _elementViewController = new ElementViewControl(uiApp)
            {
                FormDialogType = TelvoTor.Global.FormDialogType.Non_Modal,
                ModelessDomainName = "",
                UnhideOnIsolate = false,
                UnhideCategoriesOnly = true
            };
        }
        /// <summary>
        /// The iterator is lazy: each TaskAction pairs a handler taking a UIApplication with a
        /// localized caption and a CustomTooltip whose text comes from a separate "...Tooltip" key.
        /// The first two actions pass "0" and the last two pass "1" as the third argument.
        /// </summary>
        public IEnumerable<TaskAction> CreateTaskActions()
        {
            yield return new TaskAction(ShowPrimaryAssembly,
                Localization.GetString(nameof(ShowPrimaryAssembly)), "0",
                new CustomTooltip(Localization.GetString(nameof(ShowPrimaryAssembly)), Localization.GetString("ShowPrimaryAssemblyTooltip")), "", "");

            yield return new TaskAction(ShowPrimaryAndSecondaryAssemblies,
                Localization.GetString(nameof(ShowPrimaryAndSecondaryAssemblies)), "0",
                new CustomTooltip(Localization.GetString(nameof(ShowPrimaryAndSecondaryAssemblies)),
                    Localization.GetString("ShowPrimaryAndSecondaryAssembliesTooltip")), "", "");

            yield return new TaskAction(IsolateSelectedAssemblies,
                Localization.GetString(nameof(IsolateSelectedAssemblies)), "1",
                new CustomTooltip(Localization.GetString(nameof(IsolateSelectedAssemblies)), Localization.GetString("IsolateSelectedAssembliesTooltip")), "", "");

            yield return new TaskAction(UnhideAssemblies,
                Localization.GetString(nameof(UnhideAssemblies)), "1",
                new CustomTooltip(Localization.GetString(nameof(UnhideAssemblies)), Localization.GetString("UnhideAssembliesTooltip")), "", "");
        }

        /// <summary>
        /// Initialized to true so Disposed reports true before any instance has been constructed.
        /// </summary>
        private static bool _disposed = true;
        private void ShowPrimaryAssembly(UIApplication uiApp)
        {
            WindowShowAssembliesLogic.ShowMainAssembly_Task(uiApp.ActiveUIDocument);
        }

        private void ShowPrimaryAndSecondaryAssemblies(UIApplication uiApp)
        {
            WindowShowAssembliesLogic.ShowMainAndSecondaryAssembly_Task(uiApp.ActiveUIDocument);
        }

        private void IsolateSelectedAssemblies(UIApplication uiApp)
        {
            // Passed by ref, so the call may assign a different controller to
            // _elementViewController, and later unhide or Dispose calls then act on that one.
            WindowShowAssembliesLogic.IsolateSelectedAssemblies_Task(uiApp.ActiveUIDocument, ref _elementViewController);
        }

        private void UnhideAssemblies(UIApplication uiApp)
        {
            _elementViewController.UnhideHiddenElementsWithTask();
        }

        /// <summary>
        /// Hidden elements are restored before the flag is set, so closing the menu does not leave
        /// isolated assemblies hidden.
        /// </summary>
        public void Dispose()
        {
            _elementViewController.UnhideHiddenElementsWithTask();
            _disposed = true;
        }
    }
    
}
