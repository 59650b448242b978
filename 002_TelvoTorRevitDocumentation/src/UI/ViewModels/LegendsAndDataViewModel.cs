/*
 * Builds the menu panel for the data and legend tools. CreateTaskActions yields one TaskAction per
 * button, each tied to a method of this class, and each method starts one command. The four
 * Excel2R commands get a callback that sets the SmartSheets settings path on the injector passed
 * to the constructor. The legend commands go through partial methods whose bodies are in the other
 * part of this class. A static flag, shared by every instance, records whether the latest panel
 * was disposed.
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
    #region "LegendsAndDataViewModel"

    /// <summary>
    /// Menu view model for the data tools (the Excel import) and the dynamic legends (013).
    /// </summary>
    partial class LegendsAndDataViewModel : IMovableMenuViewMainVM, IDisposable
    {
        /// <summary>
        /// Dispose only flips the shared static flag. Nothing is released, and the instance can
        /// still yield its actions.
        /// </summary>
        public void Dispose()
        {
            _disposed = true;
        }
        readonly FramingSettingsPathsInjector _framingSettingsPathsInjectorCLT;
        public string Title { get; set; }
        public static bool Disposed => _disposed;
        /// <summary>
        /// The flag starts as true, so Disposed reads true until an instance is built without
        /// ignoreDispose. Because it is static, disposing any instance sets it for all of them, and
        /// a later constructor clears it again.
        /// </summary>
        private static bool _disposed = true;

        /// <summary>
        /// uiApp is not stored or used here. When ignoreDispose is true, the shared flag keeps
        /// whatever value it had.
        /// </summary>
        public LegendsAndDataViewModel(UIApplication uiApp, FramingSettingsPathsInjector framingSettingsPathsInjectorCLT, bool ignoreDispose = false)
        {
            _framingSettingsPathsInjectorCLT = framingSettingsPathsInjectorCLT;
            // Removing CR LF pairs turns a two-line resource text into one title line. The lines
            // are joined with no space between them, and a bare LF is left as it is.
            Title = Localization.GetString("cLegendsAndDataMainView").Replace("\r\n", "");
            if (!ignoreDispose) _disposed = false;
        }

        /// <summary>
        /// This is an explicit interface member, so it is reached only through
        /// IMovableMenuViewMainVM. As an iterator, it builds new TaskAction and CustomTooltip
        /// objects and repeats every text lookup on each enumeration. The third argument is "0" for
        /// the two Excel actions, "1" for the tooltip pair and "2" for the four legend actions. The
        /// last argument repeats the 32 or 16 at the end of the icon file name.
        /// </summary>
        IEnumerable<TaskAction> IMovableMenuViewMainVM.CreateTaskActions()
        {
            yield return new TaskAction(ImportDataFromExcel, Localization.GetString("ImportDataFromExcel"), "0",
                new CustomTooltip(Localization.GetString("ImportDataFromExcel"),
                Localization.GetString("ImportDataFromExcelTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/LegendsAndData/1._Import_Data_From_Excel32.png",
                "32");

            yield return new TaskAction(ManageTables, Localization.GetString("ManageTables"), "0",
                new CustomTooltip(Localization.GetString("ManageTables"),
                Localization.GetString("ManageTablesTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/LegendsAndData/2._Manage_Tables32.png",
                "32");

            yield return new TaskAction(TooltipOn, Localization.GetString("TooltipOn"), "1",
                new CustomTooltip(Localization.GetString("TooltipOn"),
                Localization.GetString("TooltipOnTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/LegendsAndData/3._Tooltip_On16.png",
                "16");

            yield return new TaskAction(TooltipOff, Localization.GetString("TooltipOff"), "1",
                new CustomTooltip(Localization.GetString("TooltipOff"),
                Localization.GetString("TooltipOffTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/LegendsAndData/4._Tooltip_Off16.png",
                "16");

            yield return new TaskAction(LoadSampleAnnotations, Localization.GetString("LoadSampleAnnotations"), "2",
                new CustomTooltip(Localization.GetString("LoadSampleAnnotations"),
                Localization.GetString("LoadSampleAnnotationsTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/LegendsAndData/5._Load_Sample_Annotations16.png",
                "16");

            yield return new TaskAction(CreateEditLegend, Localization.GetString("CreateEditLegend"), "2",
                new CustomTooltip(Localization.GetString("CreateEditLegend"),
                Localization.GetString("CreateEditLegendTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/LegendsAndData/6._Create_Edit_Legend32.png",
                "32");

            yield return new TaskAction(CreateEditLegendWithPreselectedTypes, Localization.GetString("CreateEditLegendWithPreselectedTypes"), "2",
                new CustomTooltip(Localization.GetString("CreateEditLegendWithPreselectedTypes"),
                Localization.GetString("CreateEditLegendWithPreselectedTypesTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/LegendsAndData/7._Create_Edit_Legend_With_Preselected_Types32.png",
                "32");

            yield return new TaskAction(UpdateAllLegends, Localization.GetString("UpdateAllLegends"), "2",
                new CustomTooltip(Localization.GetString("UpdateAllLegends"),
                Localization.GetString("UpdateAllLegendsTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/LegendsAndData/8._Update_All_Legends32.png",
                "32");
        }

        /// <summary>
        /// The four Excel2R methods share one form: a new command object on each call, Start with
        /// the UI application, a callback that sets the SmartSheets settings path, and false. The
        /// lambda reads the field when it runs, so it uses the injector held by this instance.
        /// </summary>
        public void ImportDataFromExcel(UIApplication uiApp)
        {
            var result = new Revit.Excel2R.Commands.cImportExcelData().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartSheetsToolSettingsPath(), false);
        }
        public void ManageTables(UIApplication uiApp)
        {
            var result = new Revit.Excel2R.Commands.cManageTables().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartSheetsToolSettingsPath(), false);
        }
        public void TooltipOn(UIApplication uiApp)
        {
            var result = new Revit.Excel2R.Commands.cTooltipOn().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartSheetsToolSettingsPath(), false);
        }
        public void TooltipOff(UIApplication uiApp)
        {
            var result = new Revit.Excel2R.Commands.cTooltipOff().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartSheetsToolSettingsPath(), false);
        }

        // The legend actions hand over to the Dynamic Legend add-in (013), whose commands run
        // without their own licence check, as the hub's check is in force
        // (LegendsAndDataViewModel.Legends.cs).
        public void LoadSampleAnnotations(UIApplication uiApp) => StartLoadSampleAnnotations(uiApp);
        /// <summary>
        /// These calls go to partial methods. If no part of the class gave them a body, the
        /// compiler would remove the calls and the buttons would do nothing.
        /// </summary>
        public void CreateEditLegend(UIApplication uiApp) => StartCreateEditLegend(uiApp);
        public void CreateEditLegendWithPreselectedTypes(UIApplication uiApp) => StartCreateEditLegendWithPreselectedTypes(uiApp);
        public void UpdateAllLegends(UIApplication uiApp) => StartUpdateAllLegends(uiApp);

        /// <summary>
        /// Partial methods declared without an access modifier are private and return void, so no
        /// result can come back through them.
        /// </summary>
        partial void StartLoadSampleAnnotations(UIApplication uiApp);
        partial void StartCreateEditLegend(UIApplication uiApp);
        partial void StartCreateEditLegendWithPreselectedTypes(UIApplication uiApp);
        partial void StartUpdateAllLegends(UIApplication uiApp);
    }
    #endregion
}
