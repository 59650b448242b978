// Stand-in for Revit's ribbon (Autodesk.Revit.UI): the calls an add-in makes at start-up are
// recorded in memory, so the host can print the tabs, panels and buttons they made.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.UI
{
    public enum ContextualHelpType { Url, ContextId, ChmFile, HelpTopicUrl }

    public partial class ContextualHelp
    {
        public ContextualHelp(ContextualHelpType helpType, string helpPath) { HelpType = helpType; HelpPath = helpPath; }
        public ContextualHelpType HelpType { get; }
        public string HelpPath { get; }
    }

    public partial class RibbonTab
    {
        public string Name { get; internal set; }
        public List<RibbonPanel> Panels { get; } = new List<RibbonPanel>();
    }

    public partial class UIControlledApplication
    {
        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();

        public void CreateRibbonTab(string tabName)
        {
            if (Tabs.Any(t => t.Name == tabName)) throw new ArgumentException("The tab " + tabName + " exists already.");
            Tabs.Add(new RibbonTab { Name = tabName });
        }

        public RibbonPanel CreateRibbonPanel(string tabName, string panelName)
        {
            var tab = Tabs.FirstOrDefault(t => t.Name == tabName) ?? throw new ArgumentException("There is no tab " + tabName + ".");
            // Panel names are not checked for repeats here, so a second panel of the same name
            // joins the tab. Revit throws when the tab already has a panel of that name.
            var panel = new RibbonPanel { Name = panelName, Title = panelName };
            tab.Panels.Add(panel);
            return panel;
        }

        public List<RibbonPanel> GetRibbonPanels(string tabName) =>
            Tabs.FirstOrDefault(t => t.Name == tabName)?.Panels.ToList() ?? new List<RibbonPanel>();
    }

    public abstract partial class RibbonItemData
    {
        protected RibbonItemData(string name, string text) { Name = name; Text = text; }
        public string Name { get; }
        public string Text { get; set; }
        public string ToolTip { get; set; }
        /// <summary>Revit takes a WPF ImageSource; WPF does not run under Mono, so any image object is kept.</summary>
        public object LargeImage { get; set; }
        public object Image { get; set; }
    }

    public partial class PushButtonData : RibbonItemData
    {
        public PushButtonData(string name, string text, string assemblyName, string className) : base(name, text)
        {
            AssemblyName = assemblyName;
            ClassName = className;
        }

        public string AssemblyName { get; set; }
        public string ClassName { get; set; }
    }

    public partial class PulldownButtonData : RibbonItemData
    {
        public PulldownButtonData(string name, string text) : base(name, text) { }
    }

    public partial class SplitButtonData : RibbonItemData
    {
        public SplitButtonData(string name, string text) : base(name, text) { }
    }

    public abstract partial class RibbonItem
    {
        public string Name { get; internal set; }
        public string ItemText { get; set; }
        public string ToolTip { get; set; }
        public object LargeImage { get; set; }
        public object Image { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public ContextualHelp ContextualHelp { get; private set; }
        public void SetContextualHelp(ContextualHelp help) => ContextualHelp = help;
        public ContextualHelp GetContextualHelp() => ContextualHelp;

        internal void CopyFrom(RibbonItemData data)
        {
            Name = data.Name;
            ItemText = data.Text;
            ToolTip = data.ToolTip;
            LargeImage = data.LargeImage;
            Image = data.Image;
        }

        internal static RibbonItem From(RibbonItemData data)
        {
            if (data is PushButtonData push) return PushButton.From(push);
            RibbonItem item = data is SplitButtonData ? new SplitButton() : new PulldownButton();
            item.CopyFrom(data);
            return item;
        }
    }

    /// <summary>A line between the items of a drop-down.</summary>
    public partial class RibbonSeparator : RibbonItem { }

    public partial class PushButton : RibbonItem
    {
        public string AssemblyName { get; internal set; }
        public string ClassName { get; internal set; }

        internal static PushButton From(PushButtonData data)
        {
            var button = new PushButton { AssemblyName = data.AssemblyName, ClassName = data.ClassName };
            button.CopyFrom(data);
            return button;
        }
    }

    public partial class PulldownButton : RibbonItem
    {
        /// <summary>The buttons and separators in the order they were added.</summary>
        public List<RibbonItem> Entries { get; } = new List<RibbonItem>();

        public PushButton AddPushButton(PushButtonData data)
        {
            var button = PushButton.From(data);
            Entries.Add(button);
            return button;
        }

        public void AddSeparator() => Entries.Add(new RibbonSeparator());

        public IList<PushButton> GetItems() => Entries.OfType<PushButton>().ToList();
    }

    /// <summary>A drop-down whose face runs the button last chosen.</summary>
    public partial class SplitButton : PulldownButton { }

    public partial class RibbonPanel
    {
        public string Name { get; internal set; }
        public string Title { get; set; }
        public List<RibbonItem> Items { get; } = new List<RibbonItem>();

        /// <summary>Items shown one above the other in one column, in the order given.</summary>
        public List<List<RibbonItem>> Stacks { get; } = new List<List<RibbonItem>>();

        public RibbonItem AddItem(RibbonItemData data)
        {
            // Item names are not checked for repeats in this stub. Revit throws when a name is
            // already used on the panel.
            var item = RibbonItem.From(data);
            Items.Add(item);
            return item;
        }

        public IList<RibbonItem> AddStackedItems(RibbonItemData item1, RibbonItemData item2) => AddStack(item1, item2);

        public IList<RibbonItem> AddStackedItems(RibbonItemData item1, RibbonItemData item2, RibbonItemData item3) => AddStack(item1, item2, item3);

        private IList<RibbonItem> AddStack(params RibbonItemData[] data)
        {
            var items = data.Select(RibbonItem.From).ToList();
            Items.AddRange(items);
            Stacks.Add(items);
            return items;
        }

        public void AddSeparator() => Items.Add(new RibbonSeparator());
    }
}
