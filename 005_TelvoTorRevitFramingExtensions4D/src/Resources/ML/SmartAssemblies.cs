namespace TelvoTor.Revit.FramingExtensions4D.Resources.ML
{
    /// <summary>The keys of the assembly tools' texts.</summary>
    public static class SmartAssemblies
    {
        public const string warnSettingAssemblyViewNameFailed = "warnSettingAssemblyViewNameFailed";
    }
}
