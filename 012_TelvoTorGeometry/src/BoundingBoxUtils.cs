/*
 * Gives a box's centre: Min (0,0,0) and Max (4,2,6) give (2,1,3).
 */
using Autodesk.Revit.DB;

namespace TelvoTor.Geometry
{
    public static class BoundingBoxUtils
    {
        public static XYZ GetBoundingBoxMidPoint(BoundingBoxXYZ boundingBox)
        {
            return (boundingBox.Min + boundingBox.Max) / 2;
        }
    }
}
