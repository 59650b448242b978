// Stand-in for Revit's Autodesk.Revit.DB.BuiltInCategory and BuiltInParameter: the values the
// project uses, with Revit's own numbers where the code relies on them.
namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        INVALID = -1,
        OST_Doors = -2000023,
        OST_Windows = -2000014,
        OST_RasterImages = -2000560,
        OST_LegendComponents = -2000575,
    }

    public enum BuiltInParameter
    {
        INVALID = -1,
    }
}
