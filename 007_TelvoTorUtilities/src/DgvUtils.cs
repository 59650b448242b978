using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TelvoTor.Utilities
{
	/// <summary>Helpers for grids: the visible columns, and moving to the row whose key column starts with the typed letter.</summary>
	public class DgvUtils
	{
		/// <summary>The column searched when a letter is typed.</summary>
		public string KeyFieldName { get; set; }

		public static List<DataGridViewColumn> GetVisibleColumns(DataGridView dataGridView)
		{
			return dataGridView.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
		}

		/// <summary>A KeyPress handler: makes the next row whose key cell starts with the typed character current.</summary>
		public void DataGridView_SetCurrentCell(object sender, KeyPressEventArgs e)
		{
			var grid = sender as DataGridView;
			if(grid == null || string.IsNullOrEmpty(KeyFieldName) || !grid.Columns.Contains(KeyFieldName) || grid.RowCount == 0)
			{
				return;
			}

			var start = grid.CurrentRow?.Index ?? -1;
			for(var i = 1; i <= grid.RowCount; i++)
			{
				var row = grid.Rows[(start + i) % grid.RowCount];
				var text = row.Cells[KeyFieldName].Value?.ToString();
				if(text != null && text.StartsWith(e.KeyChar.ToString(), System.StringComparison.OrdinalIgnoreCase) && row.Visible)
				{
					grid.CurrentCell = row.Cells[KeyFieldName];
					e.Handled = true;
					return;
				}
			}
		}
	}
}
