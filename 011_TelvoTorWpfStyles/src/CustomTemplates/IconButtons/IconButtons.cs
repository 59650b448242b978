using System.Windows;
using System.Windows.Controls;

namespace TelvoTor.Wpf.Styles.CustomTemplates.IconButtons
{
   /// <summary>A button with a text and an icon at its left; its description is its tool tip.</summary>
   public class IconButton : Button
   {
      public string Text
      {
         get => Content as string;
         set => Content = value;
      }

      public string ContentDescription
      {
         get => ToolTip as string;
         set => ToolTip = value;
      }

      public double IconHeight { get; set; }
      public double IconWidth { get; set; }
      public Visibility LeftIconVisibility { get; set; }
   }

   /// <summary>The small, square icon button.</summary>
   public class IconButtonSmall : IconButton
   {
   }

   /// <summary>The "browse..." button beside a path box.</summary>
   public class BrowseIconButton : Button
   {
      /// <summary>When true, the button itself fills its parent's path box; when false, the view does.</summary>
      public bool AutoProcessParent { get; set; }

      public bool UseLeftIconTemplate { get; set; }

      public Thickness TemplateApplyPading
      {
         get => Padding;
         set => Padding = value;
      }
   }
}
