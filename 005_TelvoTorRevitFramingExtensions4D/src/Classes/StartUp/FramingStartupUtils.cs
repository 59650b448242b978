using Autodesk.Revit.DB;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.StartUp
{
    /// <summary>The library families come in a metric and an imperial set.</summary>
    public enum LibraryType
    {
        Metric,
        Imperial,
    }

    public static class FramingStartupUtils
    {
        /// <summary>The set of library families the tools load.</summary>
        public static LibraryType LibraryType { get; private set; } = LibraryType.Metric;

        /// <summary>Chooses the library set by the document's unit system.</summary>
        public static void InitalizeLibraryTypeByMetricImperial(Document document)
        {
            LibraryType = document.DisplayUnitSystem == DisplayUnit.IMPERIAL ? LibraryType.Imperial : LibraryType.Metric;
        }
    }
}
