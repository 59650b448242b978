/*
 * Backs the images menu in the same way as the assembly views view model, with six task actions
 * that each carry a localized label, tooltip and icon and a handler that starts one command for
 * the current UIApplication. Rebar image commands get a callback that sets the SmartAssemblies
 * tool settings path, and the QR barcode command gets one for the SortMark tool path instead. The
 * configuration and save-location handlers start their commands without a callback. A static flag
 * shared by every instance tracks whether a live instance exists.
 */
using Ac.Mui;
using TelvoTor.Revit.FramingDimensioning.Common.Executors;
using TelvoTor.Revit.FramingDimensioning.Plugin.Providers;
using TelvoTor.Wpf.Controls.CustomControls.ToolTips;
using TelvoTor.Wpf.Extensions.Common;
using TelvoTor.Wpf.IconsConverter;
using TelvoTor.Revit.Documentation.Core;
using System;
using System.Collections.Generic;
using ExecutorButton = TelvoTor.Wpf.Controls.CustomControls.Buttons.ExecutorButton;

namespace TelvoTor.Revit.Documentation.UI.ViewModels
{
    #region "ImagesViewModel"

    class ImagesViewModel : IMovableMenuViewMainVM, IDisposable
    {
        /// <summary>
        /// The flag is shared by all ImagesViewModel instances, so Disposed turns true even while
        /// other instances remain.
        /// </summary>
        public void Dispose()
        {
            _disposed = true;
        }
        readonly FramingSettingsPathsInjector _framingSettingsPathsInjectorCLT;
        public string Title { get; set; }
        public static bool Disposed => _disposed;
        /// <summary>
        /// Starts true, so Disposed stays true until a constructor runs with ignoreDispose false.
        /// </summary>
        private static bool _disposed = true;

        public ImagesViewModel(FramingSettingsPathsInjector framingSettingsPathsInjectorCLT, bool ignoreDispose = false)
        {
            _framingSettingsPathsInjectorCLT = framingSettingsPathsInjectorCLT;
            // Removes CRLF pairs so the title fits one line. A lone CR or LF is kept.
            Title = Localization.GetString("cImagesMainView").Replace("\r\n", "");
            if (!ignoreDispose) _disposed = false;
        }

        /// <summary>
        /// The actions, and their localized strings, are built again on every enumeration. The
        /// third argument takes three values here: "0" for the four rebar image actions, "1" for
        /// the QR barcode generator and "2" for the save location. Icon sizes are 32 except the
        /// save location at 16, matching each file name's suffix.
        /// </summary>
        IEnumerable<TaskAction> IMovableMenuViewMainVM.CreateTaskActions()
        {
            yield return new TaskAction(CreateRebarImages, Localization.GetString("CreateRebarImages"), "0",
                new CustomTooltip(Localization.GetString("CreateRebarImages"),
                Localization.GetString("CreateRebarImagesTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/Images/1._Create_Rebar_Images32.png",
                "32");

            yield return new TaskAction(RebarImageConfiguration, Localization.GetString("RebarImageConfiguration"), "0",
                new CustomTooltip(Localization.GetString("RebarImageConfiguration"),
                Localization.GetString("RebarImageConfigurationTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/Images/2._Rebar_Image_Configuration32.png",
                "32");

            yield return new TaskAction(RebarImagesForSelected, Localization.GetString("RebarImagesForSelected"), "0",
                new CustomTooltip(Localization.GetString("RebarImagesForSelected"),
                Localization.GetString("RebarImagesForSelectedTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/Images/3._Rebar_Images_For_Selected32.png",
                "32");

            yield return new TaskAction(RebarImagesByHost, Localization.GetString("RebarImagesByHost"), "0",
                new CustomTooltip(Localization.GetString("RebarImagesByHost"),
                Localization.GetString("RebarImagesByHostTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/Images/4._Rebar_Images_By_Host32.png",
                "32");

            yield return new TaskAction(QRBarcodeGenerator, Localization.GetString("QRBarcodeGenerator"), "1",
                new CustomTooltip(Localization.GetString("QRBarcodeGenerator"),
                Localization.GetString("QRBarcodeGeneratorTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/Images/5._QD-Barcode_Generator32.png",
                "32");

            yield return new TaskAction(ImagesSaveLocation, Localization.GetString("ImagesSaveLocation"), "2",
                new CustomTooltip(Localization.GetString("ImagesSaveLocation"),
                Localization.GetString("ImagesSaveLocationTooltip")),
                "pack://application:,,,/TelvoTor.Revit.Documentation;component/Resources/Icons/Images/6._Images_Save_Location16.png",
                "16");
        }

        /// <summary>
        /// Each click creates a new command object. The lambda leaves the call to
        /// SetSmartAssembliesToolSettingsPath to the command.
        /// </summary>
        public void CreateRebarImages(Autodesk.Revit.UI.UIApplication uiApp)
        {
            var result = new Revit.SmartAssemblies.Commands.Rebar.cGenerateProjectRebarImages().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartAssembliesToolSettingsPath(), false);
        }
        /// <summary>
        /// Uses StartExecute from the Commands namespace, with no settings-path callback.
        /// </summary>
        public void RebarImageConfiguration(Autodesk.Revit.UI.UIApplication uiApp)
        {
            new Commands.cRebarImageConfiguration().StartExecute(uiApp);
        }
        public void RebarImagesForSelected(Autodesk.Revit.UI.UIApplication uiApp)
        {
            var result = new Revit.SmartAssemblies.Commands.Rebar.cGenerateSelectedRebarImage().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartAssembliesToolSettingsPath(), false);
        }
        public void RebarImagesByHost(Autodesk.Revit.UI.UIApplication uiApp)
        {
            var result = new Revit.SmartAssemblies.Commands.Rebar.cGenerateHostRebarImages().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSmartAssembliesToolSettingsPath(), false);
        }
        /// <summary>
        /// This is the one action in this menu tied to the SortMark command set, so its callback
        /// sets the SortMark tool settings path rather than the SmartAssemblies one.
        /// </summary>
        public void QRBarcodeGenerator(Autodesk.Revit.UI.UIApplication uiApp)
        {
            var result = new Revit.SortMark.Commands.cQrBarcodeGenerator().Start(uiApp,
                () => _framingSettingsPathsInjectorCLT.SetSortMarkToolSettingsPath(), false);
        }
        /// <summary>
        /// ConfigureImagesPaths is started with only the UIApplication, so no settings-path
        /// callback is passed.
        /// </summary>
        public void ImagesSaveLocation(Autodesk.Revit.UI.UIApplication uiApp)
        {
            var result = new Revit.Documentation.Menu.cImagesConfigurationFilesLocation.ConfigureImagesPaths().Start(uiApp);
        }
    }
    #endregion
}
