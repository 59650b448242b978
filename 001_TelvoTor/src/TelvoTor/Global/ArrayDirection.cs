namespace TelvoTor.Global
{
    /// <summary>
    /// The way copies are arrayed: to the right along a horizontal line, or down along a vertical
    /// one. The other names stand for the same two ways.
    /// </summary>
    public enum ArrayDirection
    {
        Undefined,
        ToRight,
        ToBottom,
        Up,
        Right = ToRight,
        Down = ToBottom,
        vertical = ToBottom,
    }
}
