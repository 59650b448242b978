using System.IO;

namespace TelvoTor.CommonControls.Services
{
    /// <summary>Answers which configured location of a repository is the active one.</summary>
    public class ConfigurePathsController
    {
        private string _directoryPath;

        public static ConfigurePathsController Create() => new ConfigurePathsController();

        public ConfigurePathsController SetDirectoryPath(string directoryPath)
        {
            _directoryPath = directoryPath;
            return this;
        }

        public string GetActiveLocation() =>
            new ConfigurePathsSettingsProvider(Path.Combine(_directoryPath ?? "", ConfigurePathsSettingsProvider.DefaultFileName), null)
                .Load().GetActivePath();
    }
}
