using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using TelvoTor.Revit.DynamicLegend.Commands;
using Xunit;

namespace TelvoTor.Tests
{
    public class LegendUpdateTests
    {
        [Fact]
        public void UpdateLegends_WithNoDynamicLegend_SaysSo()
        {
            var document = new Document();
            document.ActiveView = document.Add(new View { Name = "Plain legend", ViewType = ViewType.Legend, CategoryNumber = BuiltInCategory.OST_Views });

            using (var dialogs = DialogCloser.Start())
            {
                Assert.Equal(Result.Succeeded, new CommandLegendUpdate { CheckForLicence = false }.Start(new UIApplication(document)));
                Assert.Contains("No dynamic legends were found in this project.", Assert.Single(dialogs.Closed));
            }
        }
    }
}
