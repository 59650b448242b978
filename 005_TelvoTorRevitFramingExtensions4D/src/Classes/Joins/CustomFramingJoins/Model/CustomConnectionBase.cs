namespace TelvoTor.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model
{
    /// <summary>A user-defined connection of framing elements.</summary>
    public class CustomConnectionBase
    {
    }
}
