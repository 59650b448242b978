namespace TelvoTor.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Rules
{
    /// <summary>A smart detail rule.</summary>
    public class SDRule
    {
    }
}
