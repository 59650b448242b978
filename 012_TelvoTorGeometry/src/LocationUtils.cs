/*
 * Reads the curve or point an element is placed by; a null element, or one placed the other way,
 * gives null.
 */
using Autodesk.Revit.DB;

namespace TelvoTor.Geometry
{
    public static class LocationUtils
    {
        public static Curve GetLocationCurveCurve(Element element)
        {
            return (element?.Location as LocationCurve)?.Curve;
        }

        public static XYZ GetLocationPointPoint(Element element)
        {
            return (element?.Location as LocationPoint)?.Point;
        }
    }
}
