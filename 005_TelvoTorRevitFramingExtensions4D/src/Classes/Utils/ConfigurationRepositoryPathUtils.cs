/*
 * Resolves, creates and lets the user choose the folders where the framing tool keeps its settings
 * and configuration files. In truss mode the main folder is a fixed application-data tool folder.
 * Otherwise it comes from stored path settings, and if none is stored it falls back to the common
 * tool folder and saves that fallback. Every configuration subfolder getter builds on
 * GetPathToCommonToolFolder, which returns GetFramingToolsMainToolFolder, so changing that method
 * moves all of them. ConfigurePath shows a dialog and then records a "Tool Settings" folder under
 * the chosen location in shared configuration.
 */
using System;
using System.Windows.Forms;
using TelvoTor.CommonControls.UI.RepositoriesUI.RepositoryPath.View;
using TelvoTor.Utilities;
using TelvoTor.Utilities.AppDomainUtils;
using Ac.Mui;
using System.IO;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.Utils
{
    public static class ConfigurationRepositoryPathUtils
    {
        public static bool CreateDefaultConfigurationFilesLocationUserSettingsPathXml(string configDirectoryPath = null)
        {
            // A null argument falls back to the configured user-specific folder, with an empty
            // string when that key is absent.
            configDirectoryPath = configDirectoryPath ?? ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsE28.SpecialFolderForUserSpecificFiles", "");
            string initialPath = GetPathToCommonToolFolderNotChanging();
            // No dialog is shown here. The result is true only when loading the dock settings
            // provider yields at least one configuration.
            return new ConfigurePathsShower()
                .SetRepositoryDirectory(configDirectoryPath)
                .SetInitialPersonalPath(initialPath)
                .CreateDockSettingsProvider().Load().Configs.Count > 0;
        }

        public static bool ConfigurePath(string formTitle, string formSubtitle = null, string configDirectoryPath = null)
        {
            configDirectoryPath = configDirectoryPath ?? ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsE28.SpecialFolderForUserSpecificFiles", "");
            string initialPath = GetPathToCommonToolFolderNotChanging();
            bool isConfigured = new ConfigurePathsShower()
                .SetTitle(formTitle)
                .SetMainOuterGroupBoxHeader(formSubtitle ?? Localization.GetString("labelSelectWhereToStoreFramingConfigFiles"))
                .SetRepositoryDirectory(configDirectoryPath)
                .SetInitialPersonalPath(initialPath)
                .ShowDialog();

            // The "Tool Settings" path is stored only when the dialog reports success and the
            // active location exists. Otherwise the earlier stored value is kept.
            if (isConfigured)
            {
                string activeLocation = CommonControls.Services.ConfigurePathsController.Create()
                    .SetDirectoryPath(configDirectoryPath).GetActiveLocation();
                if (InputOutputUtilities.DirectoryExists(activeLocation))
                {
                    // For example, an active location of D:\Repo gives D:\Repo\Tool Settings.
                    string path = Path.Combine(activeLocation, "Tool Settings");
                    ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsE28.SpecialFolderForUserSpecificFiles.Window", path);
                }
            }

            return isConfigured;
        }

        //Do not assign Common Tool path to "personal" tool path or framwor Framing Configurations location
        public static string GetPathToCommonToolFolderNotChanging()
        {
            string path;
            // The truss folder is taken directly from application data. Other products nest the
            // common settings folder inside the tool-name folder under the roaming AppData folder.
            if (GLOBAL_PARAMETERS.IsTruss)
            {
                path = ApplicationData.GetApplicationDataAndToolFolder();
            }
            else
            {
                string pathTool = ApplicationData.GetFolderNameInFolder(ApplicationData.GetToolNameFolderName(), Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
                path = ApplicationData.GetFolderNameInFolder(GLOBAL_STATE.CommonSettingFolderName, pathTool);
            }

            // Because of this check, every call creates the folder if it is missing, so callers
            // get an existing directory.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            return path;
        }


        public static string GetFramingToolsMainToolFolder()
        {
            if (GLOBAL_PARAMETERS.IsTruss)
            {
                string mainTrussToolPath = GetPathToCommonToolFolderNotChanging();
                // In this product mode the subproduct folder name from configuration is appended
                // to the truss path.
                if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
                {
                    mainTrussToolPath = Path.Combine(mainTrussToolPath, ConfigAppDomain.GetValue("ApplicationData_SubProductE28CLT", ""));
                }
                return mainTrussToolPath;
            }

            var pathSettings = FramingConfigurationPathConfigUtils.GetPathSettingsOld();
            
            string path = pathSettings.GetPath();
            // The fallback is written back to the path settings, so later calls read the same
            // folder.
            if (path == null)
            {
                path = GetPathToCommonToolFolderNotChanging();
                FramingConfigurationPathConfigUtils.SetPath(pathSettings, path);    //in case the user doesn't see this form
                
            }

            
            
            // In this mode the base comes from GetPathSettings instead of the old settings read
            // above, and the subproduct folder is appended to it.
            if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
            {
                path = FramingConfigurationPathConfigUtils.GetPathSettings();
                path = Path.Combine(path, ConfigAppDomain.GetValue("ApplicationData_SubProductE28CLT", ""));
                

            }


            return path;
        }

        public static string GetPathToFramingConfigurations()
        {
            // The configuration prefix is the last folder, for example <tool>\Framing
            // Configurations\<prefix>.
            return Path.Combine(GetPathToFramingConfigurationsMainFolder(),GLOBAL_PARAMETERS.CONF_PREFIX);
        }


        private static string GetPathToFramingConfigurationsMainFolder()
        {
            return Path.Combine(GetPathToCommonToolFolder(), "Framing Configurations");
        }

        public static string GetPathToShopDrawingConfigurationsMainFolder()
        {
            // The folder name is nested twice, giving <tool>\Shop Drawing Configurations\Shop
            // Drawing Configurations\<prefix>.
            return Path.Combine(GetPathToCommonToolFolder(), "Shop Drawing Configurations", "Shop Drawing Configurations", GLOBAL_PARAMETERS.CONF_PREFIX);
        }

        public static string GetPathToFrameDimensioningConfigurationsMainFolder()
        {
            return Path.Combine(GetPathToCommonToolFolder(), "Shop Drawing Configurations", "Dimensioning Configurations", GLOBAL_PARAMETERS.CONF_PREFIX);
        }

        public static string GetOrCreatePathToSelectionFiltersConfigurations()
        {
            string filterPath = Path.Combine(GetPathToCommonToolFolder(), "Selection Filters Configurations");
            try
            {
                // CreateDirectory does nothing if the folder already exists. If it fails, the
                // method returns an empty string, which callers must check for.
                Directory.CreateDirectory(filterPath);
            }
            catch (Exception)
            {
                filterPath = string.Empty;
            }
            return filterPath;
        }


        public static string GetPathToCommonToolFolder()
        {
            return GetFramingToolsMainToolFolder();
        }




        public static void DeleteDefaultFramingConfigurationsFolder()
        {
            try
            {
                // This recursively removes the whole common tool folder, not only the framing
                // configurations. Any error is swallowed, so a failed delete goes unreported.
                Directory.Delete(GetPathToCommonToolFolderNotChanging(), true);
            }
            catch
            {
                // ignored
            }
        }

    }
}
