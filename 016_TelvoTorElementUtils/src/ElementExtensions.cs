namespace TelvoTor.ElementUtils
{
    /// <summary>Helpers on elements.</summary>
    public static class ElementExtensions
    {
    }
}
