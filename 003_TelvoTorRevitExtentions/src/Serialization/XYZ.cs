/*
 * XML-serializable copy of a Revit point: the constructor copies the three coordinates, and GetXYZ
 * builds a new Revit point from them.
 */
using System;

namespace TelvoTor.Revit.Extentions.Serialization
{
    /// <summary>A point that can be stored as XML.</summary>
    [Serializable]
    public class XYZ
    {
        /// <summary>
        /// XmlSerializer needs this constructor to create the object before it sets X, Y and Z.
        /// </summary>
        public XYZ()
        {
        }

        public XYZ(Autodesk.Revit.DB.XYZ point)
        {
            X = point.X;
            Y = point.Y;
            Z = point.Z;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public Autodesk.Revit.DB.XYZ GetXYZ()
        {
            return new Autodesk.Revit.DB.XYZ(X, Y, Z);
        }
    }
}
