namespace TelvoTor.GeometryAnalyzer.Models
{
    /// <summary>An element whose geometry the analyzer has parsed.</summary>
    public interface IParsedElement
    {
    }

    /// <summary>One face of a parsed element.</summary>
    public class FaceInfo
    {
    }

    /// <summary>One cut found on a parsed element.</summary>
    public class CutInfo
    {
    }
}
