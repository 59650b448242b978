namespace TelvoTor.ElementExtentions.StorageClasses
{
    /// <summary>A key and its value, as stored on an element.</summary>
    public class KeyValue
    {
    }
}
