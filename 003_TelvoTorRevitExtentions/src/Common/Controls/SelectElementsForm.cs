/*
 * Lets the user move parameters between an available grid and a selected grid and set the order of
 * the selected ones. Both grids are backed by tables with the columns Description, ParameterInfo
 * and Name. The selected table starts from the list given, and the available table is refilled
 * from all or only common parameters, leaving out names already selected. Add and Remove copy each
 * chosen row into the other table and delete the original; Up and Down reinsert a copy of the
 * current row one place away. SelectedParameters reads the result in row order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TelvoTor.ElementExtentions;

namespace TelvoTor.Revit.Extentions.Common.Controls
{
    /// <summary>
    /// Chooses and orders parameters: the available ones on the left, the selected ones on the
    /// right (tables with the columns Description, ParameterInfo and Name).
    /// </summary>
    public class SelectElementsForm : Form
    {
        public DataGridView dgAvailable;
        public DataGridView dgSelected;
        public CheckBox checkBoxCommonParameters;
        protected Button btAdd;
        protected Button btRemove;
        protected Button btMoveUp;
        protected Button btMoveDown;
        protected Button btOK;
        protected Button btCancel;
        protected DataTable available;
        /// <summary>
        /// The data sources of the two grids; moving a row copies its values, because a DataRow
        /// belongs to one table.
        /// </summary>
        protected DataTable selected;
        protected Dictionary<string, ParameterInfo> allParameters;
        protected Dictionary<string, ParameterInfo> commonParameters;

        public SelectElementsForm(Dictionary<string, ParameterInfo> allParameters, Dictionary<string, ParameterInfo> commonParameters, List<ParameterInfo> selectedParameters)
        {
            this.allParameters = allParameters;
            this.commonParameters = commonParameters;
            Text = Ac.Mui.Localization.GetString("globalCaptionSelectParameters", "Parameters");
            Width = 640;
            Height = 480;
            StartPosition = FormStartPosition.CenterParent;

            available = NewTable();
            selected = NewTable();
            // A null list gives an empty selected table.
            foreach (var info in selectedParameters ?? new List<ParameterInfo>())
            {
                // Values go in the column order set by NewTable: Description, ParameterInfo, Name.
                selected.Rows.Add(Description(info), info, info.Name);
            }

            dgAvailable = NewGrid("dgAvailable", available);
            dgSelected = NewGrid("dgSelected", selected);
            checkBoxCommonParameters = new CheckBox { Name = "checkBoxCommonParameters", Text = "Common parameters only", Dock = DockStyle.Top };
            btAdd = new Button { Name = "btAdd", Text = ">" };
            btRemove = new Button { Name = "btRemove", Text = "<" };
            btMoveUp = new Button { Name = "btMoveUp", Text = "Up" };
            btMoveDown = new Button { Name = "btMoveDown", Text = "Down" };
            btOK = new Button { Name = "btOK", Text = "OK", DialogResult = DialogResult.OK };
            btCancel = new Button { Name = "btCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };
            AcceptButton = btOK;
            CancelButton = btCancel;

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            buttons.Controls.AddRange(new Control[] { btAdd, btRemove, btMoveUp, btMoveDown, btOK, btCancel });
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 1 };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            layout.Controls.Add(dgAvailable, 0, 0);
            layout.Controls.Add(buttons, 1, 0);
            layout.Controls.Add(dgSelected, 2, 0);
            Controls.Add(layout);
            Controls.Add(checkBoxCommonParameters);

            btAdd.Click += (s, e) => btAdd_Click(s, e);
            btRemove.Click += (s, e) => btRemove_Click(s, e);
            btMoveUp.Click += (s, e) => btMoveUp_Click(s, e);
            btMoveDown.Click += (s, e) => btMoveDown_Click(s, e);
            dgSelected.SelectionChanged += dgSelected_SelectionChanged;
            dgSelected.CellBeginEdit += (s, e) => dgSelected_CellBeginEdit(s, e);
            dgSelected.CellEndEdit += (s, e) => dgSelected_CellEndEdit(s, e);
            checkBoxCommonParameters.CheckedChanged += (s, e) => FillAvailable();
            // Runs after the selected table is filled, so parameters already chosen do not appear
            // as available.
            FillAvailable();

            // The grids bind their rows once they have a binding context.
            BindingContext = new BindingContext();
            // Mono's grid does not take up a column added to its table later (a flag column, say): it is bound again.
            selected.Columns.CollectionChanged += (s, e) => { dgSelected.DataSource = null; dgSelected.DataSource = selected; };
            // Mono makes the grid's columns again when the form is shown; they get back the settings they had before it.
            dgSelected.HandleCreated += (s, e) => KeepColumns(dgSelected);
        }

        /// <summary>Puts the columns' visibility, headers and read-only settings back whenever the grid is bound again.</summary>
        private static void KeepColumns(DataGridView grid)
        {
            // The settings are captured when the handle is created and keyed by column name; a
            // column that later appears under a new name keeps its own settings.
            var kept = grid.Columns.Cast<DataGridViewColumn>().ToDictionary(c => c.Name, c => new { c.Visible, c.HeaderText, c.ReadOnly });
            grid.DataBindingComplete += (s, e) =>
            {
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    if (kept.TryGetValue(column.Name, out var settings))
                    {
                        column.Visible = settings.Visible;
                        column.HeaderText = settings.HeaderText;
                        column.ReadOnly = settings.ReadOnly;
                    }
                }
            };
        }

        /// <summary>The selected parameters in their order.</summary>
        public List<ParameterInfo> SelectedParameters =>
            selected.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).Select(r => (ParameterInfo)r["ParameterInfo"]).ToList();

        public void dgSelected_SelectionChanged(object sender, EventArgs e)
        {
            // The top row cannot move up and the last row cannot move down; with no current row
            // both buttons are disabled.
            btMoveUp.Enabled = CanMoveUp();
            btMoveDown.Enabled = CanMoveDown();
        }

        /// <summary>
        /// Copies the three columns by name, so both tables must have the NewTable layout.
        /// </summary>
        protected void InitRowData(ref DataRow newRow, ref DataRow existRow)
        {
            newRow["Description"] = existRow["Description"];
            newRow["ParameterInfo"] = existRow["ParameterInfo"];
            newRow["Name"] = existRow["Name"];
        }

        protected virtual bool CanMoveUp()
        {
            return dgSelected.CurrentRow != null && dgSelected.CurrentRow.Index > 0;
        }

        protected virtual bool CanMoveDown()
        {
            // Users cannot add rows here, so the last grid row is the last real row.
            return dgSelected.CurrentRow != null && dgSelected.CurrentRow.Index < dgSelected.RowCount - 1;
        }

        protected virtual void btMoveUp_Click(object sender, EventArgs e)
        {
            MoveSelectedRow(-1);
        }

        protected virtual void btMoveDown_Click(object sender, EventArgs e)
        {
            MoveSelectedRow(1);
        }

        protected virtual void dgSelected_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        protected virtual void dgSelected_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Add goes from the available grid into the selected table; Remove goes the other way.
        /// </summary>
        protected virtual void btAdd_Click(object sender, EventArgs e) => MoveSelectedRows(dgAvailable, selected);

        protected virtual void btRemove_Click(object sender, EventArgs e) => MoveSelectedRows(dgSelected, available);

        /// <summary>Moves the rows selected in the grid into the other table.</summary>
        private void MoveSelectedRows(DataGridView grid, DataTable target)
        {
            foreach (DataGridViewRow row in grid.SelectedRows)
            {
                // Each selected grid row leads back to its DataRow through the bound DataRowView.
                var existRow = ((DataRowView)row.DataBoundItem).Row;
                var newRow = target.NewRow();
                InitRowData(ref newRow, ref existRow);
                target.Rows.Add(newRow);
                // The original is deleted only after its copy is in the target table.
                existRow.Delete();
            }
        }

        private void MoveSelectedRow(int step)
        {
            // No current row gives -1, and moves past either end are ignored, e.g. index 0 with
            // step -1, or index 2 with step 1 in a 3-row table.
            var index = dgSelected.CurrentRow?.Index ?? -1;
            if (index < 0 || index + step < 0 || index + step >= selected.Rows.Count)
            {
                return;
            }

            // Moving B down in A, B, C: B is removed, leaving A, C, and its copy is inserted at
            // index 2, giving A, C, B.
            var row = selected.Rows[index];
            var copy = selected.NewRow();
            copy.ItemArray = row.ItemArray;
            selected.Rows.Remove(row);
            selected.Rows.InsertAt(copy, index + step);
        }

        /// <summary>The parameters not selected yet: all, or with the box ticked the common ones.</summary>
        private void FillAvailable()
        {
            available.Rows.Clear();
            var source = checkBoxCommonParameters.Checked ? commonParameters : allParameters;
            // A parameter is offered only when no selected row has its name, and the offered ones
            // are sorted by their shown description.
            foreach (var info in source.Values.Where(p => SelectedParameters.All(s => s.Name != p.Name)).OrderBy(Description))
            {
                available.Rows.Add(Description(info), info, info.Name);
            }
        }

        private static string Description(ParameterInfo info)
        {
            // Without an mlCode the raw name is shown; with one, the name is the fallback for the
            // localized caption.
            return string.IsNullOrEmpty(info.mlCode) ? info.Name : Ac.Mui.Localization.GetString(info.mlCode, info.Name);
        }

        private static DataTable NewTable()
        {
            var table = new DataTable();
            table.Columns.Add("Description", typeof(string));
            table.Columns.Add("ParameterInfo", typeof(ParameterInfo));
            table.Columns.Add("Name", typeof(string));
            return table;
        }

        private static DataGridView NewGrid(string name, DataTable table)
        {
            // Rows are selected whole and cannot be edited, added or deleted in the grid, so
            // changes are made only through the buttons.
            return new DataGridView
            {
                Name = name,
                Dock = DockStyle.Fill,
                DataSource = table,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                ReadOnly = true,
            };
        }
    }
}
