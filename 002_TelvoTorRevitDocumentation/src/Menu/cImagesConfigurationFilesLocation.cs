/*
 * Shows a dialog for choosing where QR and barcode images are saved, after making sure an Images
 * folder exists under the application data folder. The dialog is seeded with the active project's
 * folder as the personal path, the Images folder as the company path, and a settings file under a
 * user-specific folder from the app-domain store as the repository path. Any exception is caught
 * and shown in the shared exception form.
 */
using TelvoTor.CommonControls.Resources;
using TelvoTor.CommonControls.UI.RepositoriesUI.RepositoryPath.View;
using TelvoTor.Utilities.AppDomainUtils;
using Autodesk.Revit.DB;
using TelvoTor.Revit.Documentation.Properties;
using MUI = Ac.Mui;
using System.IO;
using TelvoTor.Revit.FramingDimensioning.Plugin.Starts;
using Autodesk.Revit.UI;

namespace TelvoTor.Revit.Documentation.Menu
{
    public class cImagesConfigurationFilesLocation
    {

        /// <summary>
        /// Implements only ICommandStart, not IExternalCommand, so Revit cannot run it as a command
        /// by itself; it runs when something calls Start with a UIApplication.
        /// </summary>
        public class ConfigureImagesPaths : ICommandStart
        {
            public const string QrBarcodeFileLocationFileNameInUserSettings = "ImagesPathSettings.xml";
            public const string QrBarcodeDefaultFolderNameForQrImages = "Images";

            public Result Start(UIApplication uiApp)
            {
                try
                {
                    string applicationAllUsersFolder = Path.Combine(ApplicationData.GetApplicationData(), QrBarcodeDefaultFolderNameForQrImages);
                    if (!Directory.Exists(applicationAllUsersFolder))
                    {
                        Directory.CreateDirectory(applicationAllUsersFolder);
                    }

                    // Path.Combine throws if this value is null; the catch then shows the error
                    // instead of the dialog.
                    var initialRepositoryPath = ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsE28.SpecialFolderForUserSpecificFiles", null);
                    var imagesPath = Path.Combine(initialRepositoryPath, QrBarcodeFileLocationFileNameInUserSettings);
                    // With no open document this is null, and an unsaved document gives an empty
                    // path; either way the personal path is set to null, not a folder.
                    var projectPath = uiApp.ActiveUIDocument?.Document.PathName;

                    new ConfigurePathsShower()
                        .SetHelpUrl(Properties.Resources.EHelpUrl)
                        .SetInitialPersonalPath(string.IsNullOrEmpty(projectPath) ? null : Path.GetDirectoryName(projectPath))
                        .SetInitialCompanyPath(applicationAllUsersFolder)
                        .SetCollapsedPersonalPath()
                        .SetRepositoryFullPath(imagesPath)
                        .SetPersonalPathItemLabel(TranslationUtils.GetString("projectFileLocation"))
                        .SetCompanyPathItemLabel(TranslationUtils.GetString("customLocation"))
                        .SetSharedPathItemLabel(TranslationUtils.GetString("customLocation"))
                        .SetTitle(MUI.Localization.GetString("ImagesSaveLocation"))
                        .SetMainOuterGroupBoxHeader(MUI.Localization.GetString("ImagesSaveLocation"))
                        .ShowDialog();
                }
                catch (System.Exception e)
                {
                    TelvoTor.LoggingUtility.ExceptionHandlingForms.ExceptionHandler.Show(e);
                }

                // Cancelled is returned both after the dialog closes and after an exception is
                // shown.
                return Result.Cancelled;
            }
        }
    }
}
