/*
 * Reuses the category picker form to make the user pick exactly a given number of elements from a
 * named list. ShowDialog fills the list with one item per entry, each tagged with its Element, and
 * keeps the remaining count in the title. OK is refused with a message until the selection count
 * equals the requested count. After that, SelectedElements holds the chosen elements and the
 * dialog closes with OK.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Ac.Mui;
using TelvoTor.Revit.Extentions.Common.Controls;
using Autodesk.Revit.DB;

namespace TelvoTor.Revit.DynamicLegend
{
    public class SelectEmptyViews : SelectCategoryForm
    {
        /// <summary>
        /// Null until OK succeeds; then it holds the Element tags of the selected items.
        /// </summary>
        public List<Element> SelectedElements;
        string _caption;
        string _itemsLeftText;
        int _count;

        public SelectEmptyViews()
        {
        }

        public SelectEmptyViews(Document document, string caption) : base(document, true)
        {
            _caption = caption;
            _itemsLeftText = Localization.GetString("globalCaptionItemsLeft");
            this.Text = _caption;
        }
        
        public DialogResult ShowDialog(SortedDictionary<string, Element> data, int count)
        {
            _count = count;
            // Items are added in the SortedDictionary's key order.
            listBoxCategories.Items.Clear();
            foreach (var item in data)
            {
                ListViewItem li = new ListViewItem();
                li.Text = item.Key;
                li.Tag = item.Value;
                listBoxCategories.Items.Add(li);
            }
            MyGUI.SetFormLocationByMouse(this);
            SetDefaultItems();
            RefreshForm();
            return base.ShowDialog();
        }

        /// <summary>
        /// An empty override, so the base form's load logic does not run and the list comes only
        /// from ShowDialog.
        /// </summary>
        protected override void SelectCategory_Load(object sender, System.EventArgs e)
        {
        }

        protected override void buttonOk_Click(object sender, System.EventArgs e)
        {
            // Selecting more items than requested is refused just like selecting fewer.
            if (_count != listBoxCategories.SelectedItems.Count)
            {
                UtilitiesDynamicLegend.ShowText(Localization.GetString("message002", new object[] { _count.ToString(), listBoxCategories.SelectedItems.Count.ToString() }));
                return;
            }
            SelectedElements = new List<Element>();
            foreach (var item in listBoxCategories.SelectedItems)
            {
                var el = ((ListViewItem)item).Tag as Element;
                SelectedElements.Add(el);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        void RefreshForm()
        {
            // Example: with count 3 and one item selected, the title shows the caption, the
            // items-left text and 2. The number goes negative if more than count items are
            // selected.
            int count = _count - listBoxCategories.SelectedItems.Count;
            this.Text = _caption + " : " + _itemsLeftText + " - " + count;
        }

        protected override void listBoxCategories_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            RefreshForm();
        }
    }
}
