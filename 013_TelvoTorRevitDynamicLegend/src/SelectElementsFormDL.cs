/*
 * Extends the shared parameter picker with three per-parameter checkbox columns, Total, Hide and
 * Page, and with moving a block of selected rows up or down. The constructor adds those columns to
 * the selected table and loads their states from each ParameterInfo's KeyValueList; CellEndEdit
 * writes changes back into that list. _allElements supplies column data types: only parameters
 * stored as double may be totalled, and res_Quantity is checked for Total and refused any edit.
 * Add and Remove copy rows between the available and selected tables with InitRowData and delete
 * the source row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Ac.Mui;
using TelvoTor.ElementExtentions;
using TelvoTor.ElementExtentions.StorageClasses;
using TelvoTor.Revit.Extentions.Common.Controls;

namespace TelvoTor.Revit.DynamicLegend
{
    public class SelectElementsFormDL : SelectElementsForm
    {
        #region fields

        /// <summary>
        /// Element data table. Only its column names and DataTypes are read here, to decide which
        /// parameters can be totalled.
        /// </summary>
        DataTable _allElements;

        #endregion

        #region constructor
        /// <summary>
        /// allElements is taken by ref, but only the reference is stored, so reassigning the
        /// caller's variable later does not reach this form.
        /// </summary>
        public SelectElementsFormDL(Dictionary<string, ParameterInfo> allParameters, Dictionary<string, ParameterInfo> commonParameters, List<ParameterInfo> selectedParameters, ref DataTable allElements) : base(allParameters, commonParameters, selectedParameters)
        {
            this.Width += 100;   // Needed to add 3 columns
            _allElements = allElements;
            // If dgSelected has no DataTable as its data source at this point, no columns are
            // added and the grid is left unconfigured.
            InitSelectElementsForm(this);
        }
        #endregion

        #region overrides Events
        /// <summary>
        /// Rows come from the selected cells, because the grid uses cell selection. Moving is
        /// refused when nothing is selected or when any selected row is already at the top, so a
        /// block is never moved only in part.
        /// </summary>
        protected override bool CanMoveUp()
        {
            // check if first row
            var rows = GetSelectedRows();
            if (rows.Count == 0)
            {
                return false;
            }
            foreach (var row in rows)
            {
                if (row.Index == 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same rule as CanMoveUp, checked against the last index of dgSelected instead of the
        /// first.
        /// </summary>
        protected override bool CanMoveDown()
        {
            // check if last row
            var rows = GetSelectedRows();
            if (rows.Count == 0)
            {
                return false;
            }

            foreach (var row in rows)
            {
                if (row.Index == dgSelected.RowCount - 1)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Moves every selected row down by one. Grid row indexes are used directly as positions in
        /// the selected table, so this relies on the grid showing the table rows in the same order.
        /// </summary>
        protected override void btMoveDown_Click(object sender, EventArgs e)
        {
            if (!CanMoveDown())
            {
                return;
            }
            var rows = GetSelectedRows();

            // first is the smallest selected index, later used to scroll the moved block into
            // view.
            int first = rows[0].Index;
            for (int i = 0; i < rows.Count; i++)
            {
                if (first > rows[i].Index)
                {
                    first = rows[i].Index;
                }
            }

            var rowsIndex = new List<int>();
            foreach (var row in rows)
            {
                rowsIndex.Add(row.Index);
            }

            // Processing from the highest index down means each lower row is moved only after the
            // rows below it have already shifted.
            rowsIndex = rowsIndex.OrderByDescending(x => x).ToList();
            
            // from last to first
            foreach (var index in rowsIndex)
            {
                var curRow = selected.Rows[index];
                var newRow = selected.NewRow();
                // The values are copied into a fresh DataRow because a row that still belongs to
                // the table cannot be inserted into it again. The original is deleted and the copy
                // is inserted one position lower.
                foreach (DataColumn col in curRow.Table.Columns)
                {
                    newRow[col.ColumnName] = curRow[col.ColumnName];
                }

                curRow.Delete();

                selected.Rows.InsertAt(newRow, index + 1);
            }

            // Selection is restored on the Description cell of each moved row at its new index,
            // one greater than before.
            dgSelected.ClearSelection();
            foreach (var index in rowsIndex)
            {
                dgSelected.Rows[index + 1].Cells["Description"].Selected = true;
            }
            // Scrolls so that the topmost moved row becomes the first displayed row.
            dgSelected.FirstDisplayedScrollingRowIndex = first + 1;
        }

        /// <summary>
        /// Mirror of btMoveDown: each selected row is copied, the original deleted and the copy
        /// inserted one position higher.
        /// </summary>
        protected override void btMoveUp_Click(object sender, EventArgs e)
        {
            if (!CanMoveUp())
            {
                return;
            }
            var rows = GetSelectedRows();

            int first = rows[0].Index;
            for (int i = 0; i < rows.Count; i++)
            {
                if (first > rows[i].Index)
                {
                    first = rows[i].Index;
                }
            }

            var rowsIndex = new List<int>();
            foreach (var row in rows)
            {
                rowsIndex.Add(row.Index);
            }

            // Ascending order moves the topmost row first, so each row moves up into space that
            // has already been cleared above it.
            rowsIndex.Sort();

            foreach (var index in rowsIndex)
            {
                var curRow = selected.Rows[index];
                var newRow = selected.NewRow();
                foreach (DataColumn col in curRow.Table.Columns)
                {
                    newRow[col.ColumnName] = curRow[col.ColumnName];
                }

                curRow.Delete();

                selected.Rows.InsertAt(newRow, index - 1);
            }

            dgSelected.ClearSelection();
            foreach (var index in rowsIndex)
            {
                dgSelected.Rows[index - 1].Cells["Description"].Selected = true;
            }
            dgSelected.FirstDisplayedScrollingRowIndex = first - 1;
        }

        /// <summary>
        /// A HashSet collapses several selected cells of one row into a single entry. The result is
        /// not ordered by index, which is why the callers find the minimum and sort the indexes
        /// themselves.
        /// </summary>
        private List<DataGridViewRow> GetSelectedRows()
        {
            HashSet<DataGridViewRow> rows = new HashSet<DataGridViewRow>();
            foreach (DataGridViewCell cell in dgSelected.SelectedCells)
            {
                rows.Add(cell.OwningRow);
            }
            return rows.ToList();
        }

        /// <summary>
        /// Cancelling is the default. Edits are allowed only on the Total cell of a parameter whose
        /// column in _allElements is double, or on any other column whose value type is bool, such
        /// as Hide and Page. A res_Quantity row is never editable. Any exception, such as a null
        /// ParameterInfo or a column missing from _allElements, falls through to cancel.
        /// </summary>
        protected override void dgSelected_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                var parInfo = dgSelected.Rows[e.RowIndex].Cells["ParameterInfo"].Value as ParameterInfo;

                if (parInfo.Name == "res_Quantity")
                {
                    e.Cancel = true;
                    return;
                }

                if (dgSelected.Columns[e.ColumnIndex].Name == "Total")
                {
                    // Can't sum up if not number
                    if (parInfo != null && _allElements.Columns[parInfo.Name].DataType == typeof(double))
                    {
                        e.Cancel = false;
                        return;
                    }
                }
                else if (dgSelected.Columns[e.ColumnIndex].ValueType == typeof(bool))
                {
                    e.Cancel = false;
                    return;
                }
            }
            catch (Exception)
            {
                // ignored
            }
            e.Cancel = true;
        }
        /// <summary>
        /// Stores the edited value in the row's ParameterInfo KeyValueList under the column name,
        /// as its ToString text ("True" or "False" for a bool). Edits to other columns are ignored,
        /// and so is any exception, such as a null cell value.
        /// </summary>
        protected override void dgSelected_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                var row = dgSelected.Rows[e.RowIndex];
                var parInfo = row.Cells["ParameterInfo"].Value as ParameterInfo;
                if (parInfo != null)
                {
                    List<KeyValue> kv = parInfo.KeyValueList;
                    switch (dgSelected.Columns[e.ColumnIndex].Name)
                    {
                        case "Hide":
                            KeyValue.AddItem(ref kv, "Hide", row.Cells[e.ColumnIndex].Value.ToString());
                            break;
                        case "Page":
                            KeyValue.AddItem(ref kv, "Page", row.Cells[e.ColumnIndex].Value.ToString());
                            break;
                        case "Total":
                            KeyValue.AddItem(ref kv, "Total", row.Cells[e.ColumnIndex].Value.ToString());
                            break;
                    }
                    // Assigned back because AddItem takes the list by ref and may replace it.
                    parInfo.KeyValueList = kv;
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Makes the grid editable while setting every column read-only, then unlocks only Total,
        /// Hide and Page and gives them localized headers. It then loads each row's flags from its
        /// ParameterInfo and locks or unlocks Total per row by data type. ParameterInfo and Name
        /// stay as hidden data columns.
        /// </summary>
        protected void InitSelectElementsForm(SelectElementsForm f)
        {
            DataTable tbSelected = f.dgSelected.DataSource as DataTable;
            if (tbSelected != null)
            {
                // The grid code below addresses Total, Hide and Page by name, so it relies on
                // these added table columns appearing as grid columns.
                tbSelected.Columns.Add("Total", typeof(bool));
                tbSelected.Columns.Add("Hide", typeof(bool));
                tbSelected.Columns.Add("Page", typeof(bool));

                f.dgSelected.SelectionMode = DataGridViewSelectionMode.CellSelect;

                // Lifting ReadOnly at grid level leaves column and cell flags to decide which
                // cells are editable.
                f.dgSelected.ReadOnly = false;
                foreach (var column in f.dgSelected.Columns)
                {
                    ((DataGridViewColumn)column).ReadOnly = true;
                }

                f.dgSelected.Columns["Total"].ReadOnly = false;
                f.dgSelected.Columns["Hide"].ReadOnly = false;
                f.dgSelected.Columns["Page"].ReadOnly = false;

                f.dgSelected.Columns["Total"].HeaderText = Localization.GetString("globalCaptionTotal");
                f.dgSelected.Columns["Hide"].HeaderText = Localization.GetString("globalCaptionHide");
                f.dgSelected.Columns["Page"].HeaderText = Localization.GetString("globalCaptionPage");

                foreach (DataGridViewRow row in f.dgSelected.Rows)
                {
                    // A failure on one row is swallowed, so the remaining rows are still set up.
                    try
                    {
                        var parInfo = row.Cells["ParameterInfo"].Value as ParameterInfo;
                        if (parInfo != null)
                        {
                            // res_Quantity is always checked for Total and its cell locked. The
                            // double-type check below can unlock it again, but CellBeginEdit still
                            // refuses any edit on that row.
                            if (parInfo.Name == "res_Quantity")
                            {
                                row.Cells["Total"].ReadOnly = true;
                                row.Cells["Total"].Value = true;
                            }

                            // A parameter missing from _allElements, or stored as any type other
                            // than System.Double, gets a locked Total cell.
                            if (_allElements.Columns.Contains(parInfo.Name) && _allElements.Columns[parInfo.Name].DataType != null && _allElements.Columns[parInfo.Name].DataType.ToString() == "System.Double")
                            {
                                row.Cells["Total"].ReadOnly = false;
                            }
                            else
                            {
                                row.Cells["Total"].ReadOnly = true;
                            }
                            
                            // Stored flags only switch checks on; a false or absent flag leaves
                            // the new cell at its initial value.
                            if (KeyValue.GetItemValueAsBoolean(parInfo.KeyValueList, "Total"))
                            {
                                row.Cells["Total"].Value = true;
                            }
                            if (KeyValue.GetItemValueAsBoolean(parInfo.KeyValueList, "Hide"))
                            {
                                row.Cells["Hide"].Value = true;
                            }
                            if (KeyValue.GetItemValueAsBoolean(parInfo.KeyValueList, "Page"))
                            {
                                row.Cells["Page"].Value = true;
                            }
                        }
                    }
                    catch
                    {
                        // ignored
                    }
                }

                f.dgSelected.Columns["ParameterInfo"].Visible = false;
                f.dgSelected.Columns["Name"].Visible = false;
            }
        }

        /// <summary>
        /// Moves each selected row back to the available table. When the common-parameters checkbox
        /// is on, a parameter that is not among the common ones is dropped instead of moved. The
        /// selected row is deleted in every case.
        /// </summary>
        protected override void btRemove_Click(object sender, EventArgs e)
        {
            foreach (var row in GetSelectedRows())
            {
                var existRow = ((DataRowView)row.DataBoundItem).Row;
                if (!checkBoxCommonParameters.Checked || commonParameters.Keys.Contains((string)existRow["Name"]))
                {
                    var newRow = available.NewRow();
                    InitRowData(ref newRow, ref existRow);
                    available.Rows.Add(newRow);
                }

                existRow.Delete();
            }
           
        }

        /// <summary>
        /// Copies each row selected in the available grid into the selected table and deletes the
        /// source row. A res_Quantity row also gets Total set, both in the table and in its
        /// ParameterInfo, so the flag is kept.
        /// </summary>
        protected override void btAdd_Click(object sender, EventArgs e)
        {
            // Counting down from the end keeps the lower SelectedRows indexes valid if deleting a
            // source row removes it from that collection.
            for (int i = dgAvailable.SelectedRows.Count - 1; i >= 0; i--)
            {
                var existRow = ((DataRowView) dgAvailable.SelectedRows[i].DataBoundItem).Row;
                var newRow = selected.NewRow();
                InitRowData(ref newRow, ref existRow);
                selected.Rows.Add(newRow);
                if (newRow["Name"].ToString() == "res_Quantity")
                {
                    newRow["Total"] = true;
                    var parInfo = newRow["ParameterInfo"] as ParameterInfo;
                    if (parInfo != null)
                    {
                        List<KeyValue> kv = parInfo.KeyValueList;
                        // newRow["Total"].ToString() yields "True", the same text that CellEndEdit
                        // stores for a checked box.
                        KeyValue.AddItem(ref kv, "Total", newRow["Total"].ToString());
                        parInfo.KeyValueList = kv;
                    }
                }
                existRow.Delete();
            }

            dgSelected_SelectionChanged(sender, e);
        }
        #endregion

    }
}
