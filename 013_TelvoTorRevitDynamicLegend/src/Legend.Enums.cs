/*
 * Nests two enums in Legend; Undefined comes first, so it is each enum's default value.
 */
namespace TelvoTor.Revit.DynamicLegend
{
    public partial class Legend
    {
        public enum LegendPagesDataExtractionType { Undefined, OnePage, RowsPerPage, ParameterList }

        public enum DataExtractionType { Undefined, Full, Partial }
    }
}
