// The host example: a stand-in for Revit itself. It opens a model file, loads the add-ins whose
// .addin manifests lie in its folder, starts them and prints the ribbon they made; then, one line
// at a time from its arguments or its standard input, the user selects elements and presses
// buttons as in Revit, and after each command the model file is written back. At "quit" or the end
// of the lines each add-in is shut down, as Revit does when it closes.
//   RevitHost.exe <model file> [--answer-dialogs] [line ...]
// Lines: "select <id> ...", "press <button text or class>", "dock", "dock <item text>", "quit".
// With --answer-dialogs each modal dialog is printed and answered with its default button, as a
// user pressing Enter would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Ac.AppApi.Controllers.Interfaces;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RevitHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("Usage: RevitHost.exe <model file> [--answer-dialogs] [line ...]");
                return 2;
            }

            var answerDialogs = args.Contains("--answer-dialogs");
            var lines = args.Skip(1).Where(a => a != "--answer-dialogs").ToList();
            Application.EnableVisualStyles();
            if (answerDialogs) DialogAnswerer.Start();

            var host = new Host(args[0]);
            host.StartAddIns(AppDomain.CurrentDomain.BaseDirectory);
            host.PrintRibbon();

            IEnumerable<string> input = lines.Count > 0 ? lines : ReadLines();
            foreach (var line in input)
            {
                if (line.Trim() == "quit") break;
                host.Run(line.Trim());
            }

            host.ShutDownAddIns();
            return 0;
        }

        private static IEnumerable<string> ReadLines()
        {
            string line;
            while ((line = Console.ReadLine()) != null) yield return line;
        }
    }

    /// <summary>Revit's part: the open document, the loaded add-ins and their ribbon.</summary>
    public class Host
    {
        private readonly string _modelPath;
        private readonly List<Assembly> _addIns = new List<Assembly>();
        private readonly List<KeyValuePair<string, IExternalApplication>> _applications = new List<KeyValuePair<string, IExternalApplication>>();

        public Host(string modelPath)
        {
            _modelPath = modelPath;
            Document = ModelFile.Read(modelPath);
            UiApplication = new UIApplication(Document);
            Controlled = new UIControlledApplication();
        }

        public Document Document { get; }
        public UIApplication UiApplication { get; }
        public UIControlledApplication Controlled { get; }

        /// <summary>Loads each application of each manifest in the folder and calls its OnStartup.</summary>
        public void StartAddIns(string folder)
        {
            foreach (var manifest in Directory.GetFiles(folder, "*.addin"))
            {
                foreach (var addIn in XDocument.Load(manifest).Root.Elements("AddIn").Where(a => (string)a.Attribute("Type") == "Application"))
                {
                    var assembly = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(manifest), (string)addIn.Element("Assembly")));
                    _addIns.Add(assembly);
                    var application = (IExternalApplication)assembly.CreateInstance((string)addIn.Element("FullClassName"), false);
                    _applications.Add(new KeyValuePair<string, IExternalApplication>((string)addIn.Element("Name"), application));
                    var result = application.OnStartup(Controlled);
                    Console.WriteLine("Started " + (string)addIn.Element("Name") + ": " + result);
                }
            }
        }

        /// <summary>Calls OnShutdown of each application started, as Revit does when it closes.</summary>
        public void ShutDownAddIns()
        {
            foreach (var application in _applications)
                Console.WriteLine("Shut down " + application.Key + ": " + application.Value.OnShutdown(Controlled));
        }

        public void PrintRibbon()
        {
            foreach (var tab in Controlled.Tabs)
            {
                Console.WriteLine("Tab: " + tab.Name);
                foreach (var panel in tab.Panels)
                {
                    Console.WriteLine("  Panel: " + panel.Title);
                    foreach (var item in panel.Items) PrintItem(item, "    ");
                }
            }
        }

        private static void PrintItem(RibbonItem item, string indent)
        {
            switch (item)
            {
                case PulldownButton pulldown:
                    Console.WriteLine(indent + "Drop-down: " + pulldown.ItemText);
                    foreach (var entry in pulldown.Entries) PrintItem(entry, indent + "  ");
                    break;
                case PushButton button:
                    Console.WriteLine(indent + "Button: " + button.ItemText + " [" + button.ClassName + "]"
                                      + (button.ContextualHelp == null ? "" : " help: " + button.ContextualHelp.HelpPath));
                    break;
                default:
                    Console.WriteLine(indent + "----");
                    break;
            }
        }

        public IEnumerable<PushButton> Buttons() =>
            Controlled.Tabs.SelectMany(t => t.Panels).SelectMany(p => p.Items)
                      .SelectMany(i => i is PulldownButton d ? d.GetItems() : new[] { i as PushButton })
                      .Where(b => b != null);

        public void Run(string line)
        {
            var words = line.Split(new[] { ' ' }, 2);
            var rest = words.Length > 1 ? words[1].Trim() : "";
            switch (words[0])
            {
                case "":
                    break;
                case "select":
                    var ids = rest.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => new ElementId(int.Parse(s))).ToList();
                    UiApplication.ActiveUIDocument.Selection.SetElementIds(ids);
                    Console.WriteLine("Selected: " + string.Join(", ", ids));
                    break;
                case "press":
                    Press(rest);
                    break;
                case "dock":
                    if (rest.Length == 0) PrintDock();
                    else RunDockItem(rest);
                    break;
                default:
                    Console.WriteLine("Unknown line: " + line);
                    break;
            }
        }

        /// <summary>Runs the button's command as Revit does, then writes the model back.</summary>
        public Result Press(string textOrClass)
        {
            var button = Buttons().FirstOrDefault(b => b.ItemText == textOrClass || b.ClassName == textOrClass);
            if (button == null)
            {
                Console.WriteLine("No button " + textOrClass);
                return Result.Failed;
            }

            var command = (IExternalCommand)Assembly.LoadFrom(button.AssemblyName).CreateInstance(button.ClassName, false);
            var message = "";
            Console.WriteLine("Pressed: " + button.ItemText);
            Result result;
            try
            {
                result = command.Execute(new ExternalCommandData(UiApplication), ref message, new ElementSet());
            }
            catch (Exception exception)
            {
                // Revit reports a command that throws and goes on.
                result = Result.Failed;
                message = exception.Message;
            }

            Console.WriteLine("Result: " + result + (string.IsNullOrEmpty(message) ? "" : " (" + message + ")"));
            ModelFile.Write(Document, _modelPath);
            return result;
        }

        private IEnumerable<IDocableMenuCreator> DockMenus() =>
            _addIns.SelectMany(a => a.GetTypes()).Where(t => typeof(IDocableMenuCreator).IsAssignableFrom(t) && !t.IsAbstract)
                   .Select(t => (IDocableMenuCreator)Activator.CreateInstance(t));

        public void PrintDock()
        {
            foreach (var menu in DockMenus().Select(m => m.CreateDocableAplicationMenus(UiApplication)))
            {
                foreach (var group in menu.MenuGroups)
                {
                    Console.WriteLine("Dock group: " + group.Definition.Text);
                    foreach (var item in group.MenuItems) Console.WriteLine("  Item: " + item.Text + " [" + item.ClassName + "]");
                }
            }
        }

        /// <summary>Starts the dock item's command through ISmartRevitAppWithResult.Start, then writes the model back.</summary>
        public void RunDockItem(string text)
        {
            var item = DockMenus().SelectMany(m => m.CreateDocableAplicationMenus(UiApplication).MenuGroups).SelectMany(g => g.MenuItems)
                                  .FirstOrDefault(i => i.Text == text || i.ClassName == text);
            if (item == null)
            {
                Console.WriteLine("No dock item " + text);
                return;
            }

            var app = (ISmartRevitAppWithResult)Assembly.LoadFrom(item.AssemblyPath).CreateInstance(item.ClassName, false);
            Console.WriteLine("Dock item: " + item.Text);
            Console.WriteLine("Result: " + app.Start(UiApplication));
            ModelFile.Write(Document, _modelPath);
        }
    }

    /// <summary>Answers modal dialogs as a user pressing Enter would: prints each one, then presses its default button.</summary>
    public static class DialogAnswerer
    {
        private static readonly HashSet<Form> Answered = new HashSet<Form>();

        public static void Start()
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !Answered.Contains(f)).ToList())
                {
                    Answered.Add(form);
                    // Mono's message box draws its text instead of holding it in a control.
                    var boxText = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string;
                    var texts = new[] { boxText }.Concat(Texts(form)).Where(t => !string.IsNullOrWhiteSpace(t)).Select(t => t.Replace(Environment.NewLine, " | ").Replace("\n", " | "));
                    Console.WriteLine("Dialog: " + form.Text + ": " + string.Join(" / ", texts));
                    if (form.AcceptButton != null) form.AcceptButton.PerformClick();
                    else form.Close();
                }
            };
            timer.Start();
        }

        private static IEnumerable<string> Texts(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c.Text }.Concat(Texts(c)));
    }
}
