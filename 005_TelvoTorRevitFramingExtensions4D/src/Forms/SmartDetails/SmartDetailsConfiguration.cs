namespace TelvoTor.Revit.FramingExtensions4D.Forms.SmartDetails
{
    /// <summary>A smart details configuration: the rules that place details on hosts.</summary>
    public class SmartDetailsConfiguration
    {
    }
}
