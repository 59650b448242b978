using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace TelvoTor.Revit.FramingDimensioning.BusinessLogic.Comparers.Equality
{
    /// <summary>Two vectors are equal when they are parallel, whichever way they point.</summary>
    public class ParallelVectorEqualityComparer : IEqualityComparer<XYZ>
    {
        private const double Tolerance = 1e-9;

        public bool Equals(XYZ v1, XYZ v2) => v1.Normalize().CrossProduct(v2.Normalize()).GetLength() <= Tolerance;

        /// <summary>Parallel vectors share a code: that of their unit vector turned to one side.</summary>
        public int GetHashCode(XYZ v)
        {
            XYZ u = v.Normalize();
            double first = Math.Abs(u.X) > Tolerance ? u.X : Math.Abs(u.Y) > Tolerance ? u.Y : u.Z;
            if (first < 0) u = u.Negate();
            return Math.Round(u.X, 6).GetHashCode() ^ Math.Round(u.Y, 6).GetHashCode() * 31 ^ Math.Round(u.Z, 6).GetHashCode() * 17;
        }
    }
}
