/*
 * Lets the user pick Revit category names from a list. On load, and whenever the Model box
 * changes, FillList collects either placed elements or element types from the document. It keeps
 * those whose category id is in CategoryIds, or all of them when that is null, groups them by
 * category name, refills the list and reselects the names in PreselectedCategoryNames. After OK,
 * GetSelectedCategories maps the selected names to categories, and GetSelectedCategoriesElements
 * wraps the collected elements of those categories. MyGUI separately places a form at the mouse
 * pointer, inside the screen's working area.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using TelvoTor.ElementExtentions;

namespace TelvoTor.Revit.Extentions.Common.Controls
{
    /// <summary>
    /// Lets the user choose categories of the document: those of its placed elements (Model
    /// ticked) or of its element types, limited to CategoryIds when given.
    /// </summary>
    public class SelectCategoryForm : Form
    {
        protected Document _dbDocument;
        /// <summary>
        /// Keyed by category name; when several categories share a name, only the first one met is
        /// kept.
        /// </summary>
        protected Dictionary<string, Category> _categories = new Dictionary<string, Category>();
        /// <summary>
        /// The elements found by the last fill; selected elements are later taken from here without
        /// a new query.
        /// </summary>
        protected List<Element> _elements = new List<Element>();
        public CheckBox checkBoxModel;
        public ListBox listBoxCategories;
        protected Button buttonOk;
        protected Button buttonCancel;

        public SelectCategoryForm()
        {
            Text = Ac.Mui.Localization.GetString("globalCaptionSelectCategories", "Categories");
            ClientSize = new Size(320, 420);
            StartPosition = FormStartPosition.CenterParent;
            checkBoxModel = new CheckBox { Name = "checkBoxModel", Text = "Model", Checked = true, Dock = DockStyle.Top };
            listBoxCategories = new ListBox { Name = "listBoxCategories", Dock = DockStyle.Fill, IntegralHeight = false };
            buttonOk = new Button { Name = "buttonOk", Text = "OK" };
            buttonCancel = new Button { Name = "buttonCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { buttonCancel, buttonOk });
            Controls.Add(listBoxCategories);
            Controls.Add(checkBoxModel);
            Controls.Add(buttons);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;

            Load += (s, e) => SelectCategory_Load(s, e);
            buttonOk.Click += (s, e) => buttonOk_Click(s, e);
            listBoxCategories.SelectedIndexChanged += (s, e) => listBoxCategories_SelectedIndexChanged(s, e);
            // Toggling Model rebuilds the list and applies the preselection again, so any choice
            // made by hand is dropped.
            checkBoxModel.CheckedChanged += (s, e) => FillList();
        }

        /// <summary>multiSelect lets the user choose several categories.</summary>
        public SelectCategoryForm(Document document, bool multiSelect) : this()
        {
            _dbDocument = document;
            listBoxCategories.SelectionMode = multiSelect ? SelectionMode.MultiExtended : SelectionMode.One;
        }

        /// <summary>The categories (BuiltInCategory numbers) offered; null offers all.</summary>
        public HashSet<long> CategoryIds { get; set; }

        /// <summary>The names of the categories selected when the form opens.</summary>
        public List<string> PreselectedCategoryNames { get; set; } = new List<string>();

        public virtual void GetAllCategories()
        {
            var collector = new FilteredElementCollector(_dbDocument);
            // Elements without a category are skipped; the integer id is widened to long for the
            // CategoryIds lookup.
            _elements = (checkBoxModel.Checked ? collector.WhereElementIsNotElementType() : collector.WhereElementIsElementType())
                        .Where(e => e.Category != null && (CategoryIds == null || CategoryIds.Contains(e.Category.Id.IntegerValue))).ToList();
            // Grouping by name merges categories that share a name, e.g. two categories both named
            // "Doors" give one key.
            _categories = _elements.Select(e => e.Category).GroupBy(c => c.Name).OrderBy(g => g.Key).ToDictionary(g => g.Key, g => g.First());
        }

        protected virtual void SetDefaultItems()
        {
            for (var i = 0; i < listBoxCategories.Items.Count; i++)
            {
                // Every item is set one way or the other, so only the preselected names end up
                // selected.
                listBoxCategories.SetSelected(i, PreselectedCategoryNames.Contains(listBoxCategories.Items[i].ToString()));
            }
        }

        protected virtual void SelectCategory_Load(object sender, EventArgs e)
        {
            FillList();
        }

        protected virtual void buttonOk_Click(object sender, EventArgs e)
        {
            // buttonOk carries no DialogResult of its own, so OK is set here before closing.
            DialogResult = DialogResult.OK;
            Close();
        }

        protected virtual void listBoxCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        public Dictionary<string, Category> GetSelectedCategories()
        {
            // Selected names that are not in _categories are skipped.
            return listBoxCategories.SelectedItems.Cast<object>().Select(i => i.ToString()).Where(_categories.ContainsKey)
                                    .ToDictionary(n => n, n => _categories[n]);
        }

        /// <summary>The listed elements of the selected categories.</summary>
        public List<ElementInfoCS> GetSelectedCategoriesElements()
        {
            var names = GetSelectedCategories().Keys;
            // Uses the elements of the last fill, so the Model setting at that time decides
            // whether placed elements or types come back.
            return _elements.Where(e => names.Contains(e.Category.Name)).Select(e => new ElementInfoCS(e, true)).ToList();
        }

        private void FillList()
        {
            GetAllCategories();
            listBoxCategories.Items.Clear();
            listBoxCategories.Items.AddRange(_categories.Keys.Cast<object>().ToArray());
            SetDefaultItems();
        }
    }

    public static class MyGUI
    {
        /// <summary>Opens the form where the mouse is, kept on the screen.</summary>
        public static void SetFormLocationByMouse(Form form)
        {
            // The form's corner goes to the cursor but is clamped inside the working area: on a
            // 0–1920 area, with a 400-wide form and the cursor at x 1800, Left becomes min(1800,
            // 1520) = 1520.
            var area = Screen.FromPoint(Cursor.Position).WorkingArea;
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(Math.Max(area.Left, Math.Min(Cursor.Position.X, area.Right - form.Width)),
                                      Math.Max(area.Top, Math.Min(Cursor.Position.Y, area.Bottom - form.Height)));
        }
    }
}
