// Stand-in for gong-wpf-dragdrop's GongSolutions.Wpf.DragDrop.DragDrop: an items control that is
// both drag source and drop target lets the user reorder its items by dragging them.
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GongSolutions.Wpf.DragDrop
{
    public static class DragDrop
    {
        /// <summary>The data format the dragged items travel in.</summary>
        public static readonly DataFormat DataFormat = DataFormats.GetDataFormat("GongSolutions.Wpf.DragDrop");

        public static void SetIsDragSource(UIElement element, bool value)
        {
            if (value) element.PreviewMouseMove += OnPreviewMouseMove;
            else element.PreviewMouseMove -= OnPreviewMouseMove;
        }

        public static void SetIsDropTarget(UIElement element, bool value)
        {
            element.AllowDrop = value;
            if (value) element.Drop += OnDrop;
            else element.Drop -= OnDrop;
        }

        private static void OnPreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton != MouseButtonState.Pressed || !(sender is ItemsControl control)) return;
            var item = ItemUnder(control, e.OriginalSource as DependencyObject);
            if (item != null) System.Windows.DragDrop.DoDragDrop(control, new DataObject(DataFormat.Name, item), DragDropEffects.Move);
        }

        /// <summary>Moves the dragged item to the place of the item it is dropped on.</summary>
        private static void OnDrop(object sender, DragEventArgs e)
        {
            if (!(sender is ItemsControl control) || !(control.ItemsSource is IList list)) return;
            var dragged = e.Data.GetData(DataFormat.Name);
            var target = ItemUnder(control, e.OriginalSource as DependencyObject);
            if (dragged == null || !list.Contains(dragged)) return;
            int index = target == null ? list.Count - 1 : list.IndexOf(target);
            list.Remove(dragged);
            list.Insert(System.Math.Min(index, list.Count), dragged);
        }

        private static object ItemUnder(ItemsControl control, DependencyObject source)
        {
            var container = source == null ? null : ItemsControl.ContainerFromElement(control, source);
            return container == null ? null : control.ItemContainerGenerator.ItemFromContainer(container);
        }
    }
}
