namespace TelvoTor.Revit.FramingDimensioning.BusinessLogic.Enums
{
    /// <summary>Whether a dimension measures straight or sloped structural framing.</summary>
    public enum MeasurementCategory
    {
        Straight,
        Sloped,
    }
}
