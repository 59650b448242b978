using System.Windows;

namespace TelvoTor.Wpf.Styles
{
   public enum ThemeType
   {
      Light,
      Dark,
   }

   /// <summary>
   /// A set of WPF resources that styles the tools' windows.
   /// </summary>
   public interface IThemeResources
   {
      ResourceDictionary Resources { get; }
   }

   /// <summary>Resources every theme shares.</summary>
   public class CommonTheme : IThemeResources
   {
      public ResourceDictionary Resources { get; } = new ResourceDictionary();
   }

   public class LightTheme : IThemeResources
   {
      public ResourceDictionary Resources { get; } = new ResourceDictionary
      {
         ["WindowBackgroundBrush"] = System.Windows.Media.Brushes.White,
         ["WindowForegroundBrush"] = System.Windows.Media.Brushes.Black,
      };
   }

   public class DarkTheme : IThemeResources
   {
      public ResourceDictionary Resources { get; } = new ResourceDictionary
      {
         ["WindowBackgroundBrush"] = System.Windows.Media.Brushes.Black,
         ["WindowForegroundBrush"] = System.Windows.Media.Brushes.White,
      };
   }

   /// <summary>
   /// Making one forces the styles to load, so the cost is paid at start-up.
   /// </summary>
   public class WpfStylesPreload
   {
   }
}
