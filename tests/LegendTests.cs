/*
 * Runs the legend command against a LegendDocument, scripting its browser dialog through
 * DialogCloser handlers, one per showing in the order they appear, and then checks legend
 * components, tag texts, page views and the DL_Legend text stored on views. Run is the shared
 * script: Pick Columns, Pick Rows, then a closing button, optionally with rows per page and a
 * sort. Other tests script the dialog themselves to change the selection, the chosen type or the
 * block. The theory sets up views and selections the command refuses, and checks that it shows one
 * message and leaves the written model unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using TelvoTor.Revit.DynamicLegend.Commands;
using TelvoTor.Revit.Extentions.Common.Controls;
using Xunit;
using View = Autodesk.Revit.DB.View;

namespace TelvoTor.Tests
{
    public class LegendTests
    {
        [Fact]
        public void CreateLegend_PicksColumnsAndRows_OneRowPerDoorType_AndStoresTheLegendOnTheView()
        {
            var model = new LegendDocument();

            // Sorting by quantity, highest first, puts 900 x 2100 (2 doors) ahead of 800 x 2100 (1
            // door).
            var grid = Run(model, "buttonOK", sort: "[res_Quantity] DESC");
            string[] shown = null;
            // A second run on the same model opens the stored legend again; its grid's types are
            // read and the dialog is cancelled.
            using (DialogCloser.Start(form => { shown = TypesShown(form); DialogCloser.Click(form, "buttonCancel"); }))
                new CommandLegendNew { CheckForLicence = false }.Start(model.Ui);

            // grid is the object from the first run's dialog, read after that dialog has closed.
            Assert.Equal(2, grid.RowCount);
            // The sort chosen in the browser orders the rows, and Edit shows it again.
            Assert.Equal(new[] { "900 x 2100", "800 x 2100" }, shown);
            Assert.Equal(new[] { model.Wide.Id, model.Narrow.Id }, model.ComponentTypes(model.View));
            var texts = new FilteredElementCollector(model.Document, model.View.Id).OfCategory(BuiltInCategory.OST_GenericAnnotation).ToElements()
                .OrderBy(t => -t.get_BoundingBox(model.View).Min.Y).ThenBy(t => t.get_BoundingBox(model.View).Min.X)
                .Select(t => t.LookupParameter("Text").AsString());
            // Two rows of four tags each, read top to bottom and left to right: category, family,
            // type and quantity.
            Assert.Equal(new[] { "Doors", "Single Door", "900 x 2100", "2", "Doors", "Single Door", "800 x 2100", "1" }, texts);
            Assert.Contains("<Rows>", model.View.LookupParameter("DL_Legend").AsString());
            // The first Pick Columns keeps a copy of the view as it was, which is not a legend.
            var backup = model.Document.Elements.OfType<View>().Single(v => v.Name == "Door legend Copy 1");
            // The copy keeps only the block's single tag and holds no stored legend text.
            Assert.Single(model.TagTexts(backup));
            Assert.True(string.IsNullOrEmpty(backup.LookupParameter("DL_Legend")?.AsString()));
        }

        [Fact]
        public void CreateLegend_WithABlockHoldingATagForEveryColumn_PicksColumnsWithoutCopies_AndStoresTheLegendOnOK()
        {
            // Five tags for the four columns: Pick Columns has nothing to copy.
            var model = new LegendDocument();
            var tagType = (FamilySymbol)model.Document.GetElement(model.Tag.GetTypeId());
            // A lazy query: the four tags at x 3 to 6 are created when ToList below enumerates it,
            // and enumerating it again would create four more.
            var tags = Enumerable.Range(1, 4).Select(i => model.Document.Create.NewFamilyInstance(new XYZ(2 + i, 0, 0), tagType, model.View).Id);
            model.Ui.ActiveUIDocument.Selection.SetElementIds(new[] { model.Component.Id, model.Tag.Id, model.DetailItem.Id }.Concat(tags).ToList());

            // Only Pick Columns runs, and OK follows without Pick Rows.
            using (var dialogs = DialogCloser.Start(
                       form => { model.AnswerColumnPicks(); DialogCloser.Click(form, "buttonPickColumns"); },
                       form => DialogCloser.Click(form, "buttonOK")))
            {
                Assert.Equal(Result.Succeeded, new CommandLegendNew { CheckForLicence = false }.Start(model.Ui));
                Assert.Empty(dialogs.Closed);
            }

            // Still five tags, the original and the four added, so none were copied for the
            // columns.
            Assert.Equal(5, model.TagTexts().Length);
            Assert.Contains("<DynamicLegend", model.View.LookupParameter("DL_Legend")?.AsString());
        }

        [Fact]
        public void CreateLegend_Cancelled_LeavesTheDocumentAsItWas()
        {
            var model = new LegendDocument();
            // The whole model as written text, so any change the dialog leaves behind shows up as
            // a difference.
            var before = model.Written();

            // Pick Columns and Pick Rows both run before Cancel, so the comparison covers what the
            // picks did as well.
            Run(model, "buttonCancel");

            Assert.Equal(before, model.Written());
        }

        [Fact]
        public void CreateLegend_WithMoreRowsThanRowsPerPage_PutsTheFurtherRowsOnPageViews()
        {
            var model = new LegendDocument();
            // A third type makes three rows; with two rows per page, the third goes to a page
            // view.
            var widest = model.AddDoor("950 x 2100", 950);

            Run(model, "buttonOK", "2");

            // The last page is shorter than the first: its unused row is taken away.
            var page = model.Document.Elements.OfType<View>().Single(v => v.Name == "Door legend-2");
            // The main view keeps the first two rows, 800 then 900.
            Assert.Equal(new[] { model.Narrow.Id, model.Wide.Id }, model.ComponentTypes(model.View));
            Assert.Equal(new[] { widest.Id }, model.ComponentTypes(page));
            var texts = new FilteredElementCollector(model.Document, page.Id).OfCategory(BuiltInCategory.OST_GenericAnnotation).ToElements().Select(t => t.LookupParameter("Text").AsString());
            // Compared sorted, so only which texts the page holds counts, not where they sit: one
            // row for the 950 type with quantity 1.
            Assert.Equal(new[] { "1", "950 x 2100", "Doors", "Single Door" }, texts.OrderBy(t => t));
            // The page's stored text names its main view by UniqueId, the same link the refusal
            // theory's page cases set up.
            Assert.Contains("<MainViewId>" + model.View.UniqueId, page.LookupParameter("DL_Legend").AsString());
        }

        [Fact]
        public void CreateLegend_WithTwoDetailItemsInTheBlock_PutsTheFurtherRowsOnPageViews()
        {
            var model = new LegendDocument();
            var widest = model.AddDoor("950 x 2100", 950);
            // A second detail item beside the first, put into the selection so that the block
            // holds two.
            var second = model.Document.Create.NewFamilyInstance(new XYZ(0.5, -0.5, 0), model.DetailItem.Symbol, model.View);
            model.Ui.ActiveUIDocument.Selection.SetElementIds(new[] { model.Component.Id, model.Tag.Id, model.DetailItem.Id, second.Id });

            Run(model, "buttonOK", "2");

            // The page view keeps one of the two detail items for its rows.
            var page = model.Document.Elements.OfType<View>().Single(v => v.Name == "Door legend-2");
            Assert.Equal(new[] { widest.Id }, model.ComponentTypes(page));
            // Exactly one instance of the detail item's family is owned by the page view.
            Assert.Single(model.Document.Elements.OfType<FamilyInstance>(), e => e.OwnerViewId == page.Id && e.Symbol.FamilyName == model.DetailItem.Symbol.FamilyName);
        }

        [Fact]
        public void CreateLegend_PreselectsTheComponentsType_AndAnotherTypeChosenGoesToTheComponentAndDetailItem()
        {
            var model = new LegendDocument();
            string preselected = null;
            using (var dialogs = DialogCloser.Start(form =>
                   {
                       // The type combo starts on the type of the block's component, read through
                       // the Name column of the bound row.
                       var types = DialogCloser.Find<ComboBox>(form, "comboBoxElementTypes");
                       preselected = (string)((System.Data.DataRowView)types.SelectedItem)["Name"];
                       // FindStringExact gives the index of the 800 x 2100 item.
                       types.SelectedIndex = types.FindStringExact("800 x 2100");
                       DialogCloser.Click(form, "buttonOK");
                   }))
            {
                new CommandLegendNew { CheckForLicence = false }.Start(model.Ui);
                Assert.Empty(dialogs.Closed);
            }

            Assert.Equal("900 x 2100", preselected);
            Assert.Equal(new[] { model.Narrow.Id }, model.ComponentTypes(model.View));
            // Widths are compared in feet to nine places: the detail item takes 800 / 304.8 from
            // the chosen type, while the 900 type's own Width is left as it was.
            Assert.Equal(800 / 304.8, model.DetailItem.LookupParameter("Width").AsDouble(), 9);
            Assert.Equal(900 / 304.8, model.Wide.LookupParameter("Width").AsDouble(), 9);
        }

        [Fact]
        public void CreateLegend_WithNoElementTypeChosen_StillStoresTheLegendOnOK()
        {
            var model = new LegendDocument();
            // The type combo is cleared before OK, with no Pick step, and the legend is still
            // stored.
            using (var dialogs = DialogCloser.Start(form =>
                   {
                       // Mono's bound combo takes its first item at the first -1, and none at the second.
                       var types = DialogCloser.Find<ComboBox>(form, "comboBoxElementTypes");
                       types.SelectedIndex = -1;
                       types.SelectedIndex = -1;
                       DialogCloser.Click(form, "buttonOK");
                   }))
            {
                new CommandLegendNew { CheckForLicence = false }.Start(model.Ui);
                Assert.Empty(dialogs.Closed);
            }

            Assert.Contains("<DynamicLegend", model.View.LookupParameter("DL_Legend")?.AsString());
        }

        /// <summary>
        /// The Type cell of each grid row, top to bottom; ToString throws if a cell holds null.
        /// </summary>
        private static string[] TypesShown(Form form) =>
            DialogCloser.Find<DataGridView>(form, "dataGridView").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Type"].Value.ToString()).ToArray();


        /// <summary>
        /// Each case breaks one condition the command checks: the view type, the selection, or the
        /// DL_Legend text of the active view.
        /// </summary>
        [Theory]
        [InlineData("floor plan", "The active view is not a legend view")]
        [InlineData("nothing selected", "No elements are selected")]
        [InlineData("no tag selected", "The selected elements contain no tag of the family \"M_SM_Legend Parameter Text\"")]
        [InlineData("no legend component", "The legend block contains no legend component")]
        [InlineData("a page", "This view is a page of the dynamic legend in view \"Door legend\"")]
        [InlineData("a page of a deleted legend", "whose main view no longer exists")]
        [InlineData("a duplicate", "This view is a copy of a dynamic legend view")]
        public void CreateLegend_RefusesAViewOrSelectionItCannotUse_AndChangesNothing(string situation, string message)
        {
            var model = new LegendDocument();
            var selection = model.Ui.ActiveUIDocument.Selection;
            switch (situation)
            {
                case "floor plan":
                    model.View.ViewType = ViewType.FloorPlan;
                    break;
                case "nothing selected":
                    selection.SetElementIds(new ElementId[0]);
                    break;
                case "no tag selected":
                    selection.SetElementIds(new[] { model.Component.Id, model.DetailItem.Id });
                    break;
                case "no legend component":
                    selection.SetElementIds(new[] { model.Tag.Id, model.DetailItem.Id });
                    break;
                case "a page":
                case "a page of a deleted legend":
                    // A page whose stored text points at the main view's UniqueId, or at an id no
                    // view has.
                    var page = model.Document.Add(new View { Name = "Door legend-2", ViewType = ViewType.Legend, CategoryNumber = BuiltInCategory.OST_Views });
                    var mainId = situation == "a page" ? model.View.UniqueId : "deleted";
                    page.AddParameter("DL_Legend", StorageType.String, "<DynamicLegend><PageData><MainViewName>Door legend</MainViewName><MainViewId>" + mainId + "</MainViewId></PageData></DynamicLegend>");
                    model.Document.ActiveView = page;
                    break;
                case "a duplicate":
                    var copied = model.Document.GetElement(model.View.Duplicate(ViewDuplicateOption.WithDetailing));
                    // The copy carries a stored block that names the original view's tag by
                    // UniqueId.
                    copied.AddParameter("DL_Legend", StorageType.String, "<DynamicLegend><StartBlock><UIDs><string>" + model.Tag.UniqueId + "</string></UIDs></StartBlock></DynamicLegend>");
                    model.Document.ActiveView = (View)copied;
                    break;
            }

            // Taken after the case's setup, so only what the command does counts as a change.
            var before = model.Written();

            // No handlers: the command's message is closed by DialogCloser and its text collected
            // in Closed.
            using (var dialogs = DialogCloser.Start())
            {
                // A refusal still returns Succeeded; exactly one message must appear, and it must
                // contain the expected text.
                Assert.Equal(Result.Succeeded, new CommandLegendNew { CheckForLicence = false }.Start(model.Ui));
                Assert.Contains(message, Assert.Single(dialogs.Closed));
            }

            Assert.Equal(before, model.Written());
        }

        /// <summary>Create / Edit: Pick Columns, Pick Rows, then the closing button; gives the dialog's grid.</summary>
        internal static DataGridView Run(LegendDocument model, string closeButton, string rowsPerPage = "0", string sort = null)
        {
            DataGridView grid = null;
            using (var dialogs = DialogCloser.Start(
                       form =>
                       {
                           grid = DialogCloser.Find<DataGridView>(form, "dataGridView");
                           // Rows per page is typed into the browser before the picks; the paging
                           // tests pass 2.
                           DialogCloser.Find<TextBox>(form, "textBoxRowsPerPage").Text = rowsPerPage;
                           // The sort expression goes to the browser's BidBrowser as a list of
                           // one.
                           if (sort != null) DialogCloser.Find<BidBrowser>(form, "bidBrowser").SortDataGridView(new List<string> { sort });
                           model.AnswerColumnPicks();
                           DialogCloser.Click(form, "buttonPickColumns");
                       },
                       form => { model.AnswerRowPicks(); DialogCloser.Click(form, "buttonPickRows"); },
                       form => DialogCloser.Click(form, closeButton)))
            {
                Assert.Equal(Result.Succeeded, new CommandLegendNew { CheckForLicence = false }.Start(model.Ui));
                Assert.Empty(dialogs.Closed);
            }

            // The grid from the first showing, returned after its dialog has closed.
            return grid;
        }
    }
}
