namespace TelvoTor.Revit.FramingExtensions4D.Resources.ML
{
    /// <summary>The assembly tools' texts in the current language.</summary>
    public static class SmartAssembliesML
    {
        public static string GetString(string key) => Ac.Mui.Localization.GetString(key);
    }
}
