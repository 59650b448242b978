/*
 * Builds the numbering and tagging menu panel. CreateTaskActions yields eighteen TaskActions whose
 * third argument runs from "0" to "3", and each action's method creates one command and starts it.
 * SortMark commands get a callback that sets the SortMark settings path on the injector, and
 * SmartTags commands get one that sets the SmartViews path. The tag configuration command starts
 * without the injector. A static flag, shared by all instances, records whether the latest panel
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
    #region "NumberingAndTagsViewModel"

    /// <summary>
    /// Menu view model for numbering (SortMark) and tagging (SmartTags). The panel is refreshed
    /// when the document changes or another view becomes active.
    /// </summary>
    class NumberingAndTagsViewModel : IMovableMenuViewMainVM, IDisposable
    {
        /// <summary>
        /// Dispose sets only the static flag. No command or callback is released here, and the
        /// instance can still produce its actions.
        /// </summary>
        public void Dispose()
        {
            _disposed = true;
        }
        /// <summary>
        /// The injector is kept for the life of the panel and read inside every settings callback.
        /// A null injector passes the constructor and would throw only when a callback runs.
        /// </summary>
        readonly FramingSettingsPathsInjector _framingSettingsPathsInjectorCLT;
        public string Title { get; set; }
        public static bool Disposed => _disposed;
        /// <summary>
        /// This flag is static, so one flag serves every instance. It starts as true, each
        /// constructor without ignoreDispose sets it to false, and any Dispose sets it to true. For
        /// example, build A, build B, then dispose A: Disposed now reads true.
        /// </summary>
        private static bool _disposed = true;

        /// <summary>
        /// uiApp is neither stored nor used by the constructor. When ignoreDispose is true, the
        /// shared flag is left as it was, whether true or false.
        /// </summary>
        public NumberingAndTagsViewModel(UIApplication uiApp, FramingSettingsPathsInjector framingSettingsPathsInjectorCLT, bool ignoreDispose = false)
        {
            _framingSettingsPathsInjectorCLT = framingSettingsPathsInjectorCLT;
            // CR LF pairs are dropped so that a resource text split over two lines shows as one
            // title. The lines are joined without a space, and a lone LF stays.
            Title = Localization.GetString("cNumberingAndTagsMainView").Replace("\r\n", "");
            if (!ignoreDispose) _disposed = false;
        }

        /// <summary>
        /// This is an explicit interface implementation, reached only through
        /// IMovableMenuViewMainVM. It runs lazily: nothing is built until the caller enumerates,
        /// and each new enumeration creates new actions and tooltips and repeats every Localization
        /// lookup. The yield order is the order in which the caller receives the actions.
        /// </summary>
        IEnumerable<TaskAction> IMovableMenuViewMainVM.CreateTaskActions()
        {
            // Group "0" holds five SortMark numbering and marking actions. The tooltip title
            // reuses the button's text key, and its body uses the same key with a Tooltip suffix;
            // every action here follows this pattern. The last argument repeats the 32 or 16 at
            // the end of the icon file name.
            yield return new TaskAction(GridNumbering, Localization.GetString("GridNumbering"), "0",
                new CustomTooltip(Localization.GetString("GridNumbering"),
                Localization.GetString("GridNumberingTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/NumberingAndTags/1._Grid_Numbering32.png",
                "32");

            yield return new TaskAction(ElementNumbering, Localization.GetString("ElementNumbering"), "0",
                new CustomTooltip(Localization.GetString("ElementNumbering"),
                Localization.GetString("ElementNumberingTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/NumberingAndTags/2._Element_Numbering32.png",
                "32");

            yield return new TaskAction(BatchNumbering, Localization.GetString("BatchNumbering"), "0",
                new CustomTooltip(Localization.GetString("BatchNumbering"),
                Localization.GetString("BatchNumberingTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/NumberingAndTags/3._Batch_Numbering32.png",
                "32");

            yield return new TaskAction(ElementMarkOneByOne, Localization.GetString("ElementMarkOneByOne"), "0",
                new CustomTooltip(Localization.GetString("ElementMarkOneByOne"),
                Localization.GetString("ElementMarkOneByOneTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/NumberingAndTags/4._Element_Mark_One_By_One32.png",
                "32");

            // The action name and the command it starts, cClearPreviousSortingData, differ, so a
            // search by one name will not find the other. It is the only action of the first group
            // with a 16-size icon.
            yield return new TaskAction(ClearPreviousSortingDataFromElements, Localization.GetString("ClearPreviousSortingDataFromElements"), "0",
                new CustomTooltip(Localization.GetString("ClearPreviousSortingDataFromElements"),
                Localization.GetString("ClearPreviousSortingDataFromElementsTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/NumberingAndTags/5._Clear_Previous_Sorting_Data_From_Elements16.png",
                "16");

            // Group "1" holds five SortMark auto-fill actions, all with 16-size icons, and all of
            // them reach the SortMark settings path through their methods.
            yield return new TaskAction(AutoFillElevations, Localization.GetString("AutoFillElevations"), "1",
                new CustomTooltip(Localization.GetString("AutoFillElevations"),
                Localization.GetString("AutoFillElevationsTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/NumberingAndTags/6._Auto_Fill_Elevations16.png",
                "16");

            yield return new TaskAction(AutoFillCoordinates, Localization.GetString("AutoFillCoordinates"), "1",
                new CustomTooltip(Localization.GetString("AutoFillCoordinates"),
                Localization.GetString("AutoFillCoordinatesTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/NumberingAndTags/7._Auto_Fill_Coordinates16.png",
                "16");

            yield return new TaskAction(AutoFillDoorSwingDirection, Localization.GetString("AutoFillDoorSwingDirection"), "1",
                new CustomTooltip(Localization.GetString("AutoFillDoorSwingDirection"),
                Localization.GetString("AutoFillDoorSwingDirectionTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/NumberingAndTags/8._Auto_Fill_Door_Swing_Direction16.png",
                "16");

            yield return new TaskAction(AutoFillFlipMirrorOrientation, Localization.GetString("AutoFillFlipMirrorOrientation"), "1",
                new CustomTooltip(Localization.GetString("AutoFillFlipMirrorOrientation"),
                Localization.GetString("AutoFillFlipMirrorOrientationTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/NumberingAndTags/9._Auto_Fill_Flip_Mirror_Orientation16.png",
                "16");

            yield return new TaskAction(AutoFillOrientation, Localization.GetString("AutoFillOrientation"), "1",
                new CustomTooltip(Localization.GetString("AutoFillOrientation"),
                Localization.GetString("AutoFillOrientationTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/NumberingAndTags/10._Auto_Fill_Orientation16.png",
                "16");

            // Group "2" holds seven tag actions. Six of them start SmartTags commands, while
            // TagConfiguration starts a command from this add-in's own Commands namespace.
            yield return new TaskAction(TagElements, Localization.GetString("TagElements"), "2",
                new CustomTooltip(Localization.GetString("TagElements"),
                Localization.GetString("TagElementsTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/NumberingAndTags/11._Tag_Elements32.png",
                "32");

            yield return new TaskAction(TagConfiguration, Localization.GetString("TagConfiguration"), "2",
                new CustomTooltip(Localization.GetString("TagConfiguration"),
                Localization.GetString("TagConfigurationTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/NumberingAndTags/12._Tag_Configuration32.png",
                "32");

            yield return new TaskAction(ChangeUpdateTagsinView, Localization.GetString("ChangeUpdateTagsinView"), "2",
                new CustomTooltip(Localization.GetString("ChangeUpdateTagsinView"),
                Localization.GetString("ChangeUpdateTagsinViewTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/NumberingAndTags/13._Change_Update_Tagsin_View32.png",
                "32");

            yield return new TaskAction(DeleteTagsInView, Localization.GetString("DeleteTagsInView"), "2",
                new CustomTooltip(Localization.GetString("DeleteTagsInView"),
                Localization.GetString("DeleteTagsInViewTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/NumberingAndTags/14._Delete_Tags_In_View16.png",
                "16");

            yield return new TaskAction(TagSelectedElements, Localization.GetString("TagSelectedElements"), "2",
                new CustomTooltip(Localization.GetString("TagSelectedElements"),
                Localization.GetString("TagSelectedElementsTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/NumberingAndTags/15._Tag_Selected_Elements16.png",
                "16");

            yield return new TaskAction(UpdateSelectedTags, Localization.GetString("UpdateSelectedTags"), "2",
                new CustomTooltip(Localization.GetString("UpdateSelectedTags"),
                Localization.GetString("UpdateSelectedTagsTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/NumberingAndTags/16._Update_Selected_Tags16.png",
                "16");

            yield return new TaskAction(DeleteSelectedTags, Localization.GetString("DeleteSelectedTags"), "2",
                new CustomTooltip(Localization.GetString("DeleteSelectedTags"),
                Localization.GetString("DeleteSelectedTagsTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/NumberingAndTags/17._Delete_Selected_Tags16.png",
                "16");

            // Group "3" holds only this action, so it is the last one the caller receives.
            yield return new TaskAction(ActiveLinkedFilesSettings, Localization.GetString("ActiveLinkedFilesSettings"), "3",
                new CustomTooltip(Localization.GetString("ActiveLinkedFilesSettings"),
                Localization.GetString("ActiveLinkedFilesSettingsTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/NumberingAndTags/18._Active_Linked_Files_Settings16.png",
                "16");
        }

        /// <summary>
        /// Every SortMark method follows this form: a new command on each call, Start with the UI
        /// application, a callback that sets the SortMark settings path on the injector, and false.
        /// The lambda reads the field when it runs, not when it is created.
        /// </summary>
        public void GridNumbering(UIApplication uiApp)
        {
            var result = new Revit.SortMark.Commands.cGridNumbering().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSortMarkToolSettingsPath(), false);
        }
        public void ElementNumbering(UIApplication uiApp)
        {
            var result = new Revit.SortMark.Commands.cElementNumbering().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSortMarkToolSettingsPath(), false);
        }
        public void BatchNumbering(UIApplication uiApp)
        {
            var result = new Revit.SortMark.Commands.cBatchNumbering().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSortMarkToolSettingsPath(), false);
        }
        /// <summary>
        /// The action and the command class share the name ElementMarkOneByOne, apart from the c
        /// prefix; the same holds for most methods here.
        /// </summary>
        public void ElementMarkOneByOne(UIApplication uiApp)
        {
            var result = new Revit.SortMark.Commands.cElementMarkOneByOne().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSortMarkToolSettingsPath(), false);
        }
        public void ClearPreviousSortingDataFromElements(UIApplication uiApp)
        {
            var result = new Revit.SortMark.Commands.cClearPreviousSortingData().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSortMarkToolSettingsPath(), false);
        }
        /// <summary>
        /// The five auto-fill methods differ only in their command class. Each of them passes the
        /// same SortMark path callback and false.
        /// </summary>
        public void AutoFillElevations(UIApplication uiApp)
        {
            var result = new Revit.SortMark.Commands.cAutoFillElevations().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSortMarkToolSettingsPath(), false);
        }
        public void AutoFillCoordinates(UIApplication uiApp)
        {
            var result = new Revit.SortMark.Commands.cAutoFillCoordinates().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSortMarkToolSettingsPath(), false);
        }
        public void AutoFillDoorSwingDirection(UIApplication uiApp)
        {
            var result = new Revit.SortMark.Commands.cAutoFillDoorSwingDirection().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSortMarkToolSettingsPath(), false);
        }
        public void AutoFillFlipMirrorOrientation(UIApplication uiApp)
        {
            var result = new Revit.SortMark.Commands.cAutoFillFlipMirrorOrientation().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSortMarkToolSettingsPath(), false);
        }
        public void AutoFillOrientation(UIApplication uiApp)
        {
            var result = new Revit.SortMark.Commands.cAutoFillOrientation().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSortMarkToolSettingsPath(), false);
        }
        /// <summary>
        /// SmartTags commands get a callback that sets the SmartViews settings path rather than the
        /// SortMark one. The five other SmartTags methods below use the same callback.
        /// </summary>
        public void TagElements(UIApplication uiApp)
        {
            var result = new Revit.SmartTags.Commands.cTagElements().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartViewsToolSettingsPath(), false);
        }
        public void TagConfiguration(UIApplication uiApp)
        {
            // This command is started with StartExecute, with no callback and no flag. The
            // injector sets no settings path for it here, and no result is taken.
            new Commands.cTagsConfiguration().StartExecute(uiApp);
        }
        public void ChangeUpdateTagsinView(UIApplication uiApp)
        {
            // Like TagElements, this method starts a SmartTags command with the SmartViews path
            // callback. Only the command class differs from one tag method to the next.
            var result = new Revit.SmartTags.Commands.cChangeUpdateTagsInView().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartViewsToolSettingsPath(), false);
        }
        public void DeleteTagsInView(UIApplication uiApp)
        {
            var result = new Revit.SmartTags.Commands.cDeleteTagsInView().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartViewsToolSettingsPath(), false);
        }
        public void TagSelectedElements(UIApplication uiApp)
        {
            var result = new Revit.SmartTags.Commands.cTagSelectedElements().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartViewsToolSettingsPath(), false);
        }
        public void UpdateSelectedTags(UIApplication uiApp)
        {
            var result = new Revit.SmartTags.Commands.cUpdateSelectedTags().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartViewsToolSettingsPath(), false);
        }
        public void DeleteSelectedTags(UIApplication uiApp)
        {
            var result = new Revit.SmartTags.Commands.cDeleteSelectedTags().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartViewsToolSettingsPath(), false);
        }
        public void ActiveLinkedFilesSettings(UIApplication uiApp)
        {
            // Although it sits after the tag actions on the panel, this method starts a SortMark
            // command and uses the SortMark settings path, the same one as the numbering methods.
            var result = new Revit.SortMark.Commands.cActiveLinkedFilesSettings().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSortMarkToolSettingsPath(), false);
        }
    }
    #endregion
}
