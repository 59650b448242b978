namespace TelvoTor.Revit.FramingExtensions4D.Classes.Utils
{
    public static class FramingLocalizationUtils
    {
        /// <summary>The text stored under the key in the current language, else the default.</summary>
        public static string GetString(string key, string defaultValue) => Ac.Mui.Localization.GetString(key, defaultValue);
    }
}
