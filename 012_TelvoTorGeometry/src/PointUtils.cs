using Autodesk.Revit.DB;

namespace TelvoTor.Geometry
{
    public static class PointUtils
    {
        /// <summary>Two points are equal when they lie within Revit's tolerance of each other.</summary>
        public static bool IsTwoPointsEqual(XYZ point1, XYZ point2)
        {
            if (point1 == null || point2 == null)
            {
                return point1 == point2;
            }

            return point1.IsAlmostEqualTo(point2);
        }
    }
}
