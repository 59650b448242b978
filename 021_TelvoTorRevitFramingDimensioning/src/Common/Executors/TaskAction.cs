using System;
using System.Collections.Generic;
using Autodesk.Revit.UI;
using TelvoTor.Wpf.Controls.CustomControls.ToolTips;

namespace TelvoTor.Revit.FramingDimensioning.Common.Executors
{
    /// <summary>The view model of a panel: its title and the actions its buttons run.</summary>
    public interface IMovableMenuViewMainVM
    {
        string Title { get; set; }

        IEnumerable<TaskAction> CreateTaskActions();
    }

    /// <summary>
    /// One button of a panel: the action it runs, its text, the group it is shown in ("0", "1",
    /// ...), its tooltip and its icon (a pack URI, shown at the size "16" or "32").
    /// </summary>
    public class TaskAction
    {
        public TaskAction(Action<UIApplication> action, string title, string group, CustomTooltip tooltip, string iconUri, string iconSize)
        {
            Action = action;
            Title = title;
            Group = group;
            Tooltip = tooltip;
            IconUri = iconUri;
            IconSize = iconSize;
        }

        public Action<UIApplication> Action { get; }
        public string Title { get; }
        public string Group { get; }
        public CustomTooltip Tooltip { get; }
        public string IconUri { get; }
        public string IconSize { get; }
    }
}
