/*
 * A WinForms control that shows a DataTable in a grid next to a grouping tree, all built in code.
 * Init binds the table's DefaultView and builds the tree from the grouping fields the controller
 * reports. Selecting a node lets the hosting form set RowFilter. SetData then joins RowFilter and
 * RowFilterGrid into one DataView RowFilter expression. Sorting goes through SortDataEvent first
 * and falls back to DataView.Sort. The grouping dialog saves the ticked fields through the
 * controller's filter and rebuilds the tree, and CollectUiData and SetUiData carry the selected
 * node across a refresh by its path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.UI;
using TelvoTor.ElementExtentions.StorageClasses;
using TelvoTor.Revit.Extentions.Common.Controls.DataSerializations;
using TelvoTor.Revit.Extentions.Common.Interfaces;
using TelvoTor.Revit.Extentions.Utilities;

namespace TelvoTor.Revit.Extentions.Common.Controls
{
    /// <summary>
    /// A table of rows with a grouping tree beside it: selecting a node shows the rows of that
    /// group. Below are the buttons that choose the columns, the categories and the grouping.
    /// </summary>
    public class BidBrowser : UserControl
    {
        public SplitContainer splitContainer1;
        public TreeView treeView;
        public TableLayoutPanel tableLayoutPanelGrid;
        public TableLayoutPanel tableLayoutPanel4;
        public DataGridView dataGridView;
        public Button btGeneric;
        public Button GenericButton1;
        public Button buttonConfigureGrouping;
        public Button buttonDrawTable;
        public ContextMenuStrip GridContextMenu;

        /// <summary>
        /// FilterRows replaces this reference, so outside holders of the old table stop seeing the
        /// shown rows.
        /// </summary>
        public DataTable _dataTable;
        private BidBrowserControler _controler;
        /// <summary>
        /// Both which columns show and their display order come from this list.
        /// </summary>
        private List<string> _selectedParameters = new List<string>();
        /// <summary>
        /// Tree path of the node selected before a refresh, stored by CollectUiData and matched by
        /// SetUiData.
        /// </summary>
        private string _selectedNodePath;

        public event EventHandler TreeAfterSelect;
        public event EventHandler<BidBrowserSortDataEventArgs> SortDataEvent;
        public event EventHandler DataUpdate;
        public event EventHandler AfterConfigure;

        public BidBrowser()
        {
            // HideSelection false keeps the selected group highlighted while focus is in the grid.
            treeView = new TreeView { Name = "treeView", Dock = DockStyle.Fill, HideSelection = false };
            dataGridView = new DataGridView { Name = "dataGridView", Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
            GridContextMenu = new ContextMenuStrip { Name = "GridContextMenu" };
            GridContextMenu.Items.Add(new ToolStripMenuItem("Change value") { Name = "menuItemChangeValue" });
            GridContextMenu.Items.Add(new ToolStripSeparator { Name = "toolStripSeparator1" });
            GridContextMenu.Items.Add(new ToolStripMenuItem("Copy value") { Name = "menuItemCopyValue" });
            GridContextMenu.Items.Add(new ToolStripSeparator { Name = "toolStripSeparator3" });
            dataGridView.ContextMenuStrip = GridContextMenu;

            // The grid fills the first column; the second is auto-sized and holds nothing here.
            tableLayoutPanelGrid = new TableLayoutPanel { Name = "tableLayoutPanelGrid", Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 1 };
            tableLayoutPanelGrid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tableLayoutPanelGrid.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tableLayoutPanelGrid.Controls.Add(dataGridView, 0, 0);

            splitContainer1 = new SplitContainer { Name = "splitContainer1", Dock = DockStyle.Fill };
            splitContainer1.Panel1.Controls.Add(treeView);
            splitContainer1.Panel2.Controls.Add(tableLayoutPanelGrid);

            btGeneric = new Button { Name = "btGeneric", Text = "Columns...", AutoSize = true };
            GenericButton1 = new Button { Name = "GenericButton1", Text = "Categories...", AutoSize = true };
            buttonConfigureGrouping = new Button { Name = "buttonConfigureGrouping", Text = "Grouping...", AutoSize = true };
            buttonDrawTable = new Button { Name = "buttonDrawTable", Text = "Draw table", AutoSize = true };
            // Four auto-sized columns hold the buttons and the fifth, at 100 percent, takes the
            // leftover width.
            tableLayoutPanel4 = new TableLayoutPanel { Name = "tableLayoutPanel4", Dock = DockStyle.Bottom, ColumnCount = 5, RowCount = 1, AutoSize = true };
            for (var i = 0; i < 4; i++)
            {
                tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            }

            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tableLayoutPanel4.Controls.Add(btGeneric, 0, 0);
            tableLayoutPanel4.Controls.Add(GenericButton1, 1, 0);
            tableLayoutPanel4.Controls.Add(buttonConfigureGrouping, 2, 0);
            tableLayoutPanel4.Controls.Add(buttonDrawTable, 3, 0);

            Controls.Add(splitContainer1);
            Controls.Add(tableLayoutPanel4);

            treeView.AfterSelect += TreeView_AfterSelect;
            buttonConfigureGrouping.Click += ButtonConfigureGrouping_Click;
            // Mono makes the grid's columns again when the form is shown; they get their settings back.
            dataGridView.DataBindingComplete += (s, e) => ShowColumns();
            // A header click replaces the whole sort with that one column, ascending, e.g.
            // "[Mark]".
            dataGridView.ColumnHeaderMouseClick += (s, e) => SortDataGridView(new List<string> { "[" + dataGridView.Columns[e.ColumnIndex].DataPropertyName + "]" });
        }

        /// <summary>Set when the shown data must be read again from the model.</summary>
        public bool RefreshDataNeeded { get; set; }

        /// <summary>The grouping values of the selected tree node (field = value).</summary>
        public List<KeyValue> RowFilter { get; set; } = new List<KeyValue>();

        /// <summary>Cell values the rows must also have (column = value).</summary>
        public List<KeyValue> RowFilterGrid { get; set; } = new List<KeyValue>();

        /// <summary>The sort of the rows: bracketed column names, each optionally followed by DESC.</summary>
        public List<string> Sort { get; set; } = new List<string>();

        /// <summary>True while saved settings are being put back.</summary>
        public bool DataSettingsStarted { get; set; } = true;

        public void Init(UIApplication uiApp, DataTable dataTable, List<string> selectedParameters, BidBrowserControler controler)
        {
            _dataTable = dataTable;
            _controler = controler;
            // A null list becomes empty, which hides every column in ShowColumns.
            _selectedParameters = selectedParameters ?? new List<string>();
            // The table's columns take the parameters' order: Mono's grid keeps a column's place only by that.
            var shown = _selectedParameters.Where(p => _dataTable?.Columns.Contains(p) == true).ToList();
            for (var i = 0; i < shown.Count; i++)
            {
                _dataTable.Columns[shown[i]].SetOrdinal(i);
            }

            // Binding the DefaultView lets RowFilter and Sort act on the grid without copying
            // rows.
            dataGridView.DataSource = _dataTable?.DefaultView;
            ShowColumns();
            FillTree();
        }

        /// <summary>Shows the rows that pass the grouping filter and the cell filter.</summary>
        public void SetData()
        {
            if (_dataTable == null)
            {
                return;
            }

            // Keys that are not columns are dropped, and each value is converted to the column's
            // type first. Group Level=1 plus cell Mark=A gives two expressions joined by AND; with
            // no filters the result is empty and all rows show.
            var filters = (RowFilter ?? new List<KeyValue>()).Concat(RowFilterGrid ?? new List<KeyValue>())
                          .Where(kv => _dataTable.Columns.Contains(kv.Key))
                          .Select(kv => DataSetUtilities.GetString4RowFilter(kv.Key, Parse(kv.Key, kv.Value)));
            _dataTable.DefaultView.RowFilter = string.Join(" AND ", filters);
            // Raised after every refilter, including one that leaves the rows unchanged.
            DataUpdate?.Invoke(this, EventArgs.Empty);
        }

        public void FilterByCells(List<KeyValue> cellFilter)
        {
            // Null clears the cell filter; the group filter from RowFilter stays.
            RowFilterGrid = cellFilter ?? new List<KeyValue>();
            SetData();
        }

        /// <summary>Sorts the rows; a SortDataEvent handler may do it instead.</summary>
        public void SortDataGridView(List<string> sort)
        {
            // Stored before the handlers run, so Sort holds the request even when a handler sorts.
            Sort = sort;
            var args = new BidBrowserSortDataEventArgs(sort);
            SortDataEvent?.Invoke(this, args);
            if (!args.Handled && _dataTable != null)
            {
                // Joins the entries with commas, e.g. ["[Level]", "[Mark] DESC"] becomes "[Level],
                // [Mark] DESC".
                _dataTable.DefaultView.Sort = string.Join(", ", sort);
            }
        }

        /// <summary>Remembers the selected group, to select it again after the data changed.</summary>
        public void CollectUiData()
        {
            _selectedNodePath = treeView.SelectedNode?.FullPath;
        }

        public void SetUiData()
        {
            // Searches every node depth-first and takes the first with the same path; if none
            // matches, the selection is left as it is.
            var node = Nodes(treeView.Nodes).FirstOrDefault(n => n.FullPath == _selectedNodePath);
            if (node != null)
            {
                treeView.SelectedNode = node;
            }
        }

        /// <summary>Keeps only the rows (DataRow objects) that pass the test.</summary>
        public void FilterRows(Func<object, bool> predicate)
        {
            // Clone copies the columns but no rows, and ImportRow copies each kept row into it.
            var kept = _dataTable.Clone();
            foreach (DataRow row in _dataTable.Rows)
            {
                if (predicate(row))
                {
                    kept.ImportRow(row);
                }
            }

            _dataTable = kept;
            // The new table's view starts with no filter or sort; SetData then puts the row filter
            // back.
            dataGridView.DataSource = _dataTable.DefaultView;
            ShowColumns();
            SetData();
        }

        private void ShowColumns()
        {
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                var index = _selectedParameters.IndexOf(column.DataPropertyName);
                column.Visible = index >= 0;
                if (index >= 0)
                {
                    // Hidden columns keep their place, and the index is capped at the last column:
                    // with 3 columns, index 5 becomes 2.
                    column.DisplayIndex = Math.Min(index, dataGridView.Columns.Count - 1);
                }
            }
        }

        /// <summary>A root node for all rows, then one level per grouping field with its values.</summary>
        private void FillTree()
        {
            treeView.Nodes.Clear();
            var root = treeView.Nodes.Add(Ac.Mui.Localization.GetString("globalCaptionAll", "All"));
            // Without a controller or a table there are no grouping fields, so only the root node
            // is built.
            var fields = _controler == null || _dataTable == null ? new string[0] : _controler.GetFilterSelectedFields(out _);
            AddNodes(root, _dataTable?.Rows.Cast<DataRow>().ToList() ?? new List<DataRow>(), fields.Where(_dataTable.Columns.Contains).ToList(), 0);
            // Selecting the root raises AfterSelect, so the hosting form resets the filter to all
            // rows.
            root.Expand();
            treeView.SelectedNode = root;
        }

        private static void AddNodes(TreeNode parent, List<DataRow> rows, List<string> fields, int level)
        {
            if (level >= fields.Count)
            {
                return;
            }

            // Groups are ordered by their text, so numeric values sort as strings: "10" comes
            // before "9".
            foreach (var group in rows.GroupBy(r => r[fields[level]]).OrderBy(g => Convert.ToString(g.Key)))
            {
                var node = parent.Nodes.Add(Convert.ToString(group.Key));
                // The tag keeps the raw cell value, not the node text, so the filter can compare
                // typed values.
                node.Tag = new BidBrowserTreeViewTag { Field = fields[level], Value = group.Key };
                AddNodes(node, group.ToList(), fields, level + 1);
            }
        }

        /// <summary>
        /// Yields nodes in pre-order: each node comes before its children.
        /// </summary>
        private static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (var child in Nodes(node.Nodes))
                {
                    yield return child;
                }
            }
        }

        private object Parse(string column, string value)
        {
            var type = _dataTable.Columns[column].DataType;
            // Null values and string columns pass through unchanged; others convert with the
            // invariant culture, so "2.5" becomes 2.5 in any locale, and text that cannot convert
            // throws.
            return value == null || type == typeof(string) ? value : Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
        }

        private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            (FindForm() as IBidBrowserForm)?.SetRowFilter(e.Node);
            TreeAfterSelect?.Invoke(this, e);
        }

        /// <summary>Lets the user tick the grouping fields; the choice is saved and the groups rebuilt.</summary>
        private void ButtonConfigureGrouping_Click(object sender, EventArgs e)
        {
            if (_controler == null)
            {
                return;
            }

            _controler.GetFilter(out ElementFilter filter, out ElementFilterSelected selected);
            using (var form = new Form { Text = buttonConfigureGrouping.Text, StartPosition = FormStartPosition.CenterParent, Width = 320, Height = 360 })
            {
                var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
                foreach (var field in filter.Fields)
                {
                    // A field starts ticked when the saved selection already lists its name.
                    list.Items.Add(field.Name, selected?.Fields?.Contains(field.Name) == true);
                }

                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                form.Controls.Add(list);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                // Closing or cancelling saves nothing and raises no event.
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                // The ticked names are saved in list order, which becomes the order of the tree
                // levels.
                filter.SerializeSelected(new ElementFilterSelected { Fields = list.CheckedItems.Cast<string>().ToList() });
            }

            AfterConfigure?.Invoke(this, EventArgs.Empty);
            // FillTree asks the controller again, so the rebuilt tree reflects the newly saved
            // fields.
            FillTree();
        }
    }
}
