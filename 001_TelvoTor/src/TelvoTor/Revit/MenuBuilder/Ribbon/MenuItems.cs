using System;
using System.Collections.Generic;

namespace TelvoTor.Revit.MenuBuilder.Ribbon
{
    /// <summary>An item the MenuBuilder places on the ribbon panel.</summary>
    public interface IMenuItem
    {
        string Name { get; }
    }

    /// <summary>A button that runs the command class T. Name is the resource key of its text.</summary>
    public class PushMenuItem : IMenuItem
    {
        public string Name { get; set; }
        public Type CommandType { get; set; }
    }

    /// <summary>A line between the items of the panel.</summary>
    public class SeparatorMenuItem : IMenuItem
    {
        public string Name => "Separator";
    }

    /// <summary>
    /// Up to three items one above the other; a stack of one item is placed as a single button,
    /// large when UseMenuItemLargeImage is set, and without text unless ShowMenuItemTitle is set.
    /// </summary>
    public class StackMenuItem : IMenuItem
    {
        public string Name { get; set; }
        public List<IMenuItem> Items { get; set; } = new List<IMenuItem>();
        public bool UseMenuItemLargeImage { get; set; }
        public bool ShowMenuItemTitle { get; set; } = true;
    }

    /// <summary>A drop-down of buttons; its images are read under Name.</summary>
    public class PulldownMenuItem : IMenuItem
    {
        public string Name { get; set; }
        public string Title { get; set; }
        public List<IMenuItem> Items { get; set; } = new List<IMenuItem>();
        public bool UseSmallImagesForChildItems { get; set; }
    }

    /// <summary>A split button; a hidden one keeps its commands for keyboard shortcuts.</summary>
    public class SplitMenuItem : IMenuItem
    {
        public string Name { get; set; }
        public string Title { get; set; }
        public bool IsVisible { get; set; } = true;
        public List<IMenuItem> Items { get; set; } = new List<IMenuItem>();
    }
}
