/*
 * Core sets up process-wide state before an add-in command runs and provides the per-tool methods
 * that switch settings paths. Start hands StartProtected to the licence validation. StartProtected
 * preloads WPF styles, resolves the configuration root, seeds templates, and initialises smart
 * tags, culture, units and global settings. It then calls the command's Start and sends the result
 * to Google Analytics. Startup fills the static _userSettingsPath and _settingsRootPath, and the
 * Set...ToolSettingsPath methods read them, so those methods depend on
 * LoadOrCreateConfigurationsFileLocation having run first. Much of the configuration is passed
 * through string keys in the AppDomain store rather than through return values.
 */
namespace TelvoTor.Revit.Documentation.Core {
    using System;
    using System.IO;

    using Autodesk.Revit.UI;

    using TelvoTor.Licensing;
    using TelvoTor.Utilities;
    using AppDomainUtils = TelvoTor.Utilities.AppDomainUtils;
    using TelvoTor.Revit.FramingExtensions4D;
    using TelvoTor.Revit.FramingDimensioning.Plugin;
    using TelvoTor.Revit.FramingDimensioning.Plugin.Starts;
    using TelvoTor.Revit.FramingDimensioning.Plugin.Extensions;
    using TelvoTor.Revit.FramingDimensioning.Plugin.Providers;
    using TelvoTor.Revit.FramingDimensioning.Plugin.BuisnessLogic;

    public class Core : FramingSettingsPathsInjector {
        // <Constructor>
        internal Core(UIApplication uiApp, ICommandStart command) {
            UIApp = uiApp;
            // The command is kept so that StartProtected can call back into its Start once the
            // shared state is ready.
            _command = command;
        }

        // </Constructor>
        public Result Result { get; private set; }
        public UIApplication UIApp { get; private set; }
        /// <summary>
        /// StartProtected is passed to LicencingValidation.StartIfValid together with the
        /// documentation licence check, so all setup below depends on that call invoking it.
        /// </summary>
        public void Start() => LicencingValidation.StartIfValid(StartProtected, Licenses.CheckForSmartDocumentationLicense);

        private void StartProtected() {
            // Failed is set first so that the reported result stays Failed if the sequence stops
            // before the command's Start returns.
            Result = Result.Failed;
            // The style preload objects are created only for what their constructors do; the
            // instances themselves are discarded.
            new Wpf.Styles.WpfStylesPreload();
            new Wpf.Extensions.WpfStylesPreload();

            // The only point of creating an object of a strut naming of the DataFormat defines the format
            // type and bridges the gap in expected strut to avoid GongSolution not being found.

            System.Windows.DataFormat dragDropDataFormat = GongSolutions.Wpf.DragDrop.DragDrop.DataFormat;

            // The returned root is also kept in the static _settingsRootPath, which the later
            // Set...ToolSettingsPath calls use as their initial personal path.
            string configPath = LoadOrCreateConfigurationsFileLocation();
            _settingsRootPath = configPath;
            GLOBAL_PARAMETERS.SDIM_CONFS_FOLDER_NAME = "Dimensions";

            // Templates are seeded only when a non-blank root came back, because
            // SetupInstallTemplates would otherwise try to create that path.
            if (!string.IsNullOrWhiteSpace(configPath)) {
                SetupInstallTemplates(configPath);
            }

            // SmartTags Initialize ---------------------------------------------------------------------------------------------------
            TelvoTor.Revit.SmartTags.SmartTagsInitializer.PrepareSmartTags(UIApp, false);

            // Culturing initialization
            Ac.Mui.Utils.Culture.ResetCurrentCultureToOriginal();
            // The culture is reset first, and then the installed package language is applied to
            // both the localization layer and the common extensions.
            Ac.Mui.Localization.Language = CurrentPackage.InstalledPackage.Language;
            Extentions.Common.Culture.CultureUtils.SetUiCulture(CurrentPackage.InstalledPackage.Language); // Culturing extensions for Common
            // The metric or imperial library type is read from the active document, so this step
            // needs an active UI document.
            Revit.FramingExtensions4D.Classes.StartUp.FramingStartupUtils.InitalizeLibraryTypeByMetricImperial(UIApp.ActiveUIDocument.Document);

            GLOBAL_PARAMETERS.IsWallPlus = false;
            GLOBAL_SETTINGS.DocumentStatic = UIApp.ActiveUIDocument.Document;
            GLOBAL_STATE.CommonSettingFolderName = "DOCUMENTATION";
            // The QR barcode manager and the rebar image service both get the same Images folder
            // and ImagesPathSettings.xml file name.
            Revit.FramingExtensions4D.SortMark.BuisnessLogic.QrBarcode.QrBarcodeManager.SetQrBarcodeDefaultFolderNameForQrImages("Images");
            Revit.FramingExtensions4D.SortMark.BuisnessLogic.QrBarcode.QrBarcodeManager.SetQrBarcodeFileLocationFileNameInUserSettings("ImagesPathSettings.xml");
            Revit.SmartAssemblies.TMP.Rebars.RebarImageService.SetQrBarcodeDefaultFolderNameForQrImages("Images");
            Revit.SmartAssemblies.TMP.Rebars.RebarImageService.SetQrBarcodeFileLocationFileNameInUserSettings("ImagesPathSettings.xml");

            // The null-conditional lets a missing installed component pass null on to
            // GetInstalledLibraryLocation instead of throwing here.
            string componentLocation = Extentions.Utilities.LibraryUtilities.GetInstalledLibraryLocation(CurrentComponent.InstalledComponent?.LibraryLocation);
            AppDomainUtils.ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsE28.LibraryPathFull", componentLocation);

            Revit.FramingExtensions4D.Classes.Utils.ConfigurationRepositoryPathUtils.CreateDefaultConfigurationFilesLocationUserSettingsPathXml(null);

            // Google Analytics
            InitializeGA(UIApp);

            // The command's Start runs last, after all shared state is set. Its result becomes the
            // command result and is sent as an analytics event named by the localized command type
            // name.
            Result = _command.Start(UIApp);
            DataAnalytics.GoogleAnalytics.Ga4Helper.SendCommandEventToGa(
            Ac.Mui.Localization.GetString(_command.GetType().Name),
                Result.ToString(),
            "None"
            );

            // The survey is initialised and the queued analytics events are sent only after the
            // command has returned.
            Survey.BusinessLogic.SurveyHelper.InitializeSurvey();
            DataAnalytics.GoogleAnalytics.Ga4Helper.SendEvents();
        }


        /// <summary>
        /// Re-resolves the active settings location from the user settings folder, with the current
        /// root as the initial personal path, then seeds templates there. For example, a root of
        /// R:\Cfg makes the dimensioning rule path R:\Cfg\Dimensions.
        /// </summary>
        public void SetSmartViewsToolSettingsPath() {
            _settingsRootPath = CommonControls.Services.ConfigurePathsController.Create()
                .SetDirectoryPath(_userSettingsPath)
                .SetInitialPersonalPath(_settingsRootPath)
                .GetActiveLocation();
            SetupInstallTemplates(_settingsRootPath);

            AppDomainUtils.ConfigAppDomain.SetValue("ApplicationData_SubProductE28_HACK", _settingsRootPath);
            AppDomainUtils.ConfigAppDomain.SetValue("ApplicationData_ConfigsSmartViewsDimensioningRulePath", Path.Combine(_settingsRootPath, "Dimensions"));
        }

        /// <summary>
        /// Unlike the other setters, this one does not re-resolve the root; it only clears the
        /// ApplicationData_SubProductE28_HACK key and sets the CLT sub-product to DOCUMENTATION.
        /// </summary>
        public void SetSmartSheetsToolSettingsPath() {
            AppDomainUtils.ConfigAppDomain.SetValue("ApplicationData_SubProductE28_HACK", null);
            AppDomainUtils.ConfigAppDomain.SetValue("ApplicationData_SubProductE28CLT", "DOCUMENTATION");
        }
        /// <summary>
        /// Re-resolves the root and seeds templates like the views setter, then moves the
        /// sub-product keys to the static DOC2024 folder and Numbering and sets the frame host type
        /// to sort-mark numbering.
        /// </summary>
        public void SetSortMarkToolSettingsPath() {
            _settingsRootPath = CommonControls.Services.ConfigurePathsController.Create()
                .SetDirectoryPath(_userSettingsPath)
                .SetInitialPersonalPath(_settingsRootPath)
                .GetActiveLocation();
            SetupInstallTemplates(_settingsRootPath);

            AppDomainUtils.ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsE28.SpecialFolderForUserSpecificFiles", _userSettingsPath);
            AppDomainUtils.ConfigAppDomain.SetValue("ApplicationData_SubProductE28", Properties.Resources.ApplicationData_SubProductE28);
            AppDomainUtils.ConfigAppDomain.SetValue("ApplicationData_SubProductE28StaticFolder", "DOC2024");
            AppDomainUtils.ConfigAppDomain.SetValue("ApplicationData_SubProductE28CLT", "Numbering");
            GLOBAL_STATE.FRAME_HOST_TYPE = Revit.FramingExtensions4D.Classes.DataClasses.FrameHostType.SortMarkNumbering; 
            // The main tool folder lookup runs after the sub-product keys above are set and before
            // the _HACK key is cleared.
            var folder = Revit.FramingExtensions4D.Classes.Utils.ConfigurationRepositoryPathUtils.GetFramingToolsMainToolFolder();
            AppDomainUtils.ConfigAppDomain.SetValue("ApplicationData_SubProductE28_HACK", null);
        }
        /// <summary>
        /// Re-resolves the root, then points the sub-product at Assemblies and the view
        /// configurations at WorkshopDrawingConfigurations, and turns off the framing dimensioning
        /// system.
        /// </summary>
        public void SetSmartAssembliesToolSettingsPath() {
            _settingsRootPath = CommonControls.Services.ConfigurePathsController.Create()
                .SetDirectoryPath(_userSettingsPath)
                .SetInitialPersonalPath(_settingsRootPath)
                .GetActiveLocation();
            SetupInstallTemplates(_settingsRootPath);

            GLOBAL_PARAMETERS.VIEW_CONFS_FOLDER_NAME = "WorkshopDrawingConfigurations";
            
            AppDomainUtils.ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsE28.SpecialFolderForUserSpecificFiles", _userSettingsPath);
            AppDomainUtils.ConfigAppDomain.SetValue("ApplicationData_SubProductE28", Properties.Resources.ApplicationData_SubProductE28);
            AppDomainUtils.ConfigAppDomain.SetValue("ApplicationData_SubProductE28CLT", "Assemblies");
            
            // On Windows this yields Assemblies\DimensioningConfigurations, a relative folder name
            // rather than a full path.
            GLOBAL_PARAMETERS.DIM_CONFS_FOLDER_NAME = Path.Combine("Assemblies"
                , "DimensioningConfigurations");
            GLOBAL_SETTINGS.UseFramingDimensioningSystem = false;
            GLOBAL_PARAMETERS.SDIM_CONFS_FOLDER_NAME = "Dimensions";

            // Here the _HACK key takes the user settings folder, not the settings root used by the
            // other setters.
            AppDomainUtils.ConfigAppDomain.SetValue("ApplicationData_SubProductE28_HACK", _userSettingsPath);
            AppDomainUtils.ConfigAppDomain.SetComponentLibaryPathDomain("");
            // The dynamic settings are rebuilt from the active add-in id on each call.
            GLOBAL_STATE.SMART_ASSEMBLIES_DYNAMIC_SETTINGS = new Revit.FramingExtensions4D.Classes.WorkShop.Managers.SmartAssembliesAddinInfo(UIApp.ActiveAddInId);
        }

        public void SetSmartDimensionsToolSettingsPath() {
            _settingsRootPath = CommonControls.Services.ConfigurePathsController.Create()
                .SetDirectoryPath(_userSettingsPath)
                .SetInitialPersonalPath(_settingsRootPath)
                .GetActiveLocation();
            SetupInstallTemplates(_settingsRootPath);

            AppDomainUtils.ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsE28.SpecialFolderForUserSpecificFiles", _userSettingsPath);
            AppDomainUtils.ConfigAppDomain.SetValue("ApplicationData_SubProductE28", Properties.Resources.ApplicationData_SubProductE28);

            // The CLT sub-product key takes its value from SDIM_CONFS_FOLDER_NAME, so both hold
            // Dimensions only while this assignment comes before the SetValue.
            GLOBAL_PARAMETERS.SDIM_CONFS_FOLDER_NAME = "Dimensions";
            AppDomainUtils.ConfigAppDomain.SetValue("ApplicationData_SubProductE28CLT", GLOBAL_PARAMETERS.SDIM_CONFS_FOLDER_NAME);
            AppDomainUtils.ConfigAppDomain.SetValue("ApplicationData_ConfigsSmartViewsDimensioningRulePath", Path.Combine(_settingsRootPath, "Dimensions"));
        }

        /// <summary>
        /// Re-resolves the root, seeds templates, and sets the sub-product key and frame host type;
        /// the CLT and _HACK keys keep whatever an earlier setter left.
        /// </summary>
        public void SetCommonToolSettings() {
            _settingsRootPath = CommonControls.Services.ConfigurePathsController.Create()
                .SetDirectoryPath(_userSettingsPath)
                .SetInitialPersonalPath(_settingsRootPath)
                .GetActiveLocation();
            SetupInstallTemplates(_settingsRootPath);

            AppDomainUtils.ConfigAppDomain.SetValue("ApplicationData_SubProductE28", Properties.Resources.ApplicationData_SubProductE28);
            GLOBAL_STATE.FRAME_HOST_TYPE = Revit.FramingExtensions4D.Classes.DataClasses.FrameHostType.SortMarkNumbering;
        }

        /// <summary>
        /// Seeds templates only when the folder tree holds no .xml file at any depth, so a folder
        /// with even one xml is left alone. An empty or new folder gets every xml copied, with
        /// subfolders, from the installed library. Any exception is caught and ignored, so startup
        /// continues without templates.
        /// </summary>
        public static void SetupInstallTemplates(string pathToConfig) {
            // This code copies the installed templates from protected environment to unprotected environment if
            // it doesn't exits.
            try {
                if (!Directory.Exists(pathToConfig)) {
                    Directory.CreateDirectory(pathToConfig);
                }

                if (Directory.GetFiles(pathToConfig, "*.xml", SearchOption.AllDirectories).Length == 0) {
                    string templatesPathFolder = Extentions.Utilities.LibraryUtilities.GetInstalledLibraryLocation(CurrentComponent.InstalledComponent.LibraryLocation);

                    if (InputOutputUtilities.DirectoryExists(templatesPathFolder)) {
                        InputOutputUtilities.CopyDirectoryAndSubDirectories(templatesPathFolder,
                                                                            pathToConfig,
                                                                             true,
                                                                             "*.xml");
                    }

                    // Empty folders, whether left by the copy or already there, are removed, but
                    // only inside this no-xml branch.
                    InputOutputUtilities.DeleteEmptyFolders(pathToConfig);
                }
            } catch {
            }
        }

        public static string LoadOrCreateConfigurationsFileLocation() {
            // The global cache is cleared and the AppDomain store is reinitialised before any path
            // is computed, so values cached by an earlier run are not reused.
            Revit.FramingExtensions4D.Classes.Cache.GlobalCache.CacheManager.Clear();
            AppDomainUtils.ConfigAppDomain.InitAppDomain( 
                                                Ac.Mui.Localization.Language,
                                                Properties.Resources.ApplicationData_ProductE28,
                                                Properties.Resources.ApplicationData_SubProductE28,
                                                string.Empty,
                                                string.Empty);

            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string product = Properties.Resources.ApplicationData_ProductE28;
            string subProduct = Properties.Resources.ApplicationData_SubProductE28;
            // With appData C:\AppData\Roaming, product P and sub-product S, pathRoot is
            // C:\AppData\Roaming\P\S.
            string pathRoot = Path.Combine(appData, product, subProduct);
            // The _HACK key first gets this default root; it is overwritten below with the
            // resolved one.
            AppDomainUtils.ConfigAppDomain.SetValue("ApplicationData_SubProductE28_HACK", pathRoot);

            AppDomainUtils.ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsE28.ComponentDisplayName", subProduct);
            // The folder name is the component display name, read back after being set to
            // subProduct, plus " User Settings"; for example, S gives "S User Settings".
            string folderFinishingName = AppDomainUtils.ConfigAppDomain.GetComponentDisplayName() + " User Settings";
            string specialFolderForUserSpecificFiles = AppDomainUtils.ApplicationData.GetApplicationDataAndToolFolder(folderFinishingName, true);

            AppDomainUtils.ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsE28.SpecialFolderForUserSpecificFiles", specialFolderForUserSpecificFiles);

            // Stored statically so that the per-tool setters can re-resolve paths from it later.
            _userSettingsPath = specialFolderForUserSpecificFiles;
            // The active location is resolved from the user settings folder with the default root
            // as the initial personal path, so the returned root can differ from the default.
            pathRoot = CommonControls.Services.ConfigurePathsController.Create()
              .SetDirectoryPath(specialFolderForUserSpecificFiles)
              .SetInitialPersonalPath(pathRoot)
              .GetActiveLocation();

            AppDomainUtils.ConfigAppDomain.SetValue("ApplicationData_ConfigsRootPath", pathRoot);
            AppDomainUtils.ConfigAppDomain.SetValue("ApplicationData_SubProductE28_HACK", pathRoot);
            // The window settings key points at the Tool Settings subfolder of the user settings
            // folder.
            AppDomainUtils.ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsE28.SpecialFolderForUserSpecificFiles.Window", Path.Combine(specialFolderForUserSpecificFiles, "Tool Settings"));

            return pathRoot;
        }

        /// <summary>
        /// Passes the Revit login id, Revit version, package name and minor package version to GA4
        /// tracking; any exception is swallowed, so analytics setup does not stop startup.
        /// </summary>
        public static void InitializeGA(UIApplication uiApp) {
            try {
                string email = uiApp.Application.LoginUserId;
                string measurementId = "G-XXXXXXXXXX";
                string apiSecret = "<GA4_API_SECRET>";
                string version = uiApp.Application.VersionNumber;
                string pluginName = CurrentPackage.InstalledPackage.Name;
                string pluginVersion = CurrentPackage.Package.VersionMinor.ToString();

                DataAnalytics.GoogleAnalytics.Ga4Helper.InitializeGA4Tracking(email, measurementId, apiSecret, version, pluginName, pluginVersion);
            } catch { }
        }
        private ICommandStart _command;
        /// <summary>
        /// Both paths are static, so values resolved by one command's Core are seen by every later
        /// Core in the process until LoadOrCreateConfigurationsFileLocation overwrites them.
        /// </summary>
        private static string _userSettingsPath;
        private static string _settingsRootPath; 
    }
}
