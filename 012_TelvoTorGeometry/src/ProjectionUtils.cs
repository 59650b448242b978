using Autodesk.Revit.DB;

namespace TelvoTor.Geometry
{
    public static class ProjectionUtils
    {
        /// <summary>The point of the line nearest to the point.</summary>
        public static XYZ GetPointProjected(Line line, XYZ point)
        {
            return line.Project(point);
        }
    }
}
