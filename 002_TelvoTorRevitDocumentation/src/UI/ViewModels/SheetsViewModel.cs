/*
 * Builds the menu of sheet tools. CreateTaskActions yields five TaskAction entries, each pairing a
 * handler method with a localized label, a tooltip and an icon. It is an iterator, so the entries
 * are built anew on each enumeration. Four handlers construct a SmartViews command and call Start
 * with a callback from the injector that sets the sheets tool settings path. The configuration
 * handler runs a different command through StartExecute. The disposed flag is static, so every
 * instance reads and writes one value: construction clears it unless ignoreDispose is set, and
 * Dispose sets it.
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
    #region "SheetsViewModel"

    /// <summary>
    /// Menu view model for the sheet tools of SmartViews.
    /// </summary>
    class SheetsViewModel : IMovableMenuViewMainVM, IDisposable
    {
        public FramingDimensioning.Plugin.Starts.OpenAsyncCollapsableSubView MyOpenAsyncView { get; set; }
        public void Dispose()
        {
            // Sets the shared static flag, so Disposed turns true for every instance, not only
            // this one.
            _disposed = true;
        }
        readonly FramingSettingsPathsInjector _framingSettingsPathsInjectorCLT;
        public string Title { get; set; }
        public static bool Disposed => _disposed;
        /// <summary>
        /// Starts true, so Disposed reports true until a constructor runs without ignoreDispose.
        /// </summary>
        private static bool _disposed = true;

        public SheetsViewModel(FramingSettingsPathsInjector framingSettingsPathsInjectorCLT, bool ignoreDispose = false)
        {
            _framingSettingsPathsInjectorCLT = framingSettingsPathsInjectorCLT;
            // Removes CR LF pairs from the localized text so the title stays on one line; "A\r\nB"
            // becomes "AB" with no space.
            Title = Localization.GetString("cSheetsMainView").Replace("\r\n", "");
            // With ignoreDispose true the shared flag is left as it was, so building a second
            // instance does not mark the menu as live.
            if (!ignoreDispose) _disposed = false;
        }

        IEnumerable<TaskAction> IMovableMenuViewMainVM.CreateTaskActions()
        {
            // The last argument repeats the size in the icon's file name ("16" here, "32" for the
            // larger icons).
            yield return new TaskAction(CreateSharedParameters, Localization.GetString("CreateSharedParameters"), "0",
                new CustomTooltip(Localization.GetString("CreateSharedParameters"),
                Localization.GetString("CreateSharedParametersTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/Sheets/1._Create_Shared_Parameters16.png",
                "16");

            yield return new TaskAction(ManageSheets, Localization.GetString("ManageSheets"), "0",
                new CustomTooltip(Localization.GetString("ManageSheets"),
                Localization.GetString("ManageSheetsTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/Sheets/2._Manage_Sheets32.png",
                "32");

            yield return new TaskAction(ManageViewports, Localization.GetString("ManageViewports"), "0",
                new CustomTooltip(Localization.GetString("ManageViewports"),
                Localization.GetString("ManageViewportsTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/Sheets/3._Manage_Viewports32.png",
                "32");

            // The two distribute entries carry "1" in the third argument where the first three
            // carry "0".
            yield return new TaskAction(DistributeViewsOnSheet, Localization.GetString("DistributeViewsOnSheet"), "1",
                new CustomTooltip(Localization.GetString("DistributeViewsOnSheet"),
                Localization.GetString("DistributeViewsOnSheetTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/Sheets/4._Distribute_Views_On_Sheet32.png",
                "32");

            yield return new TaskAction(DistributeViewsOnSheetConfiguration, Localization.GetString("DistributeViewsOnSheetConfiguration"), "1",
                new CustomTooltip(Localization.GetString("DistributeViewsOnSheetConfiguration"),
                Localization.GetString("DistributeViewsOnSheetConfigurationTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/Sheets/5._Distribute_Views_On_Sheet_Configuration16.png",
                "16");
        }

        public void CreateSharedParameters(UIApplication uiApp)
        {
            // The settings path is handed over as a delegate, so it is not set here; Start
            // receives it and decides when to call it.
            var result = new Revit.SmartViews.Commands.cCreateSharedParameters().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartSheetsToolSettingsPath(), false);
        }
        public void ManageSheets(UIApplication uiApp)
        {
            var result = new Revit.SmartViews.Commands.cManageSheets().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartSheetsToolSettingsPath(), false);
        }
        public void ManageViewports(UIApplication uiApp)
        {
            var result = new Revit.SmartViews.Commands.cManageViewports().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartSheetsToolSettingsPath(), false);
        }
        public void DistributeViewsOnSheet(UIApplication uiApp)
        {
            var result = new Revit.SmartViews.Commands.cDistributeViewsOnSheet().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartSheetsToolSettingsPath(), false);
        }
        /// <summary>
        /// Unlike the other handlers, this uses the Commands namespace reached from this one and
        /// StartExecute, with no settings-path callback.
        /// </summary>
        public void DistributeViewsOnSheetConfiguration(UIApplication uiApp)
        {
            // The command object is created per call and not kept.
            new Commands.cDistributeViewsOnSheetConfiguration().StartExecute(uiApp);
        }
    }
    #endregion
}
