/*
 * Image-related Revit commands share the base cImagesMainView, which Revit runs through
 * IExternalCommand and which Core receives as its ICommandStart. Execute creates a Core for the
 * running application, records it as the FramingSettingsPathsInjector that GetVm passes to each
 * ImagesViewModel, starts it and returns Core's Result. The base Start toggles one shared panel,
 * opening it when ImagesViewModel reports Disposed and otherwise closing the panel remembered in a
 * static field. The six subclasses replace that toggle with a single direct operation on a new
 * view model.
 */
namespace TelvoTor.Revit.Documentation.Commands
{
    #region "Usings""
    using Autodesk.Revit.Attributes;
    using Autodesk.Revit.UI;
    using Autodesk.Revit.DB;

    using Core;
    using FramingDimensioning.Plugin.Starts;
    using UI.ViewModels;
    #endregion

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class cImagesMainView : IExternalCommand, ICommandStart
    {
        /// <summary>
        /// The field is static, so every instance and subclass shares it. It holds the Close of the
        /// last panel opened and is set to null after use, so one panel is never closed twice
        /// through it.
        /// </summary>
        private static System.Action _viewClose;
        /// <summary>
        /// This stays null until Execute runs on this instance, and GetVm passes whatever it holds
        /// straight to the view model.
        /// </summary>
        public FramingSettingsPathsInjector FramingSettingsPathsInjectorCLT = null;
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var core = new TelvoTor.Revit.Documentation.Core.Core(commandData.Application, this);
            // The field is assigned before core.Start, so the injector is already in place for
            // anything Start reaches.
            FramingSettingsPathsInjectorCLT = core;
            core.Start();
            return core.Result;
        }
        public virtual Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            // When Disposed is true, a view model built with ignoreDispose false is shown in a new
            // panel, and that panel's Start result becomes the command result.
            if (ImagesViewModel.Disposed)
            {
                var vm = GetVm(ignoreDispose: false);

                var openAsyncView = new OpenAsyncCollapsableSubView(uiApp, vm);
                // Close is captured before the panel starts, so the next toggle can close this
                // panel.
                _viewClose = openAsyncView.Close;

                return openAsyncView.Start(uiApp, vm);
            }
            else
            {
                if(_viewClose != null)
                {
                    _viewClose();
                    _viewClose = null;
                }

                // Cancelled is returned whether or not a panel was actually closed.
                return Result.Cancelled;
            }
        }

        /// <summary>
        /// Nothing is cached: each call builds a new ImagesViewModel from the injector as it stands
        /// now.
        /// </summary>
        protected ImagesViewModel GetVm(bool ignoreDispose = false) => new ImagesViewModel(FramingSettingsPathsInjectorCLT, ignoreDispose);
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class CreateRebarImages : cImagesMainView
    {
        /// <summary>
        /// This skips the panel toggle and the Disposed check, runs one operation and always
        /// reports Succeeded.
        /// </summary>
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            GetVm(ignoreDispose: true).CreateRebarImages(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class RebarImageConfiguration : cImagesMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            GetVm(ignoreDispose: true).RebarImageConfiguration(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class RebarImagesForSelected : cImagesMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            GetVm(ignoreDispose: true).RebarImagesForSelected(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class RebarImagesByHost : cImagesMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            GetVm(ignoreDispose: true).RebarImagesByHost(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class QRBarcodeGenerator : cImagesMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            GetVm(ignoreDispose: true).QRBarcodeGenerator(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class ImagesSaveLocation : cImagesMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            GetVm(ignoreDispose: true).ImagesSaveLocation(uiApp);
            return Result.Succeeded;
        }
    }
}
