/*
 * Backs the assembly views menu by supplying eighteen task actions, each pairing a localized
 * label, tooltip and icon with a handler method that starts one command for the current Revit
 * UIApplication. Most handlers start a SmartAssemblies command and pass a callback that sets the
 * SmartAssemblies tool settings path through the injector given to the constructor. A static flag,
 * shared by every instance, tracks whether a live instance exists. The constructor clears it
 * unless told not to, and Dispose sets it again.
 */
using Ac.Mui;
using TelvoTor.Wpf.Controls.CustomControls.ToolTips;
using TelvoTor.Wpf.Extensions.Common;
using TelvoTor.Wpf.IconsConverter;
using System;
using System.Collections.Generic;
using TelvoTor.Revit.FramingDimensioning.Common.Executors;
using ExecutorButton = TelvoTor.Wpf.Controls.CustomControls.Buttons.ExecutorButton;
using TelvoTor.Wpf.Controls.CustomControls.TextBlocks;
using TelvoTor.Revit.FramingDimensioning.Plugin.Providers;
using TelvoTor.Revit.Documentation.Commands.AddModifyElements;
using TelvoTor.Revit.FramingDimensioning.Plugin.Starts;
using TelvoTor.Revit.Documentation.Create;
using TelvoTor.Revit.Documentation.Core;
using TelvoTor.Wpf.Controls;

namespace TelvoTor.Revit.Documentation.UI.ViewModels
{
    #region "AssemblyViewsViewModel"
    /// <summary>
    /// IDisposable here only flips the shared static flag; Dispose releases nothing else.
    /// </summary>
    class AssemblyViewsViewModel : IMovableMenuViewMainVM, IDisposable
    {
        /// <summary>
        /// Opener reused by ManageAssemblies when set; while it is null, ManageAssemblies builds a
        /// new opener on each allowed call.
        /// </summary>
        public OpenAsyncCollapsableSubView MyOpenAsyncView { get; set; }
        /// <summary>
        /// The flag is static, so disposing any one instance makes Disposed true for all of them.
        /// Calling it twice has the same effect as calling it once.
        /// </summary>
        public void Dispose()
        {
            _disposed = true;
        }
        /// <summary>
        /// Stored as given and used only inside the handler lambdas, so a null injector would fail
        /// with a NullReferenceException when a command invokes a callback, not in the constructor.
        /// </summary>
        readonly FramingSettingsPathsInjector _framingSettingsPathsInjectorCLT;
        public string Title { get; set; }
        /// <summary>
        /// True from type load until an instance is built without ignoreDispose, and true again
        /// after any instance is disposed.
        /// </summary>
        public static bool Disposed => _disposed;
        private static bool _disposed = true;

        /// <summary>
        /// With ignoreDispose true the shared flag is left alone, so building this instance does
        /// not mark a live view model. By default the flag is cleared.
        /// </summary>
        public AssemblyViewsViewModel(FramingSettingsPathsInjector framingSettingsPathsInjectorCLT, bool ignoreDispose = false)
        {
            _framingSettingsPathsInjectorCLT = framingSettingsPathsInjectorCLT;
            // Removes CRLF pairs so the title shows on one line. The parts are joined with no
            // space, so "Foo" + CRLF + "Bar" becomes "FooBar". A lone CR or LF is left in place.
            Title = Localization.GetString("cAssemblyViewsMainView").Replace("\r\n", "");
            if (!ignoreDispose) _disposed = false;

            TelvoTor.Wpf.Controls.Preload preload = new TelvoTor.Wpf.Controls.Preload();
        }

        /// <summary>
        /// This explicit interface implementation is reachable only through IMovableMenuViewMainVM.
        /// As an iterator it builds fresh TaskAction objects and repeats the string lookups on each
        /// enumeration, in the order shown. Every action uses one key for both the label and the
        /// tooltip title, and that key plus Tooltip for the tooltip text. Each also gets a pack URI
        /// into this assembly's icon resources and a size string matching the suffix of the icon
        /// file name.
        /// </summary>
        IEnumerable<TaskAction> IMovableMenuViewMainVM.CreateTaskActions()
        {
            // The third argument is "0" for the first fourteen actions and "1" for the last four,
            // starting at cTemplateProjectLocation.
            yield return new TaskAction(CreateAssemblies, Localization.GetString("CreateAssemblies"), "0",
                new CustomTooltip(Localization.GetString("CreateAssemblies"),
                Localization.GetString("CreateAssembliesTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/AssemblyViews/1._Create_Assemblies32.png",
                "32");

            yield return new TaskAction(AssembliesConfiguration, Localization.GetString("AssembliesConfiguration"), "0",
                new CustomTooltip(Localization.GetString("AssembliesConfiguration"),
                Localization.GetString("AssembliesConfigurationTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/AssemblyViews/2._Assemblies_Configuration32.png",
                "32");

            // UpdateAssemblies and UpdateAssembliesPartially share one icon file, so only their
            // labels and tooltips tell them apart.
            yield return new TaskAction(UpdateAssemblies, Localization.GetString("UpdateAssemblies"), "0",
                new CustomTooltip(Localization.GetString("UpdateAssemblies"),
                Localization.GetString("UpdateAssembliesTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/AssemblyViews/3.Update_Assemblies16.png",
                "16");

            yield return new TaskAction(UpdateAssembliesPartially, Localization.GetString("UpdateAssembliesPartially"), "0",
                new CustomTooltip(Localization.GetString("UpdateAssembliesPartially"),
                Localization.GetString("UpdateAssembliesPartiallyTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/AssemblyViews/3.Update_Assemblies16.png",
                "16");

            // The label key UpdateBySDC leads to a handler that starts
            // cUpdateByDefaultConfiguration.
            yield return new TaskAction(UpdateBySDC, Localization.GetString("UpdateBySDC"), "0",
                new CustomTooltip(Localization.GetString("UpdateBySDC"),
                Localization.GetString("UpdateBySDCTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/AssemblyViews/4._Update_by_Configuration16.png",
                "16");

            yield return new TaskAction(RecalculateAssemblies, Localization.GetString("RecalculateAssemblies"), "0",
                new CustomTooltip(Localization.GetString("RecalculateAssemblies"),
                Localization.GetString("RecalculateAssembliesTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/AssemblyViews/5._Recalcualte_Assemblies16.png",
                "16");

            yield return new TaskAction(AutoCreateAssemblies, Localization.GetString("AutoCreateAssemblies"), "0",
                new CustomTooltip(Localization.GetString("AutoCreateAssemblies"),
                Localization.GetString("AutoCreateAssembliesTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/AssemblyViews/6._Auto_Create_Assemblies16.png",
                "16");

            // ManageAssemblies is the only action here whose handler opens a view model instead of
            // starting a command.
            yield return new TaskAction(ManageAssemblies, Localization.GetString("ManageAssemblies"), "0",
                new CustomTooltip(Localization.GetString("ManageAssemblies"),
                Localization.GetString("ManageAssembliesTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/AssemblyViews/7._Manage_Assemblies32.png",
                "32");

            yield return new TaskAction(ModifySDCByInstance, Localization.GetString("ModifySDCByInstance"), "0",
                new CustomTooltip(Localization.GetString("ModifySDCByInstance"),
                Localization.GetString("ModifySDCByInstanceTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/AssemblyViews/8._Modify_Configuration_By_Instance16.png",
                "16");

            yield return new TaskAction(SaveSDCFromAssembly, Localization.GetString("SaveSDCFromAssembly"), "0",
                new CustomTooltip(Localization.GetString("SaveSDCFromAssembly"),
                Localization.GetString("SaveSDCFromAssemblyTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/AssemblyViews/9._Save_Configuration_From_Assembly16.png",
                "16");

            yield return new TaskAction(EditConfiguration, Localization.GetString("EditConfiguration"), "0",
                new CustomTooltip(Localization.GetString("EditConfiguration"),
                Localization.GetString("EditConfigurationTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/AssemblyViews/10._Edit_Configuration16.png",
                "16");

            yield return new TaskAction(ChangeConfiguration, Localization.GetString("ChangeConfiguration"), "0",
                new CustomTooltip(Localization.GetString("ChangeConfiguration"),
                Localization.GetString("ChangeConfigurationTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/AssemblyViews/11._Change_Configuration16.png",
                "16");

            yield return new TaskAction(Disassemble, Localization.GetString("Disassemble"), "0",
                new CustomTooltip(Localization.GetString("Disassemble"),
                Localization.GetString("DisassembleTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/AssemblyViews/12._Disasseble16.png",
                "16");

            yield return new TaskAction(OpenSheetForSelectedAssembly, Localization.GetString("OpenSheetForSelectedAssembly"), "0",
                new CustomTooltip(Localization.GetString("OpenSheetForSelectedAssembly"),
                Localization.GetString("OpenSheetForSelectedAssemblyTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/AssemblyViews/13._Open_Sheet_For_Selected_Assembly16.png",
                "16");

            yield return new TaskAction(cTemplateProjectLocation, Localization.GetString("cTemplateProjectLocation"), "1",
                new CustomTooltip(Localization.GetString("cTemplateProjectLocation"),
                Localization.GetString("cTemplateProjectLocationTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/AssemblyViews/14._Template_Project_Location16.png",
                "16");

            yield return new TaskAction(cTransferStandards, Localization.GetString("cTransferStandards"), "1",
                new CustomTooltip(Localization.GetString("cTransferStandards"),
                Localization.GetString("cTransferStandardsTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/AssemblyViews/15._Transfer_Project_Standards_From_Template_Project16.png",
                "16");

            yield return new TaskAction(cTransferAnnotations, Localization.GetString("cTransferAnnotations"), "1",
                new CustomTooltip(Localization.GetString("cTransferAnnotations"),
                Localization.GetString("cTransferAnnotationsTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/AssemblyViews/16._Transfer_Annotations16.png",
                "16");

            yield return new TaskAction(cDynamicAssembliesUpdate, Localization.GetString("cDynamicAssembliesUpdate"), "1",
                new CustomTooltip(Localization.GetString("cDynamicAssembliesUpdate"),
                Localization.GetString("cDynamicAssembliesUpdateTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/AssemblyViews/17._Dynamic_Assemblies_Update16.png",
                "16");
        }

        /// <summary>
        /// Each click builds a new command object. The lambda is passed instead of calling
        /// SetSmartAssembliesToolSettingsPath now, so the path is set only if and when the command
        /// invokes the callback. The final argument is false in every handler that follows this
        /// pattern.
        /// </summary>
        public void CreateAssemblies(Autodesk.Revit.UI.UIApplication uiApp)
        {
            var result = new Revit.SmartAssemblies.Commands.cCreateAssembly().Start(uiApp, 
                () => _framingSettingsPathsInjectorCLT.SetSmartAssembliesToolSettingsPath(), false);
        }
        /// <summary>
        /// Starts Commands.cAssembliesConfiguration through StartExecute, which takes no
        /// settings-path callback, unlike the SmartAssemblies commands.
        /// </summary>
        public void AssembliesConfiguration(Autodesk.Revit.UI.UIApplication uiApp)
        {
            new Commands.cAssembliesConfiguration().StartExecute(uiApp);
        }
        public void UpdateAssemblies(Autodesk.Revit.UI.UIApplication uiApp)
        {
            var result = new Revit.SmartAssemblies.Commands.cUpdateAssembly().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartAssembliesToolSettingsPath(), false);
        }
        public void UpdateAssembliesPartially(Autodesk.Revit.UI.UIApplication uiApp)
        {
            var result = new Revit.SmartAssemblies.Commands.cUpdateAssembliesPartially().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartAssembliesToolSettingsPath(), false);
        }
        public void UpdateBySDC(Autodesk.Revit.UI.UIApplication uiApp)
        {
            var result = new Revit.SmartAssemblies.Commands.cUpdateByDefaultConfiguration().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartAssembliesToolSettingsPath(), false);
        }
        public void RecalculateAssemblies(Autodesk.Revit.UI.UIApplication uiApp)
        {
            var result = new Revit.SmartAssemblies.Commands.cUpdateRecalculate().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartAssembliesToolSettingsPath(), false);
        }
        public void AutoCreateAssemblies(Autodesk.Revit.UI.UIApplication uiApp)
        {
            var result = new Revit.SmartAssemblies.Commands.cAutoCreateAssembly().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartAssembliesToolSettingsPath(), false);
        }
        /// <summary>
        /// When ManageAssembliesAsyncVM.Disposed is false the method returns without doing
        /// anything. A new view model is only built while that flag is true.
        /// </summary>
        public void ManageAssemblies(Autodesk.Revit.UI.UIApplication uiApp)
        {
            if (ManageAssembliesAsyncVM.Disposed) 
            { 
                // A new view model is created on every allowed call and started with false and 0d,
                // whether through MyOpenAsyncView or through a new opener.
                var vm = new ManageAssembliesAsyncVM(uiApp);
                // The hidden one-shot's view model has no open panel, so it gets its own opener.
                var result = (MyOpenAsyncView ?? new OpenAsyncCollapsableSubView(uiApp, vm)).Start(uiApp, vm, false, 0d);
            }
        }
        public void ModifySDCByInstance(Autodesk.Revit.UI.UIApplication uiApp)
        {
            var result = new Revit.SmartAssemblies.Commands.cModifyByInstance().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartAssembliesToolSettingsPath(), false);
        }
        public void SaveSDCFromAssembly(Autodesk.Revit.UI.UIApplication uiApp)
        {
            var result = new Revit.SmartAssemblies.Commands.cSaveConfigurationFromAssembly().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartAssembliesToolSettingsPath(), false);
        }
        /// <summary>
        /// EditConfiguration starts cOpenAssInstanceConfig, so the handler name and the command
        /// name differ.
        /// </summary>
        public void EditConfiguration(Autodesk.Revit.UI.UIApplication uiApp)
        {
            var result = new Revit.SmartAssemblies.Commands.cOpenAssInstanceConfig().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartAssembliesToolSettingsPath(), false);
        }
        /// <summary>
        /// ChangeConfiguration starts cChangeWDCTo, with the same settings-path callback as the
        /// others.
        /// </summary>
        public void ChangeConfiguration(Autodesk.Revit.UI.UIApplication uiApp)
        {
            var result = new Revit.SmartAssemblies.Commands.cChangeWDCTo().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartAssembliesToolSettingsPath(), false);
        }
        /// <summary>
        /// Like AssembliesConfiguration, Disassemble uses StartExecute with no settings-path
        /// callback.
        /// </summary>
        public void Disassemble(Autodesk.Revit.UI.UIApplication uiApp)
        {
            new Commands.cDisassemble().StartExecute(uiApp);
        }
        public void OpenSheetForSelectedAssembly(Autodesk.Revit.UI.UIApplication uiApp)
        {
            var result = new Revit.SmartAssemblies.Commands.cOpenAssemblySheetView().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartAssembliesToolSettingsPath(), false);
        }
        /// <summary>
        /// The last four handlers keep the same Start pattern and SmartAssemblies settings path,
        /// although their actions carry "1" rather than "0".
        /// </summary>
        public void cTemplateProjectLocation(Autodesk.Revit.UI.UIApplication uiApp)
        {
            var result = new Revit.SmartAssemblies.Commands.cRevitTemplateFilePathConfiguration().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartAssembliesToolSettingsPath(), false);
        }
        public void cTransferStandards(Autodesk.Revit.UI.UIApplication uiApp)
        {
            var result = new Revit.SmartAssemblies.Commands.cTransferProjectStandarts().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartAssembliesToolSettingsPath(), false);
        }
        public void cTransferAnnotations(Autodesk.Revit.UI.UIApplication uiApp)
        {
            var result = new Revit.SmartAssemblies.Commands.cLoadAnnotationSymbols().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartAssembliesToolSettingsPath(), false);
        }
        /// <summary>
        /// cDynamicAssembliesUpdate starts cShowToolConfig, so trace this entry by the command name
        /// rather than the menu key.
        /// </summary>
        public void cDynamicAssembliesUpdate(Autodesk.Revit.UI.UIApplication uiApp)
        {
            var result = new Revit.SmartAssemblies.Commands.cShowToolConfig().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartAssembliesToolSettingsPath(), false);
        }
    }
    #endregion
}
