using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using TelvoTor.Revit.DynamicLegend.Commands;
using Xunit;

namespace TelvoTor.Tests
{
    public class LegendTests
    {
        [Fact]
        public void CreateLegend_PicksColumnsAndRows_OneRowPerDoorType_AndStoresTheLegendOnTheView()
        {
            var model = new LegendDocument();

            var grid = Run(model, "buttonOK");

            Assert.Equal(2, grid.RowCount);
            var components = new FilteredElementCollector(model.Document, model.View.Id).OfCategory(BuiltInCategory.OST_LegendComponents).ToElements();
            Assert.Equal(new[] { model.Narrow.Id, model.Wide.Id }, components.Select(c => c.get_Parameter(BuiltInParameter.LEGEND_COMPONENT).AsElementId()));
            var texts = new FilteredElementCollector(model.Document, model.View.Id).OfCategory(BuiltInCategory.OST_GenericAnnotation).ToElements()
                .OrderBy(t => -t.get_BoundingBox(model.View).Min.Y).ThenBy(t => t.get_BoundingBox(model.View).Min.X)
                .Select(t => t.LookupParameter("Text").AsString());
            Assert.Equal(new[] { "Doors", "Single Door", "800 x 2100", "1", "Doors", "Single Door", "900 x 2100", "2" }, texts);
            Assert.Contains("<Rows>", model.View.LookupParameter("DL_Legend").AsString());
        }

        [Fact]
        public void CreateLegend_Cancelled_LeavesTheDocumentAsItWas()
        {
            var model = new LegendDocument();
            var before = model.Written();

            Run(model, "buttonCancel");

            Assert.Equal(before, model.Written());
        }

        /// <summary>Create / Edit: Pick Columns, Pick Rows, then the closing button; gives the dialog's grid.</summary>
        private static DataGridView Run(LegendDocument model, string closeButton)
        {
            DataGridView grid = null;
            using (var dialogs = DialogCloser.Start(
                       form => { grid = DialogCloser.Find<DataGridView>(form, "dataGridView"); model.AnswerColumnPicks(); DialogCloser.Click(form, "buttonPickColumns"); },
                       form => { model.AnswerRowPicks(); DialogCloser.Click(form, "buttonPickRows"); },
                       form => DialogCloser.Click(form, closeButton)))
            {
                Assert.Equal(Result.Succeeded, new CommandLegendNew { CheckForLicence = false }.Start(model.Ui));
                Assert.Empty(dialogs.Closed);
            }

            return grid;
        }
    }
}
