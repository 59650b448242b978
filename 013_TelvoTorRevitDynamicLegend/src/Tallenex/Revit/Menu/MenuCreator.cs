/*
 * Describes a ribbon panel as a tree of plain objects (drop-downs, commands and separators), which
 * MenuCreator.Create turns into Revit ribbon items on a named tab. Create walks the panel's items
 * in order: a drop-down becomes a pulldown button holding its commands and separators, a top-level
 * command becomes a push button, and a separator becomes a panel separator. Each button made is
 * stored back on its object as CreatedButton, so callers can reach it after Create returns. The
 * tree must be complete before Create runs, because later changes to Items are not seen.
 */
using System.Collections.Generic;
using System.Drawing;
using Autodesk.Revit.UI;

namespace Tallenex.Revit.Menu
{
    /// <summary>An entry of a ribbon menu: a drop-down, a command or a separator.</summary>
    public abstract class RibbonElement
    {
    }

    /// <summary>A ribbon panel and what it holds.</summary>
    public class Panel
    {
        public Panel(string id, string name)
        {
            Id = id;
            Name = name;
        }

        public string Id { get; }

        public string Name { get; }

        /// <summary>
        /// Create adds these to the panel in list order.
        /// </summary>
        public List<RibbonElement> Items { get; } = new List<RibbonElement>();
    }

    /// <summary>A drop-down button; CreatedButton is Revit's button once MenuCreator made it.</summary>
    public class DropDownButton : RibbonElement
    {
        public DropDownButton(string id, string name)
        {
            Id = id;
            Name = name;
        }

        public string Id { get; }

        public string Name { get; }

        public Image LargeImage { get; set; }

        public List<RibbonElement> Items { get; } = new List<RibbonElement>();

        /// <summary>
        /// Null until Create has made the button; only this assembly sets it.
        /// </summary>
        public PulldownButton CreatedButton { get; internal set; }
    }

    /// <summary>A button that runs the external command class of the assembly.</summary>
    public class Command : RibbonElement
    {
        public Command(string id, string text, string assemblyPath, string className, Bitmap image16)
        {
            Id = id;
            Text = text;
            AssemblyPath = assemblyPath;
            ClassName = className;
            Image16 = image16;
        }

        public string Id { get; }

        public string Text { get; }

        public string AssemblyPath { get; }

        public string ClassName { get; }

        public Bitmap Image16 { get; }

        /// <summary>
        /// Null until Create has made the button, either inside a drop-down or on the panel.
        /// </summary>
        public PushButton CreatedButton { get; internal set; }
    }

    public class Separator : RibbonElement
    {
    }

    public static class MenuCreator
    {
        /// <summary>Makes the tab (unless it exists), the panel on it and its buttons.</summary>
        public static void Create(UIControlledApplication application, Panel panel, string tabName)
        {
            // The tab is made only when no tab of that name exists, so several panels can share
            // one tab.
            if (!application.Tabs.Exists(t => t.Name == tabName))
            {
                application.CreateRibbonTab(tabName);
            }

            var ribbonPanel = application.CreateRibbonPanel(tabName, panel.Name);
            foreach (var item in panel.Items)
            {
                switch (item)
                {
                    case DropDownButton dropDown:
                        // The cast holds because Revit adds a PulldownButton for a
                        // PulldownButtonData.
                        dropDown.CreatedButton = (PulldownButton)ribbonPanel.AddItem(new PulldownButtonData(dropDown.Id, dropDown.Name) { LargeImage = dropDown.LargeImage });
                        // Only commands and separators are added inside a drop-down; a nested
                        // drop-down is skipped.
                        foreach (var subItem in dropDown.Items)
                        {
                            if (subItem is Command command)
                            {
                                command.CreatedButton = dropDown.CreatedButton.AddPushButton(Data(command));
                            }
                            else if (subItem is Separator)
                            {
                                dropDown.CreatedButton.AddSeparator();
                            }
                        }

                        break;
                    case Command command:
                        command.CreatedButton = (PushButton)ribbonPanel.AddItem(Data(command));
                        break;
                    // Any other RibbonElement kind matches no case and is skipped.
                    case Separator _:
                        ribbonPanel.AddSeparator();
                        break;
                }
            }
        }

        /// <summary>
        /// Builds a button's data from the command's id, text, assembly path and class name; the
        /// one bitmap serves as both the small and the large image.
        /// </summary>
        private static PushButtonData Data(Command command)
        {
            return new PushButtonData(command.Id, command.Text, command.AssemblyPath, command.ClassName) { Image = command.Image16, LargeImage = command.Image16 };
        }
    }
}
