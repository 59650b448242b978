/*
 * AddMenuItem collects items in order, and BuildMenu turns them into one ribbon panel. CreateData
 * makes the Revit button data for a single item, and AddChildren fills drop-downs and attaches the
 * help link. Texts, images and the link come from the delegates given at construction and are read
 * only while BuildMenu runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Autodesk.Revit.UI;

namespace TelvoTor.Revit.MenuBuilder.Ribbon
{
    /// <summary>
    /// Collects an add-in's menu items and builds them on a ribbon panel. Texts are read from the
    /// add-in's resources under the item's name; images under the command class name (or the
    /// drop-down's name) plus "16" or "32". Every button gets the add-in's help link.
    /// </summary>
    public class MenuBuilder
    {
        private readonly UIControlledApplication _application;
        private readonly string _assemblyPath;
        private readonly Func<string, string> _getString;
        private readonly Func<string, Bitmap> _getBitmap;
        private readonly Func<string> _getHelpLink;
        private readonly List<IMenuItem> _items = new List<IMenuItem>();

        public MenuBuilder(UIControlledApplication application, string assemblyPath, Func<string, string> getString,
            Func<string, Bitmap> getBitmap, Func<string> getHelpLink)
        {
            _application = application;
            _assemblyPath = assemblyPath;
            _getString = getString;
            _getBitmap = getBitmap;
            _getHelpLink = getHelpLink;
        }

        /// <summary>A null item (a group that failed to build) is left out.</summary>
        public void AddMenuItem(IMenuItem item)
        {
            if (item != null) _items.Add(item);
        }

        /// <summary>Makes the tab unless it exists, then the panel with the items in their order.</summary>
        public RibbonPanel BuildMenu(string tabName, string panelName)
        {
            // A tab counts as missing when it has no panels. If it exists anyway, the
            // ArgumentException from CreateRibbonTab is swallowed and the panel is still made.
            if (!_application.GetRibbonPanels(tabName).Any())
            {
                try { _application.CreateRibbonTab(tabName); }
                catch (ArgumentException) { }
            }

            var panel = _application.CreateRibbonPanel(tabName, panelName);
            foreach (var item in _items)
            {
                switch (item)
                {
                    case SeparatorMenuItem _:
                        panel.AddSeparator();
                        break;
                    // A one-item stack is added as a plain item but keeps the stack's image size
                    // and title choice.
                    case StackMenuItem stack when stack.Items.Count == 1:
                        var single = panel.AddItem(CreateData(stack.Items[0], stack.UseMenuItemLargeImage, stack.ShowMenuItemTitle));
                        AddChildren(single, stack.Items[0]);
                        break;
                    case StackMenuItem stack:
                        var data = stack.Items.Select(i => CreateData(i, stack.UseMenuItemLargeImage, stack.ShowMenuItemTitle)).ToArray();
                        // Revit stacks two or three items: a stack of two uses the two-item call,
                        // and any other count uses the first three entries.
                        var stacked = data.Length == 2 ? panel.AddStackedItems(data[0], data[1]) : panel.AddStackedItems(data[0], data[1], data[2]);
                        // The stacked items come back in the order given, so index i pairs each
                        // one with its menu item.
                        for (var i = 0; i < stacked.Count; i++) AddChildren(stacked[i], stack.Items[i]);
                        break;
                    default:
                        // Any other item stands alone, with its large image and its title.
                        AddChildren(panel.AddItem(CreateData(item, true, true)), item);
                        break;
                }
            }

            return panel;
        }

        private RibbonItemData CreateData(IMenuItem item, bool largeImage, bool showTitle)
        {
            RibbonItemData data;
            string imageKey;
            switch (item)
            {
                case PushMenuItem push:
                    var text = _getString(push.Name);
                    // The title can be hidden while the tooltip keeps the text. The command's full
                    // class name and the assembly path tie the button to its command.
                    data = new PushButtonData(push.Name, showTitle ? text : string.Empty, _assemblyPath, push.CommandType.FullName) { ToolTip = text };
                    // Images follow the command class, not the item name: a class ExportCommand is
                    // looked up as ExportCommand16 and ExportCommand32.
                    imageKey = push.CommandType.Name;
                    break;
                case PulldownMenuItem pulldown:
                    data = new PulldownButtonData(pulldown.Name, pulldown.Title);
                    imageKey = pulldown.Name;
                    break;
                case SplitMenuItem split:
                    data = new SplitButtonData(split.Name, split.Title);
                    imageKey = split.Name;
                    break;
                default:
                    // Separators and stacks have no button data, so one placed inside a stack or a
                    // drop-down throws and stops the build.
                    throw new ArgumentException("A " + item.GetType().Name + " cannot stand in a stack.");
            }

            data.Image = _getBitmap(imageKey + "16");
            // A missing 32 image, or a call for small images, falls back to the 16 one.
            data.LargeImage = largeImage ? _getBitmap(imageKey + "32") ?? data.Image : data.Image;
            return data;
        }

        /// <summary>Fills a drop-down with its buttons and gives each button the help link.</summary>
        private void AddChildren(RibbonItem ribbonItem, IMenuItem item)
        {
            List<IMenuItem> children;
            var smallImages = false;
            switch (item)
            {
                case PulldownMenuItem pulldown:
                    children = pulldown.Items;
                    smallImages = pulldown.UseSmallImagesForChildItems;
                    break;
                case SplitMenuItem split:
                    children = split.Items;
                    // Only a split button sets its own visibility; a pulldown keeps Revit's
                    // default.
                    ribbonItem.Visible = split.IsVisible;
                    break;
                default:
                    SetHelp(ribbonItem);
                    return;
            }

            // Revit's SplitButton derives from PulldownButton, so one cast serves both.
            var dropDown = (PulldownButton)ribbonItem;
            foreach (var child in children)
            {
                if (child is SeparatorMenuItem)
                {
                    dropDown.AddSeparator();
                    continue;
                }

                // Children are taken as push buttons. Split children always get large images, and
                // pulldown children get them unless UseSmallImagesForChildItems is set. The
                // drop-down itself gets no help link, only its buttons do.
                SetHelp(dropDown.AddPushButton((PushButtonData)CreateData(child, !smallImages, true)));
            }
        }

        private void SetHelp(RibbonItem item)
        {
            var link = _getHelpLink();
            // A null or empty link leaves the button without contextual help.
            if (!string.IsNullOrEmpty(link)) item.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, link));
        }
    }
}
