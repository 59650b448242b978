/*
 * Runs the dynamic legend commands end to end against an in-memory model and answers each dialog
 * with handlers that DialogCloser calls in the order the forms appear. The tests first create a
 * legend for a preselected type and then run the update command. They check three things: the
 * component types placed on the legend view, the quantity tag texts, and the XML kept in the
 * view's DL_Legend parameter. Both helpers turn off the licence check, expect Succeeded and expect
 * no dialog to be left unhandled.
 */
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using TelvoTor.Revit.DynamicLegend.Commands;
using Xunit;
using View = Autodesk.Revit.DB.View;

namespace TelvoTor.Tests
{
    public class LegendUpdateTests
    {
        [Fact]
        public void CreateLegendForPreselectedTypes_GivesALegendOfJustThoseTypes_AndKeepsThemOnTheView()
        {
            var model = new LegendDocument();

            CreatePreselectedLegend(model);

            // Distinct is needed because the view may hold several components of one type, and
            // only the set of types is compared.
            Assert.Equal(new[] { model.Narrow.Id }, model.ComponentTypes(model.View).Distinct());
            // The legend's settings are read back as text from the view's DL_Legend parameter.
            var stored = model.View.LookupParameter("DL_Legend").AsString();
            Assert.Contains("<PreselectedFamilies>", stored);
            Assert.Contains(model.Narrow.UniqueId, stored);
        }

        [Fact]
        public void CreateLegendForPreselectedWallTypes_GivesTheirRows_AndUpdateKeepsThem()
        {
            var model = new LegendDocument();
            // Three walls are added, one thin and two thick, so the row for the thick type should
            // show a quantity of 2.
            var thin = model.Document.Add(new WallType { Name = "Generic - 200mm", CategoryNumber = BuiltInCategory.OST_Walls });
            var thick = model.Document.Add(new WallType { Name = "Generic - 300mm", CategoryNumber = BuiltInCategory.OST_Walls });
            foreach (var type in new[] { thin, thick, thick })
                model.Document.Add(new Wall { CategoryNumber = BuiltInCategory.OST_Walls, TypeId = type.Id });
            // The legend component starts on the thin type, so the single thick id checked below
            // shows that creation replaced it with the picked type.
            model.Component.get_Parameter(BuiltInParameter.LEGEND_COMPONENT).Set(thin.Id);

            CreatePreselectedLegend(model, thick.Name);

            Assert.Equal(new[] { thick.Id }, model.ComponentTypes(model.View));
            Assert.Contains("2", model.TagTexts());
            // Update must keep the thick row alone; the stored XML then carries a Code of S.
            UpdateTheOneLegend(model);
            Assert.Equal(new[] { thick.Id }, model.ComponentTypes(model.View));
            Assert.Contains("<Code>S</Code>", model.View.LookupParameter("DL_Legend").AsString());
        }

        [Fact]
        public void UpdateLegends_RebuildsTheRowsWithTheNewQuantities_AndStampsTheLastUpdate()
        {
            var model = new LegendDocument();
            CreatePreselectedLegend(model);
            // The narrow doors are captured before more are added, and Single below requires
            // exactly one of them beforehand.
            var narrowDoors = new FilteredElementCollector(model.Document).OfClass(typeof(FamilyInstance)).Where(e => e.GetTypeId() == model.Narrow.Id).ToList();
            foreach (var i in Enumerable.Range(0, 2))
                model.Document.Add(new FamilyInstance { CategoryNumber = BuiltInCategory.OST_Doors, TypeId = model.Narrow.Id, Location = new LocationPoint(XYZ.Zero) });
            // Removing the original door leaves 1 + 2 - 1 = 2 narrow doors, so the rebuilt tags
            // must read 2 and no longer 1.
            model.Document.Delete(narrowDoors.Single().Id);

            UpdateTheOneLegend(model);

            Assert.Equal(new[] { model.Narrow.Id }, model.ComponentTypes(model.View).Distinct());
            Assert.Contains("2", model.TagTexts());
            Assert.DoesNotContain("1", model.TagTexts());
            Assert.Contains("<Code>S</Code>", model.View.LookupParameter("DL_Legend").AsString());
        }

        [Fact]
        public void UpdateLegends_FromAPageView_GoesBackToTheLegendView_AndRebuildsItsPages()
        {
            var model = new LegendDocument();
            var widest = model.AddDoor("950 x 2100", 950);
            // After this creation run, a view named Door legend-2 exists.
            LegendTests.Run(model, "buttonOK", "2");
            // That page view is made active so the update starts somewhere other than the legend
            // view itself.
            model.Document.ActiveView = model.Document.Elements.OfType<View>().Single(v => v.Name == "Door legend-2");

            UpdateTheOneLegend(model);

            Assert.Same(model.View, model.Document.ActiveView);
            Assert.Contains("<Code>S</Code>", model.View.LookupParameter("DL_Legend").AsString());
            // After the rebuild, the second page holds only the widest door type.
            Assert.Equal(new[] { widest.Id }, model.ComponentTypes(model.Document.Elements.OfType<View>().Single(v => v.Name == "Door legend-2")));
        }

        [Fact]
        public void UpdateLegends_WithNoDynamicLegend_SaysSo()
        {
            var document = new Document();
            // The document holds a plain legend view with no DL_Legend data.
            document.ActiveView = document.Add(new View { Name = "Plain legend", ViewType = ViewType.Legend, CategoryNumber = BuiltInCategory.OST_Views });

            using (var dialogs = DialogCloser.Start())
            {
                Assert.Equal(Result.Succeeded, new CommandLegendUpdate { CheckForLicence = false }.Start(new UIApplication(document)));
                // The test expects exactly one dialog to be closed, and its text must be the
                // not-found message.
                Assert.Contains("No dynamic legends were found in this project.", Assert.Single(dialogs.Closed));
            }
        }

        /// <summary>Update Legends, the one legend of the model ticked.</summary>
        private static void UpdateTheOneLegend(LegendDocument model)
        {
            // Ticks the Select cell of the only grid row; Single fails the test if the model lists
            // more than one legend.
            using (var dialogs = DialogCloser.Start(form =>
                   {
                       var legends = DialogCloser.Find<DataGridView>(form, "dataGrid");
                       legends.Rows.Cast<DataGridViewRow>().Single().Cells["Select"].Value = true;
                       DialogCloser.Click(form, "buttonOK");
                   }))
            {
                Assert.Equal(Result.Succeeded, new CommandLegendUpdate { CheckForLicence = false }.Start(model.Ui));
                Assert.Empty(dialogs.Closed);
            }
        }

        /// <summary>Creates the legend for the narrow door type alone through its dialogs (other categories can't be chosen), columns and rows picked.</summary>
        private static void CreatePreselectedLegend(LegendDocument model, string typeName = null)
        {
            // The four handlers answer the type choice, the column picks, the row picks and the
            // final confirmation, in that order.
            using (var dialogs = DialogCloser.Start(
                       form =>
                       {
                           foreach (DataGridViewRow row in DialogCloser.Find<DataGridView>(form, "dataGrid").Rows)
                               row.Selected = (string)row.Cells["FamilyType"].Value == (typeName ?? model.Narrow.Name);
                           DialogCloser.Click(form, "buttonOK");
                       },
                       form => { Assert.False(DialogCloser.Find<Button>(form, "GenericButton1").Enabled); model.AnswerColumnPicks(); DialogCloser.Click(form, "buttonPickColumns"); },
                       form => { model.AnswerRowPicks(); DialogCloser.Click(form, "buttonPickRows"); },
                       form => DialogCloser.Click(form, "buttonOK")))
            {
                Assert.Equal(Result.Succeeded, new CommandLegendNewPreselect { CheckForLicence = false }.Start(model.Ui));
                Assert.Empty(dialogs.Closed);
            }
        }
    }
}
