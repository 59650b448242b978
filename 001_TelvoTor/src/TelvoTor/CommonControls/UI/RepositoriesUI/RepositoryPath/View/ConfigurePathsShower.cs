/*
 * Gathers the dialog's texts and paths through chained setters. ShowDialog then loads the
 * repository file and builds a small Windows Forms dialog with a path box and, when any location
 * is offered, a list of preset locations. On OK it saves the typed path as the active location.
 * The file it reads and writes is the one named by whichever of SetRepositoryDirectory and
 * SetRepositoryFullPath was called last.
 */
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
        private string _initialCompanyPath;
        private string _helpUrl;
        private string _personalPathItemLabel = "";
        private string _companyPathItemLabel = "";
        private string _sharedPathItemLabel = "";
        /// <summary>
        /// Set by SetCollapsedPersonalPath; besides dropping the personal entry from the list, it
        /// puts the company path first in the fallback for the initial text.
        /// </summary>
        private bool _collapsedPersonalPath;

        public ConfigurePathsShower SetTitle(string title) { _title = title; return this; }

        public ConfigurePathsShower SetMainOuterGroupBoxHeader(string header) { _mainOuterGroupBoxHeader = header; return this; }

        public ConfigurePathsShower SetRepositoryDirectory(string directory)
        {
            // A null directory is read as empty, so the bare file name is used, relative to the
            // working directory.
            _repositoryFullPath = Path.Combine(directory ?? "", ConfigurePathsSettingsProvider.DefaultFileName);
            return this;
        }

        public ConfigurePathsShower SetInitialPersonalPath(string path) { _initialPersonalPath = path; return this; }

        /// <summary>The repository file itself, where SetRepositoryDirectory names its folder.</summary>
        public ConfigurePathsShower SetRepositoryFullPath(string fullPath) { _repositoryFullPath = fullPath; return this; }

        public ConfigurePathsShower SetInitialCompanyPath(string path) { _initialCompanyPath = path; return this; }

        public ConfigurePathsShower SetHelpUrl(string helpUrl) { _helpUrl = helpUrl; return this; }

        /// <summary>The personal location is not offered unless it is the active one.</summary>
        public ConfigurePathsShower SetCollapsedPersonalPath() { _collapsedPersonalPath = true; return this; }

        public ConfigurePathsShower SetPersonalPathItemLabel(string label) { _personalPathItemLabel = label; return this; }

        public ConfigurePathsShower SetCompanyPathItemLabel(string label) { _companyPathItemLabel = label; return this; }

        public ConfigurePathsShower SetSharedPathItemLabel(string label) { _sharedPathItemLabel = label; return this; }

        public ConfigurePathsSettingsProvider CreateDockSettingsProvider() =>
            new ConfigurePathsSettingsProvider(_repositoryFullPath, _initialPersonalPath);

        /// <summary>True when the user confirmed a location; it is then saved as the active one.</summary>
        public bool ShowDialog()
        {
            var provider = CreateDockSettingsProvider();
            // When the file does not exist yet and an initial personal path is given, Load already
            // writes it with that path active, before the user has confirmed anything.
            var settings = provider.Load();
            using (var form = new Form { Text = _title, Width = 520, Height = 170, StartPosition = FormStartPosition.CenterScreen })
            {
                var group = new GroupBox { Text = _mainOuterGroupBoxHeader, Dock = DockStyle.Top, Height = 60 };
                // The fallback is used only when the repository lists no location. Example:
                // company C:\Co, personal D:\Me and no location shows C:\Co when collapsed,
                // otherwise D:\Me.
                var initial = settings.GetActivePath() ?? (_collapsedPersonalPath ? _initialCompanyPath ?? _initialPersonalPath : _initialPersonalPath ?? _initialCompanyPath);
                var path = new TextBox { Name = "textBoxPath", Text = initial, Dock = DockStyle.Top };
                group.Controls.Add(path);
                var locations = new ComboBox { Name = "comboBoxLocations", Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
                // List items read label, then ": ", then path. A null path gives no item, so with
                // neither path the list is not shown at all.
                if (!_collapsedPersonalPath && _initialPersonalPath != null) locations.Items.Add(_personalPathItemLabel + ": " + _initialPersonalPath);
                if (_initialCompanyPath != null) locations.Items.Add(_companyPathItemLabel + ": " + _initialCompanyPath);
                if (locations.Items.Count > 0)
                {
                    // The shared entry is the bare label, so choosing it leaves the box as it is
                    // for the user to type in.
                    locations.Items.Add(_sharedPathItemLabel);
                    locations.SelectedIndexChanged += (s, e) =>
                    {
                        var item = (string)locations.SelectedItem;
                        // Takes what follows the first ": ", so choosing Company: C:\Co puts C:\Co
                        // into the box.
                        var at = item.IndexOf(": ", System.StringComparison.Ordinal);
                        if (at >= 0) path.Text = item.Substring(at + 2);
                    };
                    group.Controls.Add(locations);
                }
                var ok = new Button { Name = "buttonOk", Text = "OK", DialogResult = DialogResult.OK, Left = 330, Top = 80 };
                var cancel = new Button { Name = "buttonCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 415, Top = 80 };
                form.Controls.AddRange(new Control[] { ok, cancel, group });
                if (!string.IsNullOrEmpty(_helpUrl))
                {
                    var help = new Button { Name = "buttonHelp", Text = "?", Left = 10, Top = 80, Width = 30 };
                    help.Click += (s, e) => TelvoTor.Utilities.WebUtils.HttpLinkLauncher.OpenLink(_helpUrl);
                    form.Controls.Add(help);
                }
                // Enter confirms and Esc cancels through these two buttons.
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                // Cancel, a closed window or a blank box saves nothing and returns false.
                if (form.ShowDialog() != DialogResult.OK || string.IsNullOrWhiteSpace(path.Text)) return false;
                // SetActivePath clears every other flag and adds the path when it is not listed
                // yet; it matches on the trimmed text exactly as typed.
                settings.SetActivePath(path.Text.Trim());
                // Save creates the file's folder first when it is missing.
                provider.Save(settings);
                return true;
            }
        }
    }
}
