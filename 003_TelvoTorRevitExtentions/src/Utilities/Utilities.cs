/*
 * Helpers for the element browser and Revit transactions. SetRowFilter and SortDataNumeric act on
 * an ElementBrowser's bidBrowser, and DataSetUtilities builds DataView filter and sort text.
 * ProgressUtilities drives the shared progress bar, and FailureHandlingUtilities attaches a
 * failures preprocessor. SetRowFilter collects the key/value path of the selected node and has the
 * browser rebuild its grid through SetData. SortDataNumeric adds helper double columns to the
 * browser's table, sets its default view's sort and marks the event handled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TelvoTor.ElementExtentions.StorageClasses;
using TelvoTor.Revit.Extentions.Common.Controls;

namespace TelvoTor.Revit.Extentions.Utilities
{
    public static class Utilities
    {
        /// <summary>Shows the rows of the grouping node: the values of the node and of its parents; clearSelection clears the grid's selection.</summary>
        public static void SetRowFilter(ElementBrowser elementBrowser, TreeNode node, bool clearSelection)
        {
            var filter = new List<KeyValue>();
            // Walks from the selected node up to the root. Insert(0) puts each parent before its
            // child, so the list reads root first: a parent tag (Level, L1) above a child tag
            // (Type, W1) gives [Level=L1, Type=W1].
            for (var n = node; n != null; n = n.Parent)
            {
                // Nodes whose Tag is not a BidBrowserTreeViewTag add nothing.
                if (n.Tag is BidBrowserTreeViewTag tag)
                {
                    // Uses the invariant culture, so 2.5 stays "2.5" in any locale; a null value
                    // becomes an empty string.
                    filter.Insert(0, new KeyValue(tag.Field, Convert.ToString(tag.Value, CultureInfo.InvariantCulture)));
                }
            }

            elementBrowser.bidBrowser.RowFilter = filter;
            // SetData runs after RowFilter is set, so the rebuilt grid uses the new filter.
            elementBrowser.bidBrowser.SetData();
            if (clearSelection)
            {
                elementBrowser.bidBrowser.dataGridView.ClearSelection();
            }
        }

        /// <summary>Sorts text columns that hold only numbers by their numbers, not as text.</summary>
        public static void SortDataNumeric(ElementBrowser elementBrowser, BidBrowserSortDataEventArgs e)
        {
            var table = elementBrowser.bidBrowser._dataTable;
            if (table == null)
            {
                // With no table, e.Handled is left false.
                return;
            }

            var sort = new List<string>();
            foreach (var item in e.Sort)
            {
                var descending = item.EndsWith(" DESC", StringComparison.OrdinalIgnoreCase);
                // An entry such as "[Length] DESC" is reduced to the bare column name Length, and
                // the direction is kept in descending.
                var name = item.Replace(" DESC", "").Replace(" ASC", "").Trim('[', ']', ' ');
                // Only string columns whose non-null cells all pass IsNumeric get a helper column;
                // other columns sort as given.
                if (table.Columns.Contains(name) && table.Columns[name].DataType == typeof(string) && IsNumericColumn(table, name))
                {
                    var sortName = "tmpSort_" + name;
                    // The helper column is added once and reused, but its values are refilled on
                    // every sort.
                    if (!table.Columns.Contains(sortName))
                    {
                        table.Columns.Add(sortName, typeof(double));
                    }

                    foreach (DataRow row in table.Rows)
                    {
                        // Cells are parsed with the invariant culture, so "9" sorts before "10"
                        // instead of after it as text.
                        row[sortName] = row[name] is DBNull ? (object)DBNull.Value : double.Parse((string)row[name], CultureInfo.InvariantCulture);
                    }

                    name = sortName;
                }

                // ASC is dropped because ascending is the default.
                sort.Add("[" + name + "]" + (descending ? " DESC" : ""));
            }

            // Entries keep their order, so the first is the primary key, e.g. "[tmpSort_Length]
            // DESC, [Name]".
            table.DefaultView.Sort = string.Join(", ", sort);
            e.Handled = true;
        }

        private static bool IsNumericColumn(DataTable table, string name)
        {
            // An empty table counts as numeric, because All over no rows is true.
            return table.Rows.Cast<DataRow>().All(r => r[name] is DBNull || TelvoTor.Utilities.StringUtils.IsNumeric((string)r[name]));
        }
    }

    public static class DataSetUtilities
    {
        /// <summary>A RowFilter clause: the column equals the value (or is empty).</summary>
        public static string GetString4RowFilter(string field, object value)
        {
            // The brackets allow names with spaces, and a ] inside the name is escaped with a
            // backslash.
            var column = "[" + field.Replace("]", "\\]") + "]";
            if (value == null || value is DBNull)
            {
                return column + " IS NULL";
            }

            if (value is string text)
            {
                // Inner quotes are doubled: O'Neil gives [Name] = 'O''Neil'.
                return column + " = '" + SqlEncode(text) + "'";
            }

            // Numbers are written in the invariant culture, so 2,5 under a comma locale becomes
            // 2.5. DateTime and any other value are compared as text through Convert.
            return value is IFormattable number && !(value is DateTime)
                ? column + " = " + number.ToString(null, CultureInfo.InvariantCulture)
                : "Convert(" + column + ", 'System.String') = '" + SqlEncode(value.ToString()) + "'";
        }

        /// <summary>The names (from a list of bracketed sort entries or plain names) that the table has no column for.</summary>
        public static List<string> GetMissingColumns(DataTable table, List<string> names)
        {
            // Each name is stripped of " DESC", " ASC", brackets and spaces only for the lookup
            // and is returned as given. A null list gives an empty result.
            return (names ?? new List<string>()).Where(n => !table.Columns.Contains(n.Replace(" DESC", "").Replace(" ASC", "").Trim('[', ']', ' '))).ToList();
        }

        /// <summary>Doubles the quotes of a text put in a RowFilter.</summary>
        public static string SqlEncode(string text)
        {
            // Null stays null.
            return text?.Replace("'", "''");
        }
    }

    public static class ProgressUtilities
    {
        public static void ShowProgress(string status, bool hideCancelButton, bool resetProgress = true)
        {
            // Show's argument is the opposite of hideCancelButton. Unless resetProgress is false,
            // the count restarts at zero.
            if (hideCancelButton)
            {
                ProgressBar.Progress.HideCancelButton();
            }

            ProgressBar.Progress.Show(!hideCancelButton);
            ProgressBar.Progress.SetStatus(status);
            if (resetProgress)
            {
                ProgressBar.Progress.ProgressInit(0);
            }
        }

        public static void Hide()
        {
            ProgressBar.Progress.Hide();
        }
    }

    public static class FailureHandlingUtilities
    {
        /// <summary>Hands the transaction's warnings to the preprocessor.</summary>
        public static void SetFailureHandling(ref Autodesk.Revit.DB.Transaction transaction, Autodesk.Revit.DB.IFailuresPreprocessor preprocessor)
        {
            // The options must be written back with SetFailureHandlingOptions to take effect.
            var options = transaction.GetFailureHandlingOptions();
            options.SetFailuresPreprocessor(preprocessor);
            transaction.SetFailureHandlingOptions(options);
        }
    }
}
