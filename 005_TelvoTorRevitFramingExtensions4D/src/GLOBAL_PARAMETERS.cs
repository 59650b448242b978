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

        /// <summary>The sub-folders of the smart dimensions, view and dimensioning configurations.</summary>
        public static string SDIM_CONFS_FOLDER_NAME = "";
        public static string VIEW_CONFS_FOLDER_NAME = "";
        public static string DIM_CONFS_FOLDER_NAME = "";

        /// <summary>The wall tool runs (rather than another framing tool).</summary>
        public static bool IsWallPlus;

        /// <summary>The folder that holds the workshop drawing and dimensioning configurations.</summary>
        public static string GetRootFolderOfWorkshopAndDimensioning() => ConfigurationRepositoryPathUtils.GetPathToCommonToolFolder();
    }

    /// <summary>The state the running add-in shares with the framing classes.</summary>
    public static class GLOBAL_STATE
    {
        /// <summary>The folder, under the maker's application data folder, of the settings the tools share.</summary>
        public static string CommonSettingFolderName = "";

        /// <summary>The kind of host the running tool works on.</summary>
        public static Classes.DataClasses.FrameHostType FRAME_HOST_TYPE;

        /// <summary>The add-in that the smart assemblies' dynamic updates are registered for.</summary>
        public static Classes.WorkShop.Managers.SmartAssembliesAddinInfo SMART_ASSEMBLIES_DYNAMIC_SETTINGS;
    }

    /// <summary>The settings of the running command.</summary>
    public static class GLOBAL_SETTINGS
    {
        /// <summary>The document the command runs on.</summary>
        public static Autodesk.Revit.DB.Document DocumentStatic;

        /// <summary>Dimensions are made by the framing dimensioning system rather than the smart dimensions.</summary>
        public static bool UseFramingDimensioningSystem;
    }
}
