namespace TelvoTor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    /// <summary>One option of a configuration, as its rule providers hold it.</summary>
    public class RuleParameterExtended
    {
    }
}
