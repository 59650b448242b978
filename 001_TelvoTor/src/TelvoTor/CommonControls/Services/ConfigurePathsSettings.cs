using System.Collections.Generic;
using System.IO;
using System.Linq;
using TelvoTor.Utilities.AppDomainUtils;

namespace TelvoTor.CommonControls.Services
{
    /// <summary>One configured location of the settings files.</summary>
    public class ConfigurePathItem
    {
        public string Path { get; set; }
        public bool IsActive { get; set; }
    }

    /// <summary>The locations configured in one repository file; one of them is active.</summary>
    public class ConfigurePathsSettings
    {
        public List<ConfigurePathItem> Configs { get; set; } = new List<ConfigurePathItem>();

        public string GetActivePath() => (Configs.FirstOrDefault(c => c.IsActive) ?? Configs.FirstOrDefault())?.Path;

        public void SetActivePath(string path)
        {
            Configs.ForEach(c => c.IsActive = false);
            var item = Configs.FirstOrDefault(c => c.Path == path);
            if (item == null) Configs.Add(item = new ConfigurePathItem { Path = path });
            item.IsActive = true;
        }
    }

    /// <summary>
    /// Reads and writes the repository file. Loading a repository that has no file yet creates it,
    /// with the initial personal path as its one active location.
    /// </summary>
    public class ConfigurePathsSettingsProvider
    {
        public const string DefaultFileName = "PathSettings.xml";

        private readonly string _fullPath;
        private readonly string _initialPersonalPath;

        public ConfigurePathsSettingsProvider(string fullPath, string initialPersonalPath)
        {
            _fullPath = fullPath;
            _initialPersonalPath = initialPersonalPath;
        }

        public ConfigurePathsSettings Load()
        {
            if (ApplicationData.DeserializeXmlFromPath(typeof(ConfigurePathsSettings), _fullPath) is ConfigurePathsSettings settings)
                return settings;

            settings = new ConfigurePathsSettings();
            if (!string.IsNullOrEmpty(_initialPersonalPath))
            {
                settings.SetActivePath(_initialPersonalPath);
                Save(settings);
            }
            return settings;
        }

        public void Save(ConfigurePathsSettings settings)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_fullPath));
            ApplicationData.SerializeXmlWithPath(settings, _fullPath);
        }
    }
}
