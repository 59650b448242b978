using Autodesk.Revit.DB;

namespace TelvoTor.Geometry
{
    public static class PointUtils
    {
        public static bool IsTwoPointsEqual(XYZ point1, XYZ point2)
        {
            return point1.IsAlmostEqualTo(point2);
        }
    }
}
