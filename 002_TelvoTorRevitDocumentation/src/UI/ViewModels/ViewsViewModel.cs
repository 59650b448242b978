/*
 * Builds the menu of view tools: six TaskAction entries, each linking a handler to a localized
 * label, a tooltip and an icon. It works like the sheets menu. The create, update and delete
 * handlers start SmartViews commands with a callback that sets the views tool settings path, and
 * the configuration handler runs its own command through StartExecute. The static disposed flag is
 * shared by all instances: Dispose sets it, and a constructor clears it unless ignoreDispose is
 * passed.
 */
using Ac.Mui;
using System;
using System.Collections.Generic;
using Autodesk.Revit.UI;
using TelvoTor.Revit.Documentation.Core;
using TelvoTor.Revit.FramingDimensioning.Common.Executors;
using TelvoTor.Wpf.Controls.CustomControls.ToolTips;

namespace TelvoTor.Revit.Documentation.UI.ViewModels
{
    #region "ViewsViewModel"

    /// <summary>
    /// Menu view model for the views tools of SmartViews; the configuration runs through its own
    /// command and Core, as in the other panels.
    /// </summary>
    class ViewsViewModel : IMovableMenuViewMainVM, IDisposable
    {
        public void Dispose()
        {
            // Because the flag is static, disposing any instance makes Disposed true for all of
            // them.
            _disposed = true;
        }
        readonly FramingSettingsPathsInjector _framingSettingsPathsInjectorCLT;
        public string Title { get; set; }
        public static bool Disposed => _disposed;
        /// <summary>
        /// Initially true, so Disposed is true before any instance has been constructed without
        /// ignoreDispose.
        /// </summary>
        private static bool _disposed = true;

        public ViewsViewModel(FramingSettingsPathsInjector framingSettingsPathsInjectorCLT, bool ignoreDispose = false)
        {
            _framingSettingsPathsInjectorCLT = framingSettingsPathsInjectorCLT;
            // The localized caption loses its CR LF pairs, so a two-line resource text becomes a
            // single-line title.
            Title = Localization.GetString("cViewsMainView").Replace("\r\n", "");
            if (!ignoreDispose) _disposed = false;
        }

        /// <summary>
        /// An iterator: nothing is created until the caller enumerates, and each enumeration
        /// creates fresh actions and tooltips.
        /// </summary>
        IEnumerable<TaskAction> IMovableMenuViewMainVM.CreateTaskActions()
        {
            yield return new TaskAction(CreateSingleElementViews, Localization.GetString("CreateSingleElementViews"), "0",
                new CustomTooltip(Localization.GetString("CreateSingleElementViews"),
                Localization.GetString("CreateSingleElementViewsTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/Views/1._Create_Single_Element_Views32.png",
                "32");

            yield return new TaskAction(CreateMultiElementViews, Localization.GetString("CreateMultiElementViews"), "0",
                new CustomTooltip(Localization.GetString("CreateMultiElementViews"),
                Localization.GetString("CreateMultiElementViewsTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/Views/2._Create_Multi_Element_Views32.png",
                "32");

            // The configuration entry sits in the "0" set with the two create tools; update tools
            // carry "1" and the delete tool "2".
            yield return new TaskAction(ViewsConfiguration, Localization.GetString("ViewsConfiguration"), "0",
                new CustomTooltip(Localization.GetString("ViewsConfiguration"),
                Localization.GetString("ViewsConfigurationTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/Views/3._Views_Configuration32.png",
                "32");

            yield return new TaskAction(UpdateSingleElementViews, Localization.GetString("UpdateSingleElementViews"), "1",
                new CustomTooltip(Localization.GetString("UpdateSingleElementViews"),
                Localization.GetString("UpdateSingleElementViewsTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/Views/4._Update_Single_Element_Views32.png",
                "32");

            yield return new TaskAction(UpdateMultiElementViews, Localization.GetString("UpdateMultiElementViews"), "1",
                new CustomTooltip(Localization.GetString("UpdateMultiElementViews"),
                Localization.GetString("UpdateMultiElementViewsTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/Views/5._Update_Multi_Element_Views32.png",
                "32");

            // Only the delete entry uses a 16 icon, matching the "16" suffix of its file name.
            yield return new TaskAction(DeleteSingleElementViews, Localization.GetString("DeleteSingleElementViews"), "2",
                new CustomTooltip(Localization.GetString("DeleteSingleElementViews"),
                Localization.GetString("DeleteSingleElementViewsTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/Views/6._Delete_Single_Element_Views16.png",
                "16");
        }

        public void CreateSingleElementViews(UIApplication uiApp)
        {
            // The lambda is passed, not called, so SetSmartViewsToolSettingsPath runs only if and
            // when Start invokes it.
            var result = new Revit.SmartViews.Commands.cCreateSingleElementViews().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartViewsToolSettingsPath(), false);
        }
        public void CreateMultiElementViews(UIApplication uiApp)
        {
            var result = new Revit.SmartViews.Commands.cCreateMultiElementViews().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartViewsToolSettingsPath(), false);
        }
        public void ViewsConfiguration(UIApplication uiApp)
        {
            // Uses the Commands namespace reached from this one and StartExecute, with no
            // settings-path callback, unlike the other five handlers.
            new Commands.cViewsConfiguration().StartExecute(uiApp);
        }
        public void UpdateSingleElementViews(UIApplication uiApp)
        {
            var result = new Revit.SmartViews.Commands.cUpdateSingleElementViews().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartViewsToolSettingsPath(), false);
        }
        public void UpdateMultiElementViews(UIApplication uiApp)
        {
            var result = new Revit.SmartViews.Commands.cUpdateMultiElementViews().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartViewsToolSettingsPath(), false);
        }
        public void DeleteSingleElementViews(UIApplication uiApp)
        {
            // The delete entry runs the cDeleteViews command, whose name does not repeat
            // "SingleElement".
            var result = new Revit.SmartViews.Commands.cDeleteViews().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartViewsToolSettingsPath(), false);
        }
    }
    #endregion
}
