/*
 * Numbering, auto-fill and tagging commands share the base cNumberingAndTagsMainView, which Revit
 * runs through IExternalCommand and which Core receives as its ICommandStart. Execute and
 * EnsureFramingSettingsPathsInjector both go through CreateCore, which builds a Core for the
 * application and stores it as the FramingSettingsPathsInjector. Only Execute goes on to start
 * that Core and return its Result. Before any view model is built, every Start path, in the base
 * and in all sixteen subclasses, calls EnsureFramingSettingsPathsInjector, so GetVm never hands a
 * null injector to NumberingAndTagsViewModel even when Start is reached without Execute. The base
 * Start toggles one shared panel through two static fields: it opens a panel when the view model
 * reports Disposed, and otherwise closes the stored one and returns Cancelled. Each subclass runs
 * one same-named operation directly on a new view model and reports Succeeded.
 */
namespace TelvoTor.Revit.Documentation.Commands
{
    #region "Usings"
    using Autodesk.Revit.Attributes;
    using Autodesk.Revit.UI;
    using Autodesk.Revit.DB;

    using FramingDimensioning.Plugin.Starts;
    using TelvoTor.Revit.Documentation.UI.ViewModels;
    using TelvoTor.Revit.Documentation.Core;
    #endregion

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class cNumberingAndTagsMainView : IExternalCommand, ICommandStart
    {
        /// <summary>
        /// This is public and static, so other code can reach the live panel. It is set in the same
        /// step that stores _viewClose and cleared when Start closes that panel; if the panel
        /// closes some other way, the reference stays set.
        /// </summary>
        public static OpenAsyncCollapsableSubView OpenAsyncView;
        /// <summary>
        /// This holds the Close of the panel last opened by Start and is shared by every instance
        /// in this group.
        /// </summary>
        private static System.Action _viewClose;
        /// <summary>
        /// This is per instance and null until CreateCore runs on this command object.
        /// </summary>
        public FramingSettingsPathsInjector FramingSettingsPathsInjectorCLT = null;
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // CreateCore assigns the field before core.Start, so the injector exists for anything
            // that Start triggers.
            var core = CreateCore(commandData.Application);
            core.Start();
            return core.Result;
        }

        /// <summary>
        /// This is idempotent: once the field holds a Core, later calls do nothing. That makes it
        /// cheap to call at the top of every Start.
        /// </summary>
        protected void EnsureFramingSettingsPathsInjector(Autodesk.Revit.UI.UIApplication uiApp)
        {
            if (FramingSettingsPathsInjectorCLT == null)
            {
                // The returned Core is discarded and never started; only the field assignment that
                // CreateCore performs is needed here.
                _ = CreateCore(uiApp);
            }
        }

        /// <summary>
        /// This is the single place that both constructs a Core around this command and records it
        /// as the injector, so Execute and the ensure path always leave the field set the same way.
        /// </summary>
        private TelvoTor.Revit.Documentation.Core.Core CreateCore(Autodesk.Revit.UI.UIApplication uiApp)
        {
            var core = new TelvoTor.Revit.Documentation.Core.Core(uiApp, this);
            FramingSettingsPathsInjectorCLT = core;
            return core;
        }

        public virtual Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            // This runs before the Disposed check so that GetVm below gets a non-null injector
            // even if Start was reached without Execute.
            EnsureFramingSettingsPathsInjector(uiApp);

            if (NumberingAndTagsViewModel.Disposed)
            {
                // The panel's view model alone is built with ignoreDispose false.
                var vm = GetVm(uiApp, ignoreDispose: false);

                var openAsyncView = new OpenAsyncCollapsableSubView(uiApp, vm);
                // The static reference and the close action are set together, so the two fields
                // describe the same panel.
                OpenAsyncView = openAsyncView;
                _viewClose = openAsyncView.Close;

                // The panel's own Start result is returned as the command result.
                return openAsyncView.Start(uiApp, vm);
            }
            else
            {
                if(_viewClose != null)
                {
                    _viewClose();
                    _viewClose = null;
                    // This is cleared together with _viewClose so OpenAsyncView does not keep
                    // pointing at the panel just closed.
                    OpenAsyncView = null;
                }

                // Cancelled is returned whether or not a panel was closed, including when nothing
                // was stored.
                return Result.Cancelled;
            }
        }

        /// <summary>
        /// There is no caching: each call creates a NumberingAndTagsViewModel from uiApp and the
        /// injector as it stands at the time of the call.
        /// </summary>
        protected NumberingAndTagsViewModel GetVm(Autodesk.Revit.UI.UIApplication uiApp, bool ignoreDispose = false) => new NumberingAndTagsViewModel(uiApp, FramingSettingsPathsInjectorCLT, ignoreDispose);
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class GridNumbering : cNumberingAndTagsMainView
    {
        /// <summary>
        /// Because Start is overridden, the base toggle and its ensure call are skipped, so each
        /// subclass calls EnsureFramingSettingsPathsInjector itself before GetVm.
        /// </summary>
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            EnsureFramingSettingsPathsInjector(uiApp);
            // ignoreDispose is true and no panel is opened; Succeeded is reported without checking
            // the operation's outcome.
            GetVm(uiApp, ignoreDispose: true).GridNumbering(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class ElementNumbering : cNumberingAndTagsMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            EnsureFramingSettingsPathsInjector(uiApp);
            GetVm(uiApp, ignoreDispose: true).ElementNumbering(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class BatchNumbering : cNumberingAndTagsMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            EnsureFramingSettingsPathsInjector(uiApp);
            GetVm(uiApp, ignoreDispose: true).BatchNumbering(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class ElementMarkOneByOne : cNumberingAndTagsMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            EnsureFramingSettingsPathsInjector(uiApp);
            GetVm(uiApp, ignoreDispose: true).ElementMarkOneByOne(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class ClearPreviousSortingDataFromElements : cNumberingAndTagsMainView
    {
        /// <summary>
        /// This follows the same ensure-then-run order; leaving out the ensure call would let GetVm
        /// pass a null injector when Execute has not run on this instance.
        /// </summary>
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            EnsureFramingSettingsPathsInjector(uiApp);
            GetVm(uiApp, ignoreDispose: true).ClearPreviousSortingDataFromElements(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class AutoFillElevations : cNumberingAndTagsMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            // The auto-fill commands differ only in which view model operation they call; each
            // builds its own view model.
            EnsureFramingSettingsPathsInjector(uiApp);
            GetVm(uiApp, ignoreDispose: true).AutoFillElevations(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class AutoFillCoordinates : cNumberingAndTagsMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            EnsureFramingSettingsPathsInjector(uiApp);
            GetVm(uiApp, ignoreDispose: true).AutoFillCoordinates(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class AutoFillDoorSwingDirection : cNumberingAndTagsMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            EnsureFramingSettingsPathsInjector(uiApp);
            GetVm(uiApp, ignoreDispose: true).AutoFillDoorSwingDirection(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class AutoFillFlipMirrorOrientation : cNumberingAndTagsMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            EnsureFramingSettingsPathsInjector(uiApp);
            GetVm(uiApp, ignoreDispose: true).AutoFillFlipMirrorOrientation(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class AutoFillOrientation : cNumberingAndTagsMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            EnsureFramingSettingsPathsInjector(uiApp);
            GetVm(uiApp, ignoreDispose: true).AutoFillOrientation(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class TagElements : cNumberingAndTagsMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            // The tagging commands follow the same pattern and share no state with the panel
            // fields above.
            EnsureFramingSettingsPathsInjector(uiApp);
            GetVm(uiApp, ignoreDispose: true).TagElements(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class TagConfiguration : cNumberingAndTagsMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            EnsureFramingSettingsPathsInjector(uiApp);
            GetVm(uiApp, ignoreDispose: true).TagConfiguration(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class ChangeUpdateTagsinView : cNumberingAndTagsMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            EnsureFramingSettingsPathsInjector(uiApp);
            GetVm(uiApp, ignoreDispose: true).ChangeUpdateTagsinView(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class DeleteTagsInView : cNumberingAndTagsMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            EnsureFramingSettingsPathsInjector(uiApp);
            GetVm(uiApp, ignoreDispose: true).DeleteTagsInView(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class TagSelectedElements : cNumberingAndTagsMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            EnsureFramingSettingsPathsInjector(uiApp);
            GetVm(uiApp, ignoreDispose: true).TagSelectedElements(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class UpdateSelectedTags : cNumberingAndTagsMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            EnsureFramingSettingsPathsInjector(uiApp);
            GetVm(uiApp, ignoreDispose: true).UpdateSelectedTags(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class DeleteSelectedTags : cNumberingAndTagsMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            // Like its siblings, this reports Succeeded unconditionally after the operation
            // returns.
            EnsureFramingSettingsPathsInjector(uiApp);
            GetVm(uiApp, ignoreDispose: true).DeleteSelectedTags(uiApp);
            return Result.Succeeded;
        }
    }
}
