namespace TelvoTor.Revit.FramingExtensions4D.Classes.Mark
{
    /// <summary>The kinds of framing element.</summary>
    public enum StudType
    {
        INVALID,
    }
}
