/*
 * Supplies the quick-dimensioning actions for a movable panel and runs each one through a
 * SmartDimensions command. CreateTaskActions pairs every handler with a localized label, a
 * tooltip, a group value and an icon. Each handler follows one pattern: it sets the SmartSheets
 * settings path through the injector, builds the command with CheckForLicence set to false, and
 * starts it with the uiApp it was given. Unlike PredefinedDimensionsViewModel, no handler here
 * clears the app-domain setting or initializes SmartDimensions first, and no executor is kept. A
 * static Disposed flag, shared by all instances, records whether a panel built without
 * ignoreDispose is still open.
 */
using System;
using System.Collections.Generic;
using Ac.Mui;
using Localization = Ac.Mui.Localization;
using TelvoTor.Common.Excecutors.Implementations;
using TelvoTor.Revit.Documentation.Commands;
using TelvoTor.Revit.Documentation.Core;
using TelvoTor.Revit.FramingDimensioning.Common.Executors;
using TelvoTor.Revit.FramingDimensioning.Plugin.Providers;
using TelvoTor.Revit.FramingDimensioning.Plugin.Starts;
using TelvoTor.Utilities.AppDomainUtils;
using TelvoTor.Wpf.Controls.CustomControls.ToolTips;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using TelvoTor.Revit.SmartViews.Commands;
using TelvoTor.Revit.SmartViews.Commands.CommandWrappers;
using TelvoTor.Revit.SmartViews.Implementations;
using TelvoTor.Revit.SmartViews.Starts;
using TelvoTor.Wpf.Controls.CustomControls.BannerMessage.ImageAndMessageBoth;
using TelvoTor.Revit.SmartViews.Interfaces;
using TelvoTor.Revit.SmartViews;
using TelvoTor.Wpf.Controls.CustomControls.MessageBox;
using System.Windows;
using TelvoTor.Revit.Extentions.Extensions;
using TelvoTor.Revit.SmartViews.Enums;

namespace TelvoTor.Revit.Documentation.UI.ViewModels
{
    class QuickDimensionsViewModel : IMovableMenuViewMainVM, IDisposable
    {
        /// <summary>
        /// Readonly and set only in the constructor; every handler calls
        /// SetSmartSheetsToolSettingsPath on it before building its command.
        /// </summary>
        private readonly FramingSettingsPathsInjector _framingSettingsPathsInjectorCLT;

        public OpenAsyncCollapsableSubView MyOpenAsyncView { get; set; }
        public string Title { get; set; }

        /// <summary>
        /// The flag is static and shared across all instances. A new instance without
        /// ignoreDispose sets it to false, and Dispose on any instance sets it to true.
        /// </summary>
        private static bool _disposed = true;
        /// <summary>
        /// Reads the static flag, so it reports for the class rather than for this instance.
        /// </summary>
        public static bool Disposed => _disposed;
        public void Dispose()
        {
            _disposed = true;
        }

        /// <summary>
        /// Takes no UIApplication, because each handler receives one when it runs and nothing here
        /// needs it at construction.
        /// </summary>
        public QuickDimensionsViewModel(FramingSettingsPathsInjector framingSettingsPathsInjectorCLT, bool ignoreDispose = false)
        {
            _framingSettingsPathsInjectorCLT = framingSettingsPathsInjectorCLT;
            // Removing "\r\n" joins a two-line resource string into one line, so "A\r\nB" becomes
            // "AB" with no space added.
            Title = Localization.GetString("cQuickDimensionsMainView").Replace("\r\n", "");
            if (!ignoreDispose) _disposed = false;
        }

        /// <summary>
        /// Iterator, so nine TaskAction objects are built and localized anew on each enumeration.
        /// The third argument splits them into three sets of three, "0", "1" and "2", in the order
        /// they are yielded. The last argument matches the size number at the end of each icon file
        /// name.
        /// </summary>
        IEnumerable<TaskAction> IMovableMenuViewMainVM.CreateTaskActions()
        {
            yield return new TaskAction(InsertDimensions, Localization.GetString("InsertDimensions"), "0", new CustomTooltip(Localization.GetString("InsertDimensions"), Localization.GetString("InsertDimensionsTooltip")), @"pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/QuickDimensions/1._Insert_Dimensions32.png", "32");

            yield return new TaskAction(QuickDimensioningConfiguration, Localization.GetString("QuickDimensioningConfiguration"), "0", new CustomTooltip(Localization.GetString("QuickDimensioningConfiguration"), Localization.GetString("QuickDimensioningConfigurationTooltip")), @"pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/QuickDimensions/2._Insert_Dimensioning_Configuration32.png", "32");

            yield return new TaskAction(DimensionLevels, Localization.GetString("DimensionLevels"), "0", new CustomTooltip(Localization.GetString("DimensionLevels"), Localization.GetString("DimensionLevelsTooltip")), @"pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/QuickDimensions/3._Dimension_Levels16.png", "16");


            yield return new TaskAction(PreselectedWallDimensioning, Localization.GetString("PreselectedWallDimensioning"), "1", new CustomTooltip(Localization.GetString("PreselectedWallDimensioning"), Localization.GetString("PreselectedWallDimensioningTooltip")), @"pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/QuickDimensions/4._Preselected_Wall_Dimensioning32.png", "32");

            yield return new TaskAction(WallDimensionConfiguration, Localization.GetString("WallDimensionConfiguration"), "1", new CustomTooltip(Localization.GetString("WallDimensionConfiguration"), Localization.GetString("WallDimensionConfigurationTooltip")), @"pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/QuickDimensions/5._Wall_Dimension_Configuration32.png", "32");
            yield return new TaskAction(AutoSelectWallsUsingConfigurationParameters, Localization.GetString("AutoSelectWallsUsingConfigurationParameters"), "1", new CustomTooltip(Localization.GetString("AutoSelectWallsUsingConfigurationParameters"), Localization.GetString("AutoSelectWallsUsingConfigurationParametersTooltip")), @"pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/QuickDimensions/6._Auto_Select_Walls_Using_Configuration_Parameters16.png", "16");


            yield return new TaskAction(JoinDimensions, Localization.GetString("JoinDimensions"), "2", new CustomTooltip(Localization.GetString("JoinDimensions"), Localization.GetString("JoinDimensionsTooltip")), @"pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/QuickDimensions/7._Join_Dimensions32.png", "32");
            yield return new TaskAction(ChangeDimensionOffsetFromWall, Localization.GetString("ChangeDimensionOffsetFromWall"), "2", new CustomTooltip(Localization.GetString("ChangeDimensionOffsetFromWall"), Localization.GetString("ChangeDimensionOffsetFromWallTooltip")), @"pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/QuickDimensions/8._Change_Dimension_Offset_From_Wall16.png", "16");
            yield return new TaskAction(ChangeDimensionOffsetFromDimension, Localization.GetString("ChangeDimensionOffsetFromDimension"), "2", new CustomTooltip(Localization.GetString("ChangeDimensionOffsetFromDimension"), Localization.GetString("ChangeDimensionOffsetFromDimensionTooltip")), @"pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/QuickDimensions/9._Change_Dimension_Offset_From_Dimension16.png", "16");
        }

        public void InsertDimensions(UIApplication uiApp)
        {
            // The settings path is set before the command is constructed, and each handler below
            // repeats this same call as its first step.
            _framingSettingsPathsInjectorCLT.SetSmartSheetsToolSettingsPath();
            // CheckForLicence is set through the object initializer, so it is already false when
            // Start runs; every command in this class is started that way.
            SmartDimensions.Commands.InsertDimension levelsCommand = new SmartDimensions.Commands.InsertDimension() { CheckForLicence = false };

            Result result = levelsCommand.Start(uiApp);
        }

        public void QuickDimensioningConfiguration(UIApplication uiApp)
        {
            _framingSettingsPathsInjectorCLT.SetSmartSheetsToolSettingsPath();
            // Despite the local's name, this builds the SmartDimensions class from the
            // SmartDimensions.Commands namespace, not a levels command.
            SmartDimensions.Commands.SmartDimensions levelsCommand = new SmartDimensions.Commands.SmartDimensions() { CheckForLicence = false };

            Result result = levelsCommand.Start(uiApp);
        }

        public void DimensionLevels(UIApplication uiApp)
        {
            _framingSettingsPathsInjectorCLT.SetSmartSheetsToolSettingsPath();
            SmartDimensions.Commands.DimensionLevels levelsCommand = new SmartDimensions.Commands.DimensionLevels() { CheckForLicence = false };

            // Start receives the uiApp passed in by the action; the handler returns void, so the
            // Result is not handed back to the caller.
            Result result = levelsCommand.Start(uiApp);
        }
        /// <summary>
        /// This and the two wall handlers after it use the same injector call and licence flag as
        /// the others; they differ only in the command class they build.
        /// </summary>
        public void PreselectedWallDimensioning(UIApplication uiApp)
        {
            _framingSettingsPathsInjectorCLT.SetSmartSheetsToolSettingsPath();
            SmartDimensions.Commands.PreselectedWallsDimensioning preselectedWallsDimensioning = new SmartDimensions.Commands.PreselectedWallsDimensioning() { CheckForLicence = false };

            Result result = preselectedWallsDimensioning.Start(uiApp);
        }

        public void WallDimensionConfiguration(UIApplication uiApp)
        {
            _framingSettingsPathsInjectorCLT.SetSmartSheetsToolSettingsPath();
            SmartDimensions.Commands.CommandPreselectedWallsDimensioningConfiguration preselectedWallsDimensioningConfiguration = new SmartDimensions.Commands.CommandPreselectedWallsDimensioningConfiguration() { CheckForLicence = false };

            Result result = preselectedWallsDimensioningConfiguration.Start(uiApp);
        }
        public void AutoSelectWallsUsingConfigurationParameters(UIApplication uiApp)
        {
            _framingSettingsPathsInjectorCLT.SetSmartSheetsToolSettingsPath();
            // The AutoSelectWallsUsingConfigurationParameters action starts
            // CommandSameOrientationDimensioning, so searching for the action name alone will not
            // find the command it runs.
            SmartDimensions.Commands.CommandSameOrientationDimensioning levelsCommand = new SmartDimensions.Commands.CommandSameOrientationDimensioning() { CheckForLicence = false };

            Result result = levelsCommand.Start(uiApp);
        }

        /// <summary>
        /// First handler of the third group, "2", which it shares with the two offset handlers
        /// below.
        /// </summary>
        public void JoinDimensions(UIApplication uiApp)
        {
            _framingSettingsPathsInjectorCLT.SetSmartSheetsToolSettingsPath();
            SmartDimensions.Commands.CommandJoinDimensions levelsCommand = new SmartDimensions.Commands.CommandJoinDimensions() { CheckForLicence = false };

            Result result = levelsCommand.Start(uiApp);
        }

        public void ChangeDimensionOffsetFromWall(UIApplication uiApp)
        {
            _framingSettingsPathsInjectorCLT.SetSmartSheetsToolSettingsPath();
            // The wall-offset action starts CommandChangeDimensionOffset, while the
            // dimension-offset action below uses the separately named
            // ChangeDimensionOffsetFromDimension class.
            SmartDimensions.Commands.CommandChangeDimensionOffset levelsCommand = new SmartDimensions.Commands.CommandChangeDimensionOffset() { CheckForLicence = false };

            Result result = levelsCommand.Start(uiApp);
        }


        public void ChangeDimensionOffsetFromDimension(UIApplication uiApp)
        {
            _framingSettingsPathsInjectorCLT.SetSmartSheetsToolSettingsPath();
            // Like every handler here, it returns void, so the Result of Start is not passed back
            // to the action that called it.
            SmartDimensions.Commands.ChangeDimensionOffsetFromDimension levelsCommand = new SmartDimensions.Commands.ChangeDimensionOffsetFromDimension() { CheckForLicence = false };

            Result result = levelsCommand.Start(uiApp);
        }
    }
}
