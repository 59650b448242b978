/*
 * Builds the list of dimensioning actions for a movable panel and sends each one to a dimensioning
 * command or view model in the Revit session. CreateTaskActions pairs every handler with a
 * localized label, a tooltip, a group value and an icon, and the handlers run when an action is
 * picked. Almost every handler repeats the same setup: it clears an app-domain setting, sets the
 * tool's settings path through the injector, fetches the common tool folder and initializes
 * SmartDimensions with it. Only after that does it read the configuration path and start the
 * command. A static Disposed flag is shared by all instances and records whether a panel built
 * without ignoreDispose is still open.
 */
using System;
using System.Collections.Generic;
using Ac.Mui;
using Autodesk.Revit.UI;
using TelvoTor.Common.Excecutors.Implementations;
using TelvoTor.Revit.Documentation.Commands;
using TelvoTor.Revit.Documentation.Core;
using TelvoTor.Revit.FramingDimensioning.Common.Executors;
using TelvoTor.Revit.FramingDimensioning.Plugin.Providers;
using TelvoTor.Revit.FramingDimensioning.Plugin.Starts;
using TelvoTor.Revit.FramingExtensions4D.Classes.Utils;
using TelvoTor.Revit.SmartViews.Starts;
using TelvoTor.Utilities.AppDomainUtils;
using TelvoTor.Wpf.Controls.CustomControls.ToolTips;

namespace TelvoTor.Revit.Documentation.UI.ViewModels
{
    public class PredefinedDimensionsViewModel : IMovableMenuViewMainVM, IDisposable
    {
        /// <summary>
        /// Held for the life of the view model; every handler except DimensionElementsConfiguration
        /// calls SetSmartDimensionsToolSettingsPath on it before initializing SmartDimensions.
        /// </summary>
        private FramingSettingsPathsInjector _framingSettingsPathsInjectorCLT;
        /// <summary>
        /// Set in the constructor and overwritten by most handlers just before they build a
        /// command, so a command gets the path read after that handler's initialization rather than
        /// the one from construction time.
        /// </summary>
        private string _smartDimensionsConfigurationPath; 
        /// <summary>
        /// Created once in the constructor and shared by DimensionElementsConfiguration and
        /// ModifyDimensions, the only two handlers that use an executor.
        /// </summary>
        private ActionExecutor _actionExecutor;
        public string Title { get; set; }

        /// <summary>
        /// The flag is static, so every instance shares it. Creating an instance without
        /// ignoreDispose sets it to false, and disposing any instance sets it to true for all of them.
        /// </summary>
        private static bool _disposed = true;
        /// <summary>
        /// Reads the static flag, so it answers for the class as a whole rather than for any single
        /// instance.
        /// </summary>
        public static bool Disposed => _disposed;
        public void Dispose()
        {
            _disposed = true;
        }

        /// <summary>
        /// Passing ignoreDispose as true (the one-shots) leaves Disposed as it was, so an open
        /// panel stays open to its toggle.
        /// </summary>
        public PredefinedDimensionsViewModel( UIApplication uiApp, FramingSettingsPathsInjector framingSettingsPathsInjectorCLT, bool ignoreDispose = false)
        {
            _framingSettingsPathsInjectorCLT = framingSettingsPathsInjectorCLT;

            // Removing "\r\n" joins a title split over two lines in the resources into one, so
            // "A\r\nB" becomes "AB" with no space added.
            Title = Localization.GetString("cPredefinedDimensionsMainView").Replace("\r\n", "");
            if (!ignoreDispose) _disposed = false;
            // The executor is bound to the UIApplication passed here, while each handler also
            // receives its own uiApp argument when it runs.
            _actionExecutor = new ActionExecutor(            
                uiApp
            );

            // Initial value only: each handler that passes this field to a command first assigns
            // it again, after its initialization has run.
            _smartDimensionsConfigurationPath = SmartViewsGenerate.GetSmartDimensionsAppSettingsPath(false);
        }

        /// <summary>
        /// Explicit interface implementation written as an iterator, so the ten TaskAction objects
        /// are built and localized anew on each enumeration. The third argument splits them into
        /// two sets: "0" for the first eight and "1" for the last two. The last argument repeats
        /// the size number at the end of each icon file name, "32" or "16". Each handler is passed
        /// as a method group that takes a UIApplication.
        /// </summary>
        IEnumerable<TaskAction> IMovableMenuViewMainVM.CreateTaskActions()
        {            
            yield return new TaskAction(DimensionElementsInView, Localization.GetString("DimensionElementsInView"), "0", new CustomTooltip(Localization.GetString("DimensionElementsInView"),Localization.GetString("DimensionElementsInViewTooltip")), @"pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/PredefinedDimensions/1._Dimension_Elements_in_View32.png","32");
            yield return new TaskAction(DimensionElementsConfiguration, Localization.GetString("DimensionElementsConfiguration"), "0", new CustomTooltip(Localization.GetString("DimensionElementsConfiguration"),Localization.GetString("DimensionElementsConfigurationTooltip")), @"pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/PredefinedDimensions/2._Dimension_Elements_Configuration32.png","32");
            yield return new TaskAction(UpdateDimensionsInView, Localization.GetString("UpdateDimensionsInView"), "0", new CustomTooltip(Localization.GetString("UpdateDimensionsInView"),Localization.GetString("UpdateDimensionsInViewTooltip")), @"pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/PredefinedDimensions/3._Update_Dimensions_In_View16.png","16");
            yield return new TaskAction(DeleteDimensionsInView, Localization.GetString("DeleteDimensionsInView"), "0", new CustomTooltip(Localization.GetString("DeleteDimensionsInView"),Localization.GetString("DeleteDimensionsInViewTooltip")), @"pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/PredefinedDimensions/4._Delete_Dimensions_in_View16.png","16");

            yield return new TaskAction(ModifyDimensions, Localization.GetString("ModifyDimensions"), "0", new CustomTooltip(Localization.GetString("ModifyDimensions"),Localization.GetString("ModifyDimensionsTooltip")), @"pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/PredefinedDimensions/5._Modify_Dimensions16.png","16");

            yield return new TaskAction(DimensionSelectedElements, Localization.GetString("DimensionSelectedElements"), "0", new CustomTooltip(Localization.GetString("DimensionSelectedElements"),Localization.GetString("DimensionSelectedElementsTooltip")), @"pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/PredefinedDimensions/6._Dimension_Selected_Elements32.png","32");

            yield return new TaskAction(UpdateDimensions, Localization.GetString("UpdateDimensions"), "0", new CustomTooltip(Localization.GetString("UpdateDimensions"),Localization.GetString("UpdateDimensionsTooltip")), @"pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/PredefinedDimensions/7._Update_Dimensions16.png","16");
            yield return new TaskAction(DeleteDimensions, Localization.GetString("DeleteDimensions"), "0", new CustomTooltip(Localization.GetString("DeleteDimensions"),Localization.GetString("DeleteDimensionsTooltip")), @"pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/PredefinedDimensions/8._Delete_Dimensions16.png","16");

            yield return new TaskAction(DimensionElement, Localization.GetString("DimensionElement"), "1", new CustomTooltip(Localization.GetString("DimensionElement"),Localization.GetString("DimensionElementTooltip")), @"pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/PredefinedDimensions/9._Dimension_Elements32.png","32");
            yield return new TaskAction(DimensionsConfiguration, Localization.GetString("DimensionsConfiguration"), "1", new CustomTooltip(Localization.GetString("DimensionsConfiguration"),Localization.GetString("DimensionsConfigurationTooltip")), @"pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/PredefinedDimensions/10._Dimension_Configuration16.png","16");
        }

        /// <summary>
        /// Sets up SmartDimensions like the other handlers. Instead of reading the configuration
        /// path now, it gives the async view model a function that returns the no-units path when
        /// called.
        /// </summary>
        public void DimensionElementsInView(UIApplication uiApp)
        {
            // Each handler overwrites this app-domain setting first, so a value left there by an
            // earlier action is not carried into this one.
            ConfigAppDomain.SetValue("ApplicationData_SubProductE28CLT", "");
            // The settings path is set on the injector before the common tool folder is read and
            // passed to InitSmartDimensions; every handler below except
            // DimensionElementsConfiguration repeats this sequence in the same order.
            _framingSettingsPathsInjectorCLT.SetSmartDimensionsToolSettingsPath();
            var pathToCommonToolFolder = ConfigurationRepositoryPathUtils.GetPathToCommonToolFolder();

            SmartDimensionsCompositeRoot
                .InitSmartDimensions(uiApp, pathToCommonToolFolder);
            // The method group becomes a Func<string>; nothing is called here, so the path is read
            // whenever the view model invokes it.
            Func<string> getPathNoUnits = SmartViewsGenerate.GetSmartDimensionsAppSettingsPathNoUnits;

            new SmartDimensionsAsyncMainViewVM( getPathNoUnits )
                .DimensionElementsInView(uiApp);
        }

        /// <summary>
        /// The only handler that skips the settings-path injection and SmartDimensions
        /// initialization; after clearing the app-domain setting it starts the configuration
        /// command with the shared executor.
        /// </summary>
        public void DimensionElementsConfiguration( UIApplication uiApp)
        {
            ConfigAppDomain.SetValue("ApplicationData_SubProductE28CLT", "");

            new cDimensionElementsConfiguration()
                .StartExecute(uiApp, _actionExecutor);
        }

        
        public void UpdateDimensionsInView(UIApplication uiApp)
        {
            ConfigAppDomain.SetValue("ApplicationData_SubProductE28CLT", "");
            _framingSettingsPathsInjectorCLT.SetSmartDimensionsToolSettingsPath();

            var pathToCommonToolFolder = ConfigurationRepositoryPathUtils.GetPathToCommonToolFolder();
            SmartDimensionsCompositeRoot
                .InitSmartDimensions(uiApp, pathToCommonToolFolder);

            // Re-read after InitSmartDimensions and stored back in the field before the command is
            // constructed with it; the argument false is the same one the constructor passes.
            _smartDimensionsConfigurationPath = SmartViewsGenerate.GetSmartDimensionsAppSettingsPath(false);
            var command = new SmartDimensions.Commands.UpdateDimensionsInView( _smartDimensionsConfigurationPath );
            command.Start(uiApp);
        }

        public void DeleteDimensionsInView(UIApplication uiApp)
        {
            ConfigAppDomain.SetValue("ApplicationData_SubProductE28CLT", "");
            _framingSettingsPathsInjectorCLT.SetSmartDimensionsToolSettingsPath();
            var pathToCommonToolFolder = ConfigurationRepositoryPathUtils.GetPathToCommonToolFolder();

            SmartDimensionsCompositeRoot
                .InitSmartDimensions(uiApp, pathToCommonToolFolder);

            _smartDimensionsConfigurationPath = SmartViewsGenerate.GetSmartDimensionsAppSettingsPath(false);
            // Same path refresh as UpdateDimensionsInView: the command takes the path when it is
            // constructed and is then started with this handler's uiApp.
            var command = new SmartDimensions.Commands.DeleteDimensionsInView( _smartDimensionsConfigurationPath );
            command.Start(uiApp);
        }

        public void ModifyDimensions(UIApplication uiApp)
        {
            ConfigAppDomain.SetValue("ApplicationData_SubProductE28CLT", "");
            _framingSettingsPathsInjectorCLT.SetSmartDimensionsToolSettingsPath();
            var pathToCommonToolFolder = ConfigurationRepositoryPathUtils.GetPathToCommonToolFolder();

            SmartDimensionsCompositeRoot
                .InitSmartDimensions(uiApp, pathToCommonToolFolder);

            _smartDimensionsConfigurationPath = SmartViewsGenerate.GetSmartDimensionsAppSettingsPath(false);
            var command = new SmartDimensions.Commands.ModifyDimensions( _smartDimensionsConfigurationPath );
            // ModifyDimensions is the only SmartDimensions command here that is given the shared
            // executor, and it is set before Start so the command has it when it runs.
            command.SetActionExecutor(_actionExecutor);
            command.Start(uiApp);
        }

        public void DimensionSelectedElements(UIApplication uiApp)
        {
            ConfigAppDomain.SetValue("ApplicationData_SubProductE28CLT", "");
            _framingSettingsPathsInjectorCLT.SetSmartDimensionsToolSettingsPath();
            var pathToCommonToolFolder = ConfigurationRepositoryPathUtils.GetPathToCommonToolFolder();

            SmartDimensionsCompositeRoot
                .InitSmartDimensions(uiApp, pathToCommonToolFolder);

            // Same as DimensionElementsInView, with the method group passed inline rather than
            // through a local Func.
            new SmartDimensionsAsyncMainViewVM(SmartViewsGenerate.GetSmartDimensionsAppSettingsPathNoUnits)
                .DimensionSelectedElements(uiApp);
        }

        public void UpdateDimensions(UIApplication uiApp)
        {
            ConfigAppDomain.SetValue("ApplicationData_SubProductE28CLT", "");
            _framingSettingsPathsInjectorCLT.SetSmartDimensionsToolSettingsPath();
            var pathToCommonToolFolder = ConfigurationRepositoryPathUtils.GetPathToCommonToolFolder();

            SmartDimensionsCompositeRoot
                .InitSmartDimensions(uiApp, pathToCommonToolFolder);

            _smartDimensionsConfigurationPath = SmartViewsGenerate.GetSmartDimensionsAppSettingsPath(false);
            var command = new SmartDimensions.Commands.UpdateDimensions( _smartDimensionsConfigurationPath );
            command.Start(uiApp);
        }

        public void DeleteDimensions(UIApplication uiApp)
        {
            ConfigAppDomain.SetValue("ApplicationData_SubProductE28CLT", "");
            _framingSettingsPathsInjectorCLT.SetSmartDimensionsToolSettingsPath();
            var pathToCommonToolFolder = ConfigurationRepositoryPathUtils.GetPathToCommonToolFolder();

            SmartDimensionsCompositeRoot
                .InitSmartDimensions(uiApp, pathToCommonToolFolder);

            // DeleteDimensions takes no configuration path, so this handler neither reads nor
            // updates the stored path field.
            var command = new SmartDimensions.Commands.DeleteDimensions();
            command.Start(uiApp);
        }

        public void DimensionElement(UIApplication uiApp)
        {
            ConfigAppDomain.SetValue("ApplicationData_SubProductE28CLT", "");
            _framingSettingsPathsInjectorCLT.SetSmartDimensionsToolSettingsPath();
            var pathToCommonToolFolder = ConfigurationRepositoryPathUtils.GetPathToCommonToolFolder();

            SmartDimensionsCompositeRoot
                .InitSmartDimensions(uiApp, pathToCommonToolFolder);

            _smartDimensionsConfigurationPath = SmartViewsGenerate.GetSmartDimensionsAppSettingsPath(false);
            // Built with the freshly read path, following the same pattern as the update and
            // delete handlers.
            var command = new SmartDimensions.Commands.DimensionElement( _smartDimensionsConfigurationPath );
            command.Start(uiApp);
        }


        public void DimensionsConfiguration(UIApplication uiApp)
        {
            ConfigAppDomain.SetValue("ApplicationData_SubProductE28CLT", "");
            _framingSettingsPathsInjectorCLT.SetSmartDimensionsToolSettingsPath();
            var pathToCommonToolFolder = ConfigurationRepositoryPathUtils.GetPathToCommonToolFolder();

            SmartDimensionsCompositeRoot
                .InitSmartDimensions(uiApp, pathToCommonToolFolder);

            _smartDimensionsConfigurationPath = SmartViewsGenerate.GetSmartDimensionsAppSettingsPath(false);
 
            // Unlike the other path-based handlers, this command type is not qualified with
            // SmartDimensions.Commands, yet it receives the same freshly read configuration path.
            var command = new OpenElementConfiguration( _smartDimensionsConfigurationPath );
            command.Start(uiApp);
        }
    }
}
