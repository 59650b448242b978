/*
 * Drives the legend command through its browser dialog and the dialogs that dialog opens, then
 * checks the legend it leaves in the model. Each test builds a fresh LegendDocument, snapshots the
 * settings files with KeepSettings, and gives DialogCloser one handler per dialog showing, in the
 * order they appear: the browser, any dialog a browser button opens, then the browser again after
 * each pick. The command then runs with the licence check off, and the asserts read tags, detail
 * items, legend components and views from the model. AddWidth and Tick work the parameter dialog,
 * and Restore carries KeepSettings' undo.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using TelvoTor.Revit.DynamicLegend.Commands;
using TelvoTor.Utilities.AppDomainUtils;
using Xunit;

namespace TelvoTor.Tests
{
    public class LegendBrowserTests
    {
        [Fact]
        public void CreateLegend_WithAParameterTotalledAndOneHidden_GivesTheirColumnsRowNumbersAndGrandTotals_AndDestroyTakesRowsAndColumnsAway()
        {
            var model = new LegendDocument();
            // Filled inside the handlers and checked only after the command returns; one still
            // null means its handler never ran, and the Assert.Equal on it then fails.
            string[] headers = null, flags = null, rowTexts = null, pageTexts = null, afterRows = null, afterColumns = null;
            // KeepSettings is the outer using, so it is disposed last, after the dialogs are done,
            // putting back the parameter and grouping choices saved during the test.
            using (KeepSettings())
            using (var dialogs = DialogCloser.Start(
                       form => form.BeginInvoke((Action)(() =>
                       {
                           // The parameter dialog opens from the browser's button and is worked by the next step.
                           DialogCloser.Click(form, "btGeneric");
                           // Read after the parameter dialog has closed, so the browser's grid
                           // already carries the Width column added there; ordering by
                           // DisplayIndex gives the order on screen rather than the order of the
                           // Columns collection.
                           headers = DialogCloser.Find<DataGridView>(form, "dataGridView").Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText).ToArray();
                           // Row numbers and grand totals are ticked before Pick Columns, so they
                           // show up below as the leading 1 and 2 and as the last total row of the
                           // page.
                           DialogCloser.Find<CheckBox>(form, "checkBoxAddRowNumber").Checked = true;
                           DialogCloser.Find<CheckBox>(form, "checkBoxAddGrandTotals").Checked = true;
                           // Queued before the click, since the pick takes its answers from the
                           // selection's queue in order.
                           model.AnswerColumnPicks();
                           DialogCloser.Click(form, "buttonPickColumns");
                       })),
                       form =>
                       {
                           // Second showing: the parameter dialog. Width is added first so that
                           // Tick can find its row in dgSelected.
                           AddWidth(form);
                           // Totalling Width gives the per-page and grand totals checked below:
                           // 800, 1800 and 2600.
                           Tick(form, "Width", "Total");
                           // Hiding Category drops it from the legend, which is why the row texts
                           // below start with the row number and the family.
                           Tick(form, "Category", "Hide");
                           Tick(form, "Type", "Page");
                           // A trailing * marks a column that is not read-only, so the assert
                           // shows Description as read-only and the three flags as tickable; the
                           // Name column the helpers look rows up by is not visible.
                           flags = DialogCloser.Find<DataGridView>(form, "dgSelected").Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText + (c.ReadOnly ? "" : "*")).ToArray();
                           DialogCloser.Click(form, "btOK");
                       },
                       form => { model.AnswerRowPicks(); DialogCloser.Click(form, "buttonPickRows"); },
                       form =>
                       {
                           // Fourth showing: the browser after Pick Rows. All texts are read
                           // before the clicks below take the rows and columns away.
                           rowTexts = model.TagTexts();
                           // Single throws if the page view is missing or appears twice, so this
                           // also checks that exactly one page was made.
                           pageTexts = model.TagTexts(model.Document.Elements.OfType<Autodesk.Revit.DB.View>().Single(v => v.Name == "Door legend-2"));
                           // Clicked again on a legend that already has rows, Pick Rows takes them
                           // away: the page view goes and one tag per shown column stays.
                           DialogCloser.Click(form, "buttonPickRows");
                           afterRows = model.TagTexts();
                           // Pick Columns then takes the columns away as well, leaving the block's
                           // single tag.
                           DialogCloser.Click(form, "buttonPickColumns");
                           afterColumns = model.TagTexts();
                           DialogCloser.Click(form, "buttonOK");
                       }))
            {
                // Start returns after the last handler has closed the browser; an empty Closed
                // list means no dialog outside the handled ones, such as an error message, came
                // up.
                new CommandLegendNew { CheckForLicence = false }.Start(model.Ui);
                Assert.Empty(dialogs.Closed);
            }

            // Width comes last because it was added through the parameter dialog.
            Assert.Equal(new[] { "Category", "Family", "Type", "Quantity", "Width" }, headers);
            Assert.Equal(new[] { "Description", "Total*", "Hide*", "Page*" }, flags);
            // A Page tick on the type: the second type starts a page view; each page totals its rows,
            // and the last page gives the grand total below its own.
            // Lengths read and total in the document's millimetres.
            Assert.Equal(new[] { "1", "Single Door", "800 x 2100", "1", "800", "-", "-", "-", "1", "800" }, rowTexts);
            // The page holds the 900 mm type: row 2 with its two doors, Width 2 × 900 = 1800. Its
            // own total row repeats 2 and 1800, and the grand total row adds the main view's 1 and
            // 800 to give 3 and 2600.
            Assert.Equal(new[] { "2", "Single Door", "900 x 2100", "2", "1800", "-", "-", "-", "2", "1800", "-", "-", "-", "3", "2600" }, pageTexts);
            // Checked after the command has ended: the second Pick Rows deleted this page view.
            // The five tags left are one per shown column: row number, Family, Type, Quantity and
            // Width.
            Assert.DoesNotContain(model.Document.Elements.OfType<Autodesk.Revit.DB.View>(), v => v.Name == "Door legend-2");
            Assert.Equal(5, afterRows.Length);
            Assert.Equal(new[] { "<empty>" }, afterColumns);
            // Only the block's legend component remains in the view; the row components went with
            // the rows.
            Assert.Single(new FilteredElementCollector(model.Document, model.View.Id).OfCategory(BuiltInCategory.OST_LegendComponents).ToElements());
        }

        [Fact]
        public void CreateLegend_WithALengthColumnNotTotalled_GivesEachRowsDetailItemItsTypesLength()
        {
            var model = new LegendDocument();
            using (KeepSettings())
            using (var dialogs = DialogCloser.Start(
                       form => form.BeginInvoke((Action)(() =>
                       {
                           // No Total tick in this test, so Width stays a per-row value that is
                           // written to each row's detail item.
                           DialogCloser.Click(form, "btGeneric");
                           model.AnswerColumnPicks();
                           DialogCloser.Click(form, "buttonPickColumns");
                       })),
                       form => { AddWidth(form); DialogCloser.Click(form, "btOK"); },
                       form => { model.AnswerRowPicks(); DialogCloser.Click(form, "buttonPickRows"); },
                       form => DialogCloser.Click(form, "buttonOK")))
            {
                new CommandLegendNew { CheckForLicence = false }.Start(model.Ui);
                Assert.Empty(dialogs.Closed);
            }

            // Detail items are sorted top to bottom by the negated Y of their box bottoms, so the
            // first belongs to the first row.
            var detailItems = new FilteredElementCollector(model.Document, model.View.Id).OfCategory(BuiltInCategory.OST_DetailComponents).ToElements()
                .OrderBy(d => -d.get_BoundingBox(model.View).Min.Y).ToList();
            // Width is stored in feet; multiplying by 304.8 gives millimetres, and rounding to six
            // places absorbs the error of the division in DoorType. The order 800 then 900 is the
            // row order.
            Assert.Equal(new[] { 800.0, 900.0 }, detailItems.Select(d => Math.Round(d.LookupParameter("Width").AsDouble() * 304.8, 6)));
            // No row's detail item is hidden in the legend view.
            Assert.DoesNotContain(detailItems, d => d.IsHidden(model.View));
        }

        [Fact]
        public void CreateLegend_TreeNodeFiltersTheRows_AndTheComponentViewComboSetsTheComponentsView()
        {
            var model = new LegendDocument();
            object view = null;
            using (KeepSettings())
            using (var dialogs = DialogCloser.Start(
                       form =>
                       {
                           // This handler opens no nested dialog, so it works the browser
                           // directly, without BeginInvoke.
                           var tree = DialogCloser.Find<TreeView>(form, "treeView");
                           // The type nodes lie three levels below the first root node; selecting
                           // the 900 x 2100 node limits the rows to that type, so the legend gets
                           // one row.
                           tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "900 x 2100");
                           var views = DialogCloser.Find<ComboBox>(form, "comboBoxLegenComponentViews");
                           // Steps to the next view option and wraps to the first, for example
                           // index 2 of 3 items becomes 0. The value is read after the change, so
                           // the assert compares the component with whatever was picked.
                           views.SelectedIndex = (views.SelectedIndex + 1) % views.Items.Count;
                           view = views.SelectedValue;
                           model.AnswerColumnPicks();
                           DialogCloser.Click(form, "buttonPickColumns");
                       },
                       form => { model.AnswerRowPicks(); DialogCloser.Click(form, "buttonPickRows"); },
                       form => DialogCloser.Click(form, "buttonOK")))
            {
                new CommandLegendNew { CheckForLicence = false }.Start(model.Ui);
                Assert.Empty(dialogs.Closed);
            }

            Assert.Equal(new[] { "Doors", "Single Door", "900 x 2100", "2" }, model.TagTexts());
            // The chosen view value is written to the block's legend component as its
            // LEGEND_COMPONENT_VIEW integer, replacing the model's starting value.
            Assert.Equal(view, model.Component.get_Parameter(BuiltInParameter.LEGEND_COMPONENT_VIEW).AsInteger());
            // The tree filter is saved with the legend on the view, so the stored text names the
            // type.
            Assert.Contains("900 x 2100", model.View.LookupParameter("DL_Legend").AsString());
        }

        [Fact]
        public void CreateLegend_GroupedWithoutTheType_ShowsVariesForTheType_AndCountsAllDoors()
        {
            var model = new LegendDocument();
            string[] fields = null;
            using (KeepSettings())
            using (var dialogs = DialogCloser.Start(
                       form => form.BeginInvoke((Action)(() =>
                       {
                           // Opens the grouping dialog, which the second handler works before this
                           // action goes on to the picks.
                           DialogCloser.Click(form, "buttonConfigureGrouping");
                           model.AnswerColumnPicks();
                           DialogCloser.Click(form, "buttonPickColumns");
                       })),
                       form =>
                       {
                           // The grouping dialog is found by shape, its only CheckedListBox and
                           // only Button, not by control names.
                           var list = form.Controls.OfType<CheckedListBox>().Single();
                           fields = list.CheckedItems.Cast<string>().ToArray();
                           // Unticks the last ticked field; the <varies> type in the assert shows
                           // this is the type, so both door types fold into one row.
                           list.SetItemChecked(list.Items.IndexOf(fields.Last()), false);
                           form.Controls.OfType<Button>().Single().PerformClick();
                       },
                       form => { model.AnswerRowPicks(); DialogCloser.Click(form, "buttonPickRows"); },
                       form => DialogCloser.Click(form, "buttonOK")))
            {
                new CommandLegendNew { CheckForLicence = false }.Start(model.Ui);
                Assert.Empty(dialogs.Closed);
            }

            // One row for all three doors: 2 of 900 x 2100 plus 1 of 800 x 2100 give 3, and the
            // differing types show as <varies>.
            Assert.Equal(new[] { "Doors", "Single Door", "<varies>", "3" }, model.TagTexts());
        }

        [Fact]
        public void CreateLegend_CategoriesChosenInTheBrowser_GiveTheirRows_AndTheCategoryComboPointsTheComponentAtTheirType()
        {
            var model = new LegendDocument();
            // A window family, type and single instance give the browser a second category to
            // offer.
            var windows = model.Document.Add(new Family { Name = "Fixed", CategoryNumber = BuiltInCategory.OST_Windows });
            var window = model.Document.Add(new FamilySymbol { Name = "600 x 1200", FamilyId = windows.Id, CategoryNumber = BuiltInCategory.OST_Windows });
            model.Document.Add(new FamilyInstance { CategoryNumber = BuiltInCategory.OST_Windows, TypeId = window.Id, Location = new LocationPoint(XYZ.Zero) });
            string[] offered = null, categories = null;
            int rows = 0;
            using (KeepSettings())
            using (var dialogs = DialogCloser.Start(
                       form => form.BeginInvoke((Action)(() =>
                       {
                           // Opens the category dialog; the second handler selects every category
                           // in it before this action goes on.
                           DialogCloser.Click(form, "GenericButton1");
                           // Read after the category dialog has closed: two door types and one
                           // window type give 3 rows, one per type.
                           rows = DialogCloser.Find<DataGridView>(form, "dataGridView").RowCount;
                           var combo = DialogCloser.Find<ComboBox>(form, "comboBoxCategories");
                           // The combo is data-bound, so each item is a DataRowView and its text
                           // is the Name column.
                           categories = combo.Items.Cast<System.Data.DataRowView>().Select(r => (string)r["Name"]).ToArray();
                           // Windows is chosen here, and the last assert shows the component moved
                           // to the window type.
                           combo.SelectedIndex = combo.FindStringExact("Windows");
                           DialogCloser.Click(form, "buttonOK");
                       })),
                       form =>
                       {
                           var list = DialogCloser.Find<ListBox>(form, "listBoxCategories");
                           offered = list.Items.Cast<string>().ToArray();
                           // Selects every category offered, so both Doors and Windows feed the
                           // rows.
                           for (var i = 0; i < list.Items.Count; i++) list.SetSelected(i, true);
                           DialogCloser.Click(form, "buttonOk");
                       }))
            {
                new CommandLegendNew { CheckForLicence = false }.Start(model.Ui);
                Assert.Empty(dialogs.Closed);
            }

            Assert.Equal(new[] { "Doors", "Windows" }, offered);
            Assert.Equal(new[] { "Doors", "Windows" }, categories);
            Assert.Equal(3, rows);
            // No Pick step ran, so only the block's component is in the view, and it now shows the
            // window type.
            Assert.Equal(new[] { window.Id }, model.ComponentTypes(model.View));
        }

        /// <summary>Adds Width to the chosen parameters of the parameter dialog.</summary>
        private static void AddWidth(Form form)
        {
            // Single throws if Width is missing from the grid or appears twice.
            var available = DialogCloser.Find<DataGridView>(form, "dgAvailable");
            // Clears any selection first so that btAdd moves only the Width row.
            available.ClearSelection();
            available.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Name"].Value == "Width").Selected = true;
            DialogCloser.Click(form, "btAdd");
        }

        /// <summary>Ticks the flag of the chosen parameter as a click in its cell does.</summary>
        private static void Tick(Form form, string parameter, string flag)
        {
            var selected = DialogCloser.Find<DataGridView>(form, "dgSelected");
            var cell = selected.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Name"].Value == parameter).Cells[flag];
            // The value is set on the cell, then the cell is made current and put through
            // BeginEdit and EndEdit, so the grid commits it through its edit path as a click
            // would.
            cell.Value = true;
            selected.CurrentCell = cell;
            selected.BeginEdit(false);
            selected.EndEdit();
        }


        /// <summary>Puts the add-ins' settings files (the chosen parameters, the grouping) back as they were when disposed.</summary>
        internal static IDisposable KeepSettings()
        {
            var root = ApplicationData.GetApplicationData();
            // Lists every file under the settings root, subfolders included; a root that does not
            // exist gives none, so the snapshot is then empty.
            Func<string[]> files = () => Directory.Exists(root) ? Directory.GetFiles(root, "*", SearchOption.AllDirectories) : new string[0];
            // The snapshot maps each file's path to its full contents, taken when KeepSettings is
            // called.
            var saved = files().ToDictionary(f => f, File.ReadAllBytes);
            return new Restore(() =>
            {
                // Files that appeared after the snapshot are deleted; folders created meanwhile
                // stay.
                foreach (var file in files().Except(saved.Keys)) File.Delete(file);
                // Saved files are written back byte for byte, which also recreates any file the
                // test deleted.
                foreach (var file in saved) File.WriteAllBytes(file.Key, file.Value);
            });
        }

        /// <summary>
        /// Runs its action on each Dispose call, so disposing twice runs the restore twice.
        /// </summary>
        private sealed class Restore : IDisposable
        {
            private readonly Action _action;
            public Restore(Action action) => _action = action;
            public void Dispose() => _action();
        }
    }
}
