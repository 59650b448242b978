namespace TelvoTor.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>The kind of host a framing tool works on.</summary>
    public enum FrameHostType
    {
        WallFrame,
        FloorFrame,
        RoofFrame,
        SortMarkNumbering,
    }
}
