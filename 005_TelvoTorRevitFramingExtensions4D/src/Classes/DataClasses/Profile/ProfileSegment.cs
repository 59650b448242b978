using System;
using Autodesk.Revit.DB;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.DataClasses.Profile
{
    /// <summary>One straight segment of a wall's top or bottom profile, and how its ends join.</summary>
    public class ProfileSegment
    {
        public XYZ Start { get; set; }

        public XYZ End { get; set; }

        public bool IsEndLeft { get; set; }

        public bool IsEndRight { get; set; }

        public bool IsTConnectionStart { get; set; }

        public bool IsTConnectionEnd { get; set; }

        /// <summary>
        /// The segment's pitch in degrees, from -90 to 90: its rise from start to end against the
        /// vertical, or against the wall's bottom-to-top direction when it is rotated by slope.
        /// </summary>
        public double GetRealPitch(bool rotateBySlope, XYZ bottomToTopDirection)
        {
            XYZ up = rotateBySlope && bottomToTopDirection != null ? bottomToTopDirection.Normalize() : XYZ.BasisZ;
            double sine = Math.Max(-1, Math.Min(1, (End - Start).Normalize().DotProduct(up)));
            return Math.Asin(sine) * 180 / Math.PI;
        }
    }
}
