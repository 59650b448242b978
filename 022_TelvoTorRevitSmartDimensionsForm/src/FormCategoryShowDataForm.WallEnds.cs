using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace TelvoTor.Revit.SmartDimensions.Forms
{
    public partial class FormCategoryShowDataForm
    {
        /// <summary>
        /// At each end of the wall, a joined wall that is no master wall and meets that end is
        /// measured at its outer face (half its width beyond the end); an end that no such wall
        /// meets is measured on the wall itself.
        /// </summary>
        private void GetWallEndsOrConnectingWallsOuterFaces(Wall theOneWall, List<Wall> joinedWalls, DimensionedElement dimTheOneWall,
                ref List<DimensionedElement> dimensionElements, Line myLine, XYZ oneStart, XYZ oneEnd, List<Wall> masterWalls)
        {
            XYZ middle = (oneStart + oneEnd) / 2;
            foreach (XYZ end in new[] { oneStart, oneEnd })
            {
                Wall connecting = joinedWalls.Find(w => !masterWalls.Contains(w) && MeetsAt(w, end));
                if (connecting == null)
                {
                    dimTheOneWall.Points.Add(end);
                    if (!dimensionElements.Contains(dimTheOneWall)) dimensionElements.Add(dimTheOneWall);
                    continue;
                }

                var dimConnecting = new DimensionedElement(connecting);
                dimConnecting.Points.Add(end + (end - middle).Normalize() * (connecting.Width / 2));
                dimensionElements.Add(dimConnecting);
            }
        }

        /// <summary>True when the point lies on the wall's location line, within half its width.</summary>
        private static bool MeetsAt(Wall wall, XYZ point)
        {
            if (!(wall.Location is LocationCurve location)) return false;
            XYZ start = location.Curve.GetEndPoint(0);
            XYZ end = location.Curve.GetEndPoint(1);
            XYZ direction = (end - start).Normalize();
            double along = System.Math.Max(0, System.Math.Min(start.DistanceTo(end), (point - start).DotProduct(direction)));
            return (start + direction * along).DistanceTo(point) <= wall.Width / 2 + 1e-9;
        }
    }
}
