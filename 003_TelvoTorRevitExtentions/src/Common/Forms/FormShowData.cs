/*
 * Binds a DataView to a read-only grid beneath a message label, with OK and Cancel closing the
 * dialog. After every data binding it applies the visible, width and header arrays to the columns
 * by position. ShowDataAfterShown and ShowDataCellDoubleClick pass on the form's Shown event and
 * the grid's CellDoubleClick event, with the form as sender.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TelvoTor.Revit.Extentions.Common.Forms
{
    /// <summary>Shows rows in a grid with a message above, for the user to choose from; OK or Cancel closes it.</summary>
    public class FormShowData : Form
    {
        public DataGridView dataGrid;
        public Label _msg;
        private readonly bool[] _visible;
        private readonly int[] _widths;
        private readonly string[] _headers;

        public event EventHandler ShowDataAfterShown;
        public event DataGridViewCellEventHandler ShowDataCellDoubleClick;

        /// <summary>visible, widths and headers describe the columns in order; a column past the end of one keeps its default.</summary>
        public FormShowData(DataView data, string message, DataGridViewSelectionMode selectionMode, bool[] visible, int[] widths, string[] headers)
        {
            // The three arrays are read by Length on each binding, so each must be given; an empty
            // one leaves every column at its default.
            _visible = visible;
            _widths = widths;
            _headers = headers;
            Text = message;
            Width = 640;
            Height = 480;
            StartPosition = FormStartPosition.CenterParent;
            _msg = new Label { Name = "_msg", Text = message, Dock = DockStyle.Top, AutoSize = true };
            dataGrid = new DataGridView
            {
                Name = "dataGrid",
                Dock = DockStyle.Fill,
                DataSource = data,
                SelectionMode = selectionMode,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
            };
            var ok = new Button { Name = "buttonOK", Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Name = "buttonCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.Add(dataGrid);
            Controls.Add(_msg);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            dataGrid.DataBindingComplete += (s, e) => FormatColumns();
            // The sender is replaced by the form, so handlers can reach the form and its grid.
            dataGrid.CellDoubleClick += (s, e) => ShowDataCellDoubleClick?.Invoke(this, e);
            Shown += (s, e) => ShowDataAfterShown?.Invoke(this, e);
        }

        private void FormatColumns()
        {
            // With 4 columns and visible {false, true}, column 0 is hidden, column 1 shown, and
            // columns 2 and 3 keep their defaults.
            for (var i = 0; i < dataGrid.Columns.Count; i++)
            {
                var column = dataGrid.Columns[i];
                if (i < _visible.Length)
                {
                    column.Visible = _visible[i];
                }

                if (i < _widths.Length)
                {
                    column.Width = _widths[i];
                }

                if (i < _headers.Length)
                {
                    column.HeaderText = _headers[i];
                }
            }
        }
    }
}
