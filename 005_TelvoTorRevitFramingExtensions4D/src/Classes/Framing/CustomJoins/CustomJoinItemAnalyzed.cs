namespace TelvoTor.Revit.FramingExtensions4D.Classes.Framing.CustomJoins
{
    /// <summary>An item of a custom join once its geometry is analyzed.</summary>
    public class CustomJoinItemAnalyzed
    {
    }
}
