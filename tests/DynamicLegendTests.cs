/*
 * Tests the DynamicLegend add-in. One test builds the ribbon against a local
 * SoftwareInformationService that holds a chosen latest build, and checks that the update entry
 * appears only for the newer one. Another runs a model command through Execute and checks that the
 * licence check refuses it while the written legend stays the same. The last loads the example tag
 * and detail families for metric and imperial units and checks that a second run loads nothing
 * more. The service address passes to the add-in through a ConfigAppDomain setting, which the
 * tests share one at a time.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using TelvoTor.Revit.DynamicLegend.Applications;
using TelvoTor.Revit.DynamicLegend.Commands;
using TelvoTor.Revit.Extentions.AppVerCheckUtils;
using TelvoTor.Utilities.AppDomainUtils;
using UpdateService;
using Xunit;

namespace TelvoTor.Tests
{
    public class DynamicLegendTests
    {
        [Theory]
        [InlineData(100, false)]
        [InlineData(101, true)]
        public void StartUp_BuildsTheRibbon_WithUpdateOnlyWhenTheServiceHasANewerBuild(int latestBuild, bool updateShown)
        {
            // A port no other program on this machine holds now.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            // Port 0 lets the system choose a free port. Stopping the probe frees that port for
            // the service's HttpListener, leaving a short window in which another program could
            // take it.
            probe.Start();
            var prefix = "http://localhost:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            // The entry matches the add-in's name, package id and version 2024.1. The cases 100
            // and 101 lie either side of the build at which the add-in starts offering an update.
            var builds = XDocument.Parse("<builds><build appShortName='DynamicLegend' packageId='5D0C1B7E-3F3A-4C55-9B7E-2A1C0D6E8F41' versionMajor='2024' versionMinor='1' build='"
                                         + latestBuild + "' link='http://downloads.example/new' /></builds>");
            var application = new UIControlledApplication();
            // Must be set before OnStartup runs, because the version check reads the service URL
            // from this setting.
            ConfigAppDomain.SetValue(VersionCheck.ServiceUrlSetting, prefix + "SoftwareInformation.asmx");

            // The service starts first and is disposed last. OnStartup must show no dialog,
            // whether or not an update exists.
            using (new SoftwareInformationService(prefix, builds))
            using (var dialogs = DialogCloser.Start())
            {
                Assert.Equal(Result.Succeeded, new StartUp().OnStartup(application));
                Assert.Empty(dialogs.Closed);
            }

            var tab = Assert.Single(application.Tabs);
            Assert.Equal("TelvoTor", tab.Name);
            var pulldown = Assert.IsType<PulldownButton>(Assert.Single(Assert.Single(tab.Panels).Items));
            // The null entries stand for items that are not push buttons, such as separators,
            // because "as" gives null and "?." carries it through. Class names are compared by
            // their last dotted part only.
            var expected = new[] { "CommandLoadExampleTags", null, "CommandLegendNew", "CommandLegendNewPreselect", "CommandLegendUpdate", null, "CommandHelp", "CommandAbout" }
                .Concat(updateShown ? new[] { "commandUpdate" } : new string[0]);
            Assert.Equal(expected, pulldown.Entries.Select(e => (e as PushButton)?.ClassName.Split('.').Last()));
            Assert.All(pulldown.GetItems(), b => Assert.Equal(CommandHelp.GetHelpURL(), b.ContextualHelp.HelpPath));
            if (updateShown)
            {
                // The update command must carry the download link that the service returned for
                // build 101.
                Assert.Equal("http://downloads.example/new", commandUpdate.GetUpdateURL());
            }
        }

        [Fact]
        public void ModelCommand_ThroughExecute_IsRefusedByTheLicenceCheck_AndLeavesTheModelUnchanged()
        {
            var document = new Document();
            // A minimal legend: an active legend view holding one legend component, whose view
            // direction parameter is -8.
            document.ActiveView = document.Add(new View { Name = "Legend", ViewType = ViewType.Legend, CategoryNumber = BuiltInCategory.OST_Views });
            document.Add(new Element { CategoryNumber = BuiltInCategory.OST_LegendComponents, OwnerViewId = document.ActiveView.Id })
                    .AddParameter("View Direction", StorageType.Integer, -8, BuiltInParameter.LEGEND_COMPONENT_VIEW);
            // A snapshot of the written legend document, compared after the command to prove
            // nothing changed.
            var before = LegendDocument.Written(document);
            var message = "";

            using (var dialogs = DialogCloser.Start())
            {
                new CommandLoadExampleTags().Execute(new ExternalCommandData(new UIApplication(document)), ref message, new ElementSet());
                // Contains rather than Single, since the refusal may come with other dialogs.
                Assert.Contains(dialogs.Closed, text => text.StartsWith("TelvoTor:"));
            }

            Assert.Equal(before, LegendDocument.Written(document));
        }

        [Theory]
        [InlineData(DisplayUnit.METRIC, "M_SM_")]
        [InlineData(DisplayUnit.IMPERIAL, "I_SM_")]
        public void LoadExampleTags_LoadsTheTagAndDetailItemFamiliesOfTheUnitSystem_Once(DisplayUnit units, string prefix)
        {
            var document = new Document { DisplayUnitSystem = units };
            // With the licence check off, Start runs the command's real work without the refusal
            // that Execute gets.
            var command = new CommandLoadExampleTags { CheckForLicence = false };

            using (var dialogs = DialogCloser.Start())
            {
                Assert.Equal(Result.Succeeded, command.Start(new UIApplication(document)));
                // The first run shows one dialog naming both families of the unit system's prefix.
                var text = Assert.Single(dialogs.Closed);
                Assert.Contains("Family \"" + prefix + "Legend Component Dimension\" was loaded from", text);
                Assert.Contains("Family \"" + prefix + "Legend Parameter Text\" was loaded from", text);
                Assert.Equal(Result.Succeeded, command.Start(new UIApplication(document)));
                // The second run succeeds without a new dialog, so families already in the
                // document are not loaded again.
                Assert.Single(dialogs.Closed);
            }

            var tag = document.Elements.OfType<Family>().Single(f => f.Name == prefix + "Legend Parameter Text");
            Assert.Equal(BuiltInCategory.OST_GenericAnnotation, tag.CategoryNumber);
            var tagType = Assert.IsType<AnnotationSymbolType>(document.GetElement(tag.GetFamilySymbolIds().Single()));
            // Placing an instance of the tag's single type must give a string "Text" parameter.
            var instance = document.Create.NewFamilyInstance(XYZ.Zero, tagType, null);
            Assert.Equal(StorageType.String, instance.LookupParameter("Text").StorageType);
            var detailItem = document.Elements.OfType<Family>().Single(f => f.Name == prefix + "Legend Component Dimension");
            Assert.Equal(BuiltInCategory.OST_DetailComponents, detailItem.CategoryNumber);
            // Exactly two families exist, so the second run added none.
            Assert.Equal(2, document.Elements.OfType<Family>().Count());
        }
    }
}
