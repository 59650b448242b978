using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace TelvoTor.Revit.SmartDimensions.Forms
{
    /// <summary>An element that a dimension measures, with the points it is measured at.</summary>
    public class DimensionedElement
    {
        public DimensionedElement(Element element) { Element = element; }

        public Element Element { get; }
        public List<XYZ> Points { get; } = new List<XYZ>();
    }
}
