/*
 * Lets Revit lines act as keys in hashed collections: equality comes from LineUtils.AreLinesEqual,
 * and hashing comes from the text of both endpoints.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace TelvoTor.Geometry
{
    public class LineComparer : IEqualityComparer<Line>
    {
        public bool Equals(Line x, Line y)
        {
            return LineUtils.AreLinesEqual(x, y);
        }

        public int GetHashCode(Line obj)
        {
            try
            {
                return (CurveUtils.GetEndPoint(obj, 0).ToString() + CurveUtils.GetEndPoint(obj, 1)).GetHashCode();
            }
            catch
            {
            }

            // Reached when reading an endpoint throws, so the line's own hash is used instead.
            return obj.GetHashCode();
        }
    }
}
