/*
 * Stores form bounds by form Name in one XML list in application data. SaveFormData reads the
 * whole list, drops entries with the form's name and appends the current bounds, so that name ends
 * up with one entry. LoadFormData applies a saved entry only when it has a positive size and
 * overlaps some screen's working area.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TelvoTor.Utilities.AppDomainUtils;

namespace TelvoTor.Revit.Extentions.Common.FormSettings
{
    /// <summary>Keeps each form's place and size (by its name) in a settings file, to open it there again.</summary>
    public static class FormSettingsManager
    {
        public const string FileName = "FormSettings.xml";

        public static void LoadFormData(Form form)
        {
            var saved = Read().FirstOrDefault(s => s.Name == form.Name);
            // A missing entry or a zero or negative size leaves the form's own start position and
            // size.
            if (saved == null || saved.Width <= 0 || saved.Height <= 0)
            {
                return;
            }

            var bounds = new Rectangle(saved.Left, saved.Top, saved.Width, saved.Height);
            // Bounds that meet no screen's working area, such as those of a disconnected monitor,
            // are ignored.
            if (Screen.AllScreens.Any(s => s.WorkingArea.IntersectsWith(bounds)))
            {
                form.StartPosition = FormStartPosition.Manual;
                form.Bounds = bounds;
            }
        }

        public static void SaveFormData(Form form)
        {
            var all = Read().Where(s => s.Name != form.Name).ToList();
            // A maximized or minimized form stores its restore bounds, so it reopens at its normal
            // size.
            var bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            all.Add(new FormData { Name = form.Name, Left = bounds.Left, Top = bounds.Top, Width = bounds.Width, Height = bounds.Height });
            ApplicationData.SerializeXml(all, FileName);
        }

        private static List<FormData> Read()
        {
            return (List<FormData>)ApplicationData.DeserializeXml(typeof(List<FormData>), FileName) ?? new List<FormData>();
        }

        [Serializable]
        public class FormData
        {
            public string Name { get; set; }
            public int Left { get; set; }
            public int Top { get; set; }
            public int Width { get; set; }
            public int Height { get; set; }
        }
    }
}
