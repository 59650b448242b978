namespace TelvoTor.Revit.FramingExtensions4D.Forms.SmartDetails.Model.Configurations
{
    /// <summary>The kinds of smart details configuration.</summary>
    public enum SmartDetailsConfigurationType
    {
        Details,
    }
}
