/*
 * Checks the Documentation add-in in three ways. The first builds the ribbon through
 * StartUp.OnStartup and checks the button layout, the command classes and the help links. The
 * second checks that Core.SetupInstallTemplates copies the library templates once and leaves
 * edited copies alone. The third runs a panel command through Execute and checks that the licence
 * check refuses it, leaving the model and the AppDomain settings as they were. All three tests
 * find types, paths and the Library folder through the add-in's assembly.
 */
using System;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using TelvoTor.Revit.Documentation.Applications;
using TelvoTor.Utilities.AppDomainUtils;
using Xunit;

namespace TelvoTor.Tests
{
    public class DocumentationTests
    {
        /// <summary>
        /// The add-in's assembly. Button class names are resolved in it, its Location must match
        /// each button's AssemblyName, and the Library folder lies beside it.
        /// </summary>
        private static readonly System.Reflection.Assembly AddIn = typeof(StartUp).Assembly;

        [Fact]
        public void OnStartup_BuildsTheRibbon_WithEveryCommand()
        {
            var app = new UIControlledApplication();

            Assert.Equal(Result.Succeeded, new StartUp().OnStartup(app));

            // The inner Assert.Single requires exactly one tab named "T4R Document", and the outer
            // one requires that tab to have exactly one panel.
            var panel = Assert.Single(Assert.Single(app.Tabs, t => t.Name == "T4R Document").Panels);
            Assert.Equal("Smart Documentation", panel.Name);
            var large = panel.Items.OfType<PushButton>().ToList();
            // Assert.Equal compares sequences, so these eight large buttons must appear in this
            // order.
            Assert.Equal(new[] { "cViewsMainView", "cAssemblyViewsMainView", "cPredefinedDimensionsMainView", "cQuickDimensionsMainView",
                "cNumberingAndTagsMainView", "cImagesMainView", "cLegendsAndDataMainView", "cSheetsMainView" }, large.Select(b => b.Name));
            Assert.All(large, b => Assert.NotNull(b.LargeImage));

            var stack = Assert.Single(panel.Stacks);
            Assert.Equal(new[] { "Delete", "Configs", "Settings" }, stack.Select(i => i.Name));
            Assert.Equal("TelvoTor.Revit.Documentation.Commands.cDeleteViews", ((PulldownButton)stack[0]).GetItems()[0].ClassName);
            Assert.Equal("Delete Single-Element Views", ((PulldownButton)stack[0]).GetItems()[0].ItemText);

            // The panel must carry eight split buttons, all of them hidden.
            var hidden = panel.Items.OfType<SplitButton>().ToList();
            Assert.Equal(8, hidden.Count);
            Assert.All(hidden, s => Assert.False(s.Visible));

            // The push buttons placed on the panel, plus every item of each pull-down in
            // panel.Items, must come to 101.
            var buttons = large.Concat(panel.Items.OfType<PulldownButton>().SelectMany(p => p.GetItems())).ToList();
            Assert.Equal(101, buttons.Count);
            Assert.All(buttons, b =>
            {
                // Assembly.GetType gives null for an unknown name, and IsAssignableFrom(null)
                // gives false, so a mistyped class name fails here with that name as the message.
                Assert.True(typeof(IExternalCommand).IsAssignableFrom(AddIn.GetType(b.ClassName)), b.ClassName);
                // The host loads a command with Assembly.LoadFrom(button.AssemblyName), so this
                // path must be the add-in's own file.
                Assert.Equal(AddIn.Location, b.AssemblyName);
                Assert.StartsWith("https://", b.GetContextualHelp().HelpPath);
            });

            // Exactly one handler for each event: OnStartup must subscribe once, not once per
            // panel or per call.
            Assert.Equal(1, app.ViewActivatedHandlerCount);
            Assert.Equal(1, app.ControlledApplication.DocumentChangedHandlerCount);
            Assert.Equal(Result.Succeeded, new StartUp().OnShutdown(app));
        }

        [Fact]
        public void SetupInstallTemplates_CopiesTheLibraryTemplates_OnlyIntoAFolderWithoutSettings()
        {
            // Puts one template into the library beside the assembly. A fresh GUID folder under
            // the temp path makes sure the target does not exist yet.
            var library = Path.Combine(Path.GetDirectoryName(AddIn.Location), "Library", "Documentation", "Dimensions");
            Directory.CreateDirectory(library);
            File.WriteAllText(Path.Combine(library, "Rules.xml"), "<rules />");
            var root = Path.Combine(Path.GetTempPath(), "telvotor-doc-" + Guid.NewGuid().ToString("N"));

            Revit.Documentation.Core.Core.SetupInstallTemplates(root);
            var copied = Path.Combine(root, "Dimensions", "Rules.xml");
            Assert.Equal("<rules />", File.ReadAllText(copied));

            // After the copy has been edited, a second call must keep the edit rather than copy
            // the template over it again.
            File.WriteAllText(copied, "<mine />");
            Revit.Documentation.Core.Core.SetupInstallTemplates(root);
            Assert.Equal("<mine />", File.ReadAllText(copied));
        }

        [Fact]
        public void PanelCommand_ThroughExecute_IsRefusedAndChangesNothing()
        {
            var document = new Document();
            document.Add(new Element { Name = "Wall 1" });
            // The true argument lets Activator use a non-public parameterless constructor.
            var command = (IExternalCommand)Activator.CreateInstance(AddIn.GetType("TelvoTor.Revit.Documentation.Commands.cViewsMainView"), true);
            var message = "";

            using (var closer = DialogCloser.Start())
            {
                command.Execute(new ExternalCommandData(new UIApplication(document)), ref message, new ElementSet());
                // The licence refusal's message (an error would show the error dialog instead).
                Assert.StartsWith("TelvoTor:", Assert.Single(closer.Closed));
            }

            // The model must still hold only its one wall after the refused command.
            Assert.Equal("Wall 1", Assert.Single(document.Elements).Name);
            // The library path setting must still give null, so the refused command stopped before
            // storing it.
            Assert.Null(ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsE28.LibraryPathFull", null));
        }
    }
}
