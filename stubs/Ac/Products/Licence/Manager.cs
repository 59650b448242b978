// Stand-in for the maker's Ac.Products.Licence.Manager: the About box (package, version, about
// text) and the licence query. There is no licence server here: no licence is ever found.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ac.Products.Licence
{
    public static class Manager
    {
        public static bool CheckLicence(Package package, InstalledPackageBase installedPackage, string componentId) => false;

        public static void ShowAboutInfo(InstalledPackageBase installedPackage, Package package, string componentId, string aboutText, bool showLicenceButton)
        {
            var component = package.Components.GetComponent(componentId);
            var text = package.DisplayName + Environment.NewLine
                     + (component?.DisplayName ?? componentId) + Environment.NewLine
                     + "Version " + package.Definition.VersionMajor + "." + package.VersionMinor + "." + package.VersionBuild + Environment.NewLine
                     + Environment.NewLine + aboutText;
            Console.WriteLine("About: " + text.Replace(Environment.NewLine, " | "));

            using (var form = new Form { Text = "About", FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen, ClientSize = new Size(420, 220), MinimizeBox = false, MaximizeBox = false })
            {
                var label = new Label { Text = text, Location = new Point(12, 12), Size = new Size(396, 160) };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(333, 184), Size = new Size(75, 24) };
                form.Controls.Add(label);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                if (showLicenceButton)
                {
                    var licence = new Button { Text = "Licence...", Location = new Point(12, 184), Size = new Size(90, 24) };
                    licence.Click += (s, e) => MessageBox.Show("No licence is installed.", "Licence");
                    form.Controls.Add(licence);
                }

                form.ShowDialog();
            }
        }
    }
}
