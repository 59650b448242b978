using System.IO;
using System.Windows.Forms;
using TelvoTor.CommonControls.Services;

namespace TelvoTor.CommonControls.UI.RepositoriesUI.RepositoryPath.View
{
    /// <summary>
    /// Sets up and shows the dialog where the user chooses where a tool keeps its settings files;
    /// the choice becomes the repository's active location.
    /// </summary>
    public class ConfigurePathsShower
    {
        private string _title = "";
        private string _mainOuterGroupBoxHeader = "";
        private string _repositoryFullPath;
        private string _initialPersonalPath;

        public ConfigurePathsShower SetTitle(string title) { _title = title; return this; }

        public ConfigurePathsShower SetMainOuterGroupBoxHeader(string header) { _mainOuterGroupBoxHeader = header; return this; }

        public ConfigurePathsShower SetRepositoryDirectory(string directory)
        {
            _repositoryFullPath = Path.Combine(directory ?? "", ConfigurePathsSettingsProvider.DefaultFileName);
            return this;
        }

        public ConfigurePathsShower SetInitialPersonalPath(string path) { _initialPersonalPath = path; return this; }

        public ConfigurePathsSettingsProvider CreateDockSettingsProvider() =>
            new ConfigurePathsSettingsProvider(_repositoryFullPath, _initialPersonalPath);

        /// <summary>True when the user confirmed a location; it is then saved as the active one.</summary>
        public bool ShowDialog()
        {
            var provider = CreateDockSettingsProvider();
            var settings = provider.Load();
            using (var form = new Form { Text = _title, Width = 520, Height = 170, StartPosition = FormStartPosition.CenterScreen })
            {
                var group = new GroupBox { Text = _mainOuterGroupBoxHeader, Dock = DockStyle.Top, Height = 60 };
                var path = new TextBox { Name = "textBoxPath", Text = settings.GetActivePath() ?? _initialPersonalPath, Dock = DockStyle.Top };
                group.Controls.Add(path);
                var ok = new Button { Name = "buttonOk", Text = "OK", DialogResult = DialogResult.OK, Left = 330, Top = 80 };
                var cancel = new Button { Name = "buttonCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 415, Top = 80 };
                form.Controls.AddRange(new Control[] { ok, cancel, group });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog() != DialogResult.OK || string.IsNullOrWhiteSpace(path.Text)) return false;
                settings.SetActivePath(path.Text.Trim());
                provider.Save(settings);
                return true;
            }
        }
    }
}
