/*
 * Revit entry commands for element views, deleting dimensions, tags and views, and disassembling.
 * The cViewsMainView base routes Execute through Core.Core, keeping the core as
 * FramingSettingsPathsInjectorCLT so GetVm can hand it to each new ViewsViewModel. Its own Start
 * toggles a collapsible panel: it opens one when ViewsViewModel.Disposed is true, and otherwise
 * closes the one it opened last. Subclasses replace that toggle with a single view-model call. The
 * delete and disassemble commands wrap themselves in Core the same way, but prepare their own tool
 * before delegating to a class from another module.
 */
using System;
using Ac.Mui;
using TelvoTor.Common;
using TelvoTor.Revit.Documentation.Core;
using TelvoTor.Revit.Documentation.UI.ViewModels;
using TelvoTor.Revit.FramingDimensioning.Plugin.Providers;
using TelvoTor.Revit.FramingDimensioning.Plugin.Starts;
using TelvoTor.Revit.FramingExtensions4D.Classes.Utils;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
// ReSharper disable MemberCanBePrivate.Global

namespace TelvoTor.Revit.Documentation.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    class cViewsMainView : IExternalCommand, ICommandStart
    {
        /// <summary>
        /// Static, so the close action survives from the command run that opened the panel to the
        /// later run that closes it.
        /// </summary>
        private static Action _viewClose;

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var core = new Core.Core(commandData.Application, this);
            // Assigned before core.Start(), so any GetVm call made while the core runs passes the
            // core rather than null.
            FramingSettingsPathsInjectorCLT = core;
            core.Start();
            return core.Result;
        }

        public FramingSettingsPathsInjector FramingSettingsPathsInjectorCLT = null;

        /// <summary>
        /// Example: on the first run Disposed is true, so a panel opens, its Close is stored and
        /// the start result is returned. On a run while Disposed is false, the stored Close runs
        /// once and is cleared, and Failed is returned even though the panel was closed.
        /// </summary>
        public virtual Result Start(UIApplication uiApp)
        {
            if (ViewsViewModel.Disposed )
            {
                var viewModel = GetVm();
                var start = new FramingDimensioning.Plugin.Starts.OpenAsyncCollapsableSubView(uiApp, viewModel);
                _viewClose = start.Close;

               return start.Start(uiApp, viewModel);
            }
          
            // The null check covers a run where Disposed is false but no close action is stored,
            // which then only returns Failed.
            if (_viewClose!=null)
            {
                _viewClose();
                _viewClose = null;
            }
           
            return Result.Failed;
        }
        
        /// <summary>
        /// Builds a new view model on every call. The base toggle uses the default false, while
        /// every subclass passes true.
        /// </summary>
        protected ViewsViewModel GetVm(bool ignoreDispose = false)
        {
            return new ViewsViewModel(FramingSettingsPathsInjectorCLT, ignoreDispose);
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    class CreateSingleElementViews : cViewsMainView
    {
        /// <summary>
        /// Each override skips the panel toggle and calls one view-model operation, returning
        /// Succeeded once it returns.
        /// </summary>
        public override Result Start(UIApplication uiApp)
        {
            GetVm(true).CreateSingleElementViews(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    class CreateMultiElementViews : cViewsMainView
    {
        public override Result Start(UIApplication uiApp)
        {
            GetVm(true).CreateMultiElementViews(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    class ViewsConfiguration : cViewsMainView
    {
        public override Result Start(UIApplication uiApp)
        {
            GetVm(true).ViewsConfiguration(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    class UpdateSingleElementViews : cViewsMainView
    {
        public override Result Start(UIApplication uiApp)
        {
            GetVm(true).UpdateSingleElementViews(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    class UpdateMultiElementViews : cViewsMainView
    {
        public override Result Start(UIApplication uiApp)
        {
            GetVm(true).UpdateMultiElementViews(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    class DeleteSingleElementViews : cViewsMainView
    {
        public override Result Start(UIApplication uiApp)
        {
            GetVm(true).DeleteSingleElementViews(uiApp);
            return Result.Succeeded;
        }
    }

    /// <summary>
    /// Unlike cViewsMainView, Execute here sets no injector field; the core only receives this
    /// command.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    class cDeleteDimensions : IExternalCommand, ICommandStart
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var core = new Core.Core(commandData.Application, this);
            core.Start();
            return core.Result;
        }

        public Result Start(UIApplication uiApp)
        {
            // Smart dimensions are initialized with the common tool folder on every start, before
            // DeleteDimensions is created.
            var commonToolFolderPath = ConfigurationRepositoryPathUtils.GetPathToCommonToolFolder();
            SmartDimensionsCompositeRoot.InitSmartDimensions(uiApp, commonToolFolderPath);
            var deleteDimensions = new DeleteDimensions();
            return deleteDimensions.Start(uiApp);
        }
    }

    /// <summary>
    /// Same setup as cDeleteDimensions, delegating to DeleteDimensionsInView instead.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    class cDeleteDimensionsInView : IExternalCommand, ICommandStart
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var core = new Core.Core(commandData.Application, this);
            core.Start();
            return core.Result;
        }

        public Result Start(UIApplication uiApp)
        {
            var commonToolFolderPath = ConfigurationRepositoryPathUtils.GetPathToCommonToolFolder();
            SmartDimensionsCompositeRoot.InitSmartDimensions(uiApp, commonToolFolderPath);
            var deleteDimensionsInView = new DeleteDimensionsInView();
            return deleteDimensionsInView.Start(uiApp);
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    class cDeleteTagsInView : IExternalCommand, ICommandStart
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var core = new Core.Core(commandData.Application,this);
            core.Start();
            return core.Result;
        }

        public Result Start(UIApplication uiApp)
        {
            // Smart tags are prepared, with false as the second argument, before the deletion
            // object is created.
            SmartTags.SmartTagsInitializer.PrepareSmartTags(uiApp, false);
            var deleteTagsInView = new DeleteTagsInView();
            return deleteTagsInView.Start(uiApp);
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    class cDeleteViews : IExternalCommand, ICommandStart
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var core = new Core.Core(commandData.Application,this);
            core.Start();
            return core.Result;
        }

        public Result Start(UIApplication uiApp)
        {
            // Fully qualified because that class has the same name as this one, cDeleteViews.
            var deleteViews = new Revit.SmartViews.Commands.cDeleteViews();
            return deleteViews.Start(uiApp);
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    class cDisassemble : IExternalCommand, ICommandStart
    {
        /// <summary>
        /// Holds core.SetSmartAssembliesToolSettingsPath once StartExecute has run. Until then it
        /// is null, and Start forwards null.
        /// </summary>
        public Action CalledFromCLT = null;

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
            => StartExecute(commandData.Application);

        /// <summary>
        /// The callback is captured before core.Start(), so it is already set if Start runs during
        /// that call.
        /// </summary>
        public Result StartExecute(UIApplication uiApp)
        {
            var core = new Core.Core(uiApp, this);
            CalledFromCLT = core.SetSmartAssembliesToolSettingsPath;
            core.Start();
            return core.Result;
        }

        /// <summary>
        /// Forwards the captured callback to cDissasemble together with false.
        /// </summary>
        public Result Start(UIApplication uiApp)
            => new Revit.SmartAssemblies.Commands.cDissasemble().Start(uiApp, CalledFromCLT, false);
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class cEHelp : IExternalCommand
    {
        /// <summary>
        /// Opens the help link first, then initializes analytics, queues a command event marked
        /// Succeeded with "None", and flushes the queued events. It never goes through Core.
        /// </summary>
        public Result Execute(ExternalCommandData commandData,ref string message,ElementSet elements)
        {
            TelvoTor.Utilities.WebUtils.HttpLinkLauncher.OpenLink(GetHelpUrl());
            TelvoTor.Revit.Documentation.Core.Core.InitializeGA(commandData.Application);
            var commandName = Localization.GetString($"{nameof(cEHelp)}");
            TelvoTor.DataAnalytics.GoogleAnalytics.Ga4Helper.SendCommandEventToGa(commandName, Autodesk.Revit.UI.Result.Succeeded.ToString(), "None");
            TelvoTor.DataAnalytics.GoogleAnalytics.Ga4Helper.SendEvents();
            return Result.Succeeded;
        }

        /// <summary>
        /// Public and static so the ribbon builder can ask for the help link without running the
        /// command.
        /// </summary>
        public static string GetHelpUrl() => Properties.Resources.EHelpUrl;
    }
}
