/*
 * Wraps Revit's bound and unbound line constructors, and compares lines by their end points within
 * Revit's tolerance.
 */
using Autodesk.Revit.DB;

namespace TelvoTor.Geometry
{
    public static class LineUtils
    {
        public static Line NewLineBound(XYZ start, XYZ end)
        {
            return Line.CreateBound(start, end);
        }

        public static Line NewLineUnbound(XYZ origin, XYZ direction)
        {
            return Line.CreateUnbound(origin, direction);
        }

        /// <summary>Two lines are equal when they share the same start and end points.</summary>
        public static bool AreLinesEqual(Line line1, Line line2)
        {
            // Two nulls are equal; a null and a line are not.
            if (line1 == null || line2 == null)
            {
                return line1 == line2;
            }

            // Start is compared with start, so a line and its reverse are unequal.
            return line1.GetEndPoint(0).IsAlmostEqualTo(line2.GetEndPoint(0))
                && line1.GetEndPoint(1).IsAlmostEqualTo(line2.GetEndPoint(1));
        }
    }
}
