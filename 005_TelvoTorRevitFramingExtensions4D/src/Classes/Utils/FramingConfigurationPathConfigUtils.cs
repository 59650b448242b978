using System.IO;
using TelvoTor.CommonControls.Services;
using TelvoTor.Utilities.AppDomainUtils;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.Utils
{
    /// <summary>The single configurations path that earlier versions kept in one file.</summary>
    public class FramingConfigurationPathSettings
    {
        public string Path { get; set; }

        /// <summary>The stored path, or null when none was stored.</summary>
        public string GetPath() => string.IsNullOrEmpty(Path) ? null : Path;
    }

    /// <summary>Where the framing tools keep their configuration files.</summary>
    public static class FramingConfigurationPathConfigUtils
    {
        private const string OldSettingsFileName = "FramingConfigurationPath.xml";

        public static FramingConfigurationPathSettings GetPathSettingsOld() =>
            ApplicationData.DeserializeXmlFromPath(typeof(FramingConfigurationPathSettings), GetOldSettingsFullPath())
                as FramingConfigurationPathSettings ?? new FramingConfigurationPathSettings();

        public static void SetPath(FramingConfigurationPathSettings settings, string path)
        {
            settings.Path = path;
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(GetOldSettingsFullPath()));
            ApplicationData.SerializeXmlWithPath(settings, GetOldSettingsFullPath());
        }

        /// <summary>The active location chosen in the user's configuration files location dialog.</summary>
        public static string GetPathSettings() =>
            ConfigurePathsController.Create()
                .SetDirectoryPath(ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsE28.SpecialFolderForUserSpecificFiles", ""))
                .GetActiveLocation();

        private static string GetOldSettingsFullPath() =>
            System.IO.Path.Combine(ApplicationData.GetApplicationDataAndToolFolder(), OldSettingsFileName);
    }
}
