using TelvoTor.Revit.FramingExtensions4D.Classes.Utils;

namespace TelvoTor.Revit.FramingExtensions4D
{
    /// <summary>Settings each add-in sets at its start: which tool runs and where it keeps its files.</summary>
    public static class GLOBAL_PARAMETERS
    {
        /// <summary>The truss tool keeps its settings in its own application data folder.</summary>
        public static bool IsTruss;

        /// <summary>The sub-folder of the tool's configurations.</summary>
        public static string CONF_PREFIX = "";

        /// <summary>The folder that holds the workshop drawing and dimensioning configurations.</summary>
        public static string GetRootFolderOfWorkshopAndDimensioning() => ConfigurationRepositoryPathUtils.GetPathToCommonToolFolder();
    }

    /// <summary>The state the running add-in shares with the framing classes.</summary>
    public static class GLOBAL_STATE
    {
        /// <summary>The folder, under the maker's application data folder, of the settings the tools share.</summary>
        public static string CommonSettingFolderName = "";
    }
}
