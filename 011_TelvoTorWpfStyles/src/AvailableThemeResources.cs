/*
 * Builds one shared theme resource set plus a lookup of per-theme resource sets keyed by theme
 * type, filled with light and dark entries.
 */
using System.Collections.Generic;

namespace TelvoTor.Wpf.Styles
{
   internal class AvailableThemeResources
   {
      public IThemeResources CommonResources { set; get; }
      public Dictionary<ThemeType, IThemeResources> ThemesResources { set; get; } = new Dictionary< ThemeType, IThemeResources>();

      public AvailableThemeResources()
      {
         CommonResources = new CommonTheme();
         // Add throws on a repeated key, so each theme type gets exactly one entry.
         ThemesResources.Add(ThemeType.Light, new LightTheme());
         ThemesResources.Add(ThemeType.Dark, new DarkTheme());
      }
   }
}
