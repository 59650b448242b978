/*
 * Declares three property-copy modes: by name, by match attribute, or both.
 */
namespace TelvoTor.Utilities
{
    public enum CopyPropertiesMode
    {
        PropertyName,
        PropertyMatchAttribute,
        PropertyNameAndMathAttribute
    }
}
