/*
 * Adds start, mid and end points to an analyzed custom join item, with helpers that list them or
 * test whether a point matches one of them.
 */
using TelvoTor.Geometry;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.Framing.CustomJoins
{
  public class CustomJoinItemAnalyzedData : CustomJoinItemAnalyzed
  {
    public XYZ StartPoint { get; set; }
    public XYZ EndPoint { get; set; }
    public XYZ MidPoint { get; set; }

    internal IEnumerable<XYZ> GetPoints()
    {
      // Yields start, then mid, then end, in that order.
      return new List<XYZ>() { StartPoint, MidPoint, EndPoint };
    }

    public bool ContainsPoint(XYZ point)
    {
      // Stops at the first point that PointUtils.IsTwoPointsEqual reports equal, checking start
      // first.
      return
        PointUtils.IsTwoPointsEqual(StartPoint, point) ||
        PointUtils.IsTwoPointsEqual(MidPoint, point) ||
        PointUtils.IsTwoPointsEqual(EndPoint, point);
    }
  }
}
