using System.IO;

namespace TelvoTor.CommonControls.Services
{
    /// <summary>Answers which configured location of a repository is the active one.</summary>
    public class ConfigurePathsController
    {
        private string _directoryPath;
        private string _initialPersonalPath;

        public static ConfigurePathsController Create() => new ConfigurePathsController();

        public ConfigurePathsController SetDirectoryPath(string directoryPath)
        {
            _directoryPath = directoryPath;
            return this;
        }

        /// <summary>The location that becomes the active one while the repository has none.</summary>
        public ConfigurePathsController SetInitialPersonalPath(string initialPersonalPath)
        {
            _initialPersonalPath = initialPersonalPath;
            return this;
        }

        public string GetActiveLocation() =>
            new ConfigurePathsSettingsProvider(Path.Combine(_directoryPath ?? "", ConfigurePathsSettingsProvider.DefaultFileName), _initialPersonalPath)
                .Load().GetActivePath();
    }
}
