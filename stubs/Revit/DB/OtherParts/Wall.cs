// Stand-in for Revit's walls and element locations: a wall is a location line with a width.
namespace Autodesk.Revit.DB
{
    public partial class Element
    {
        public Location Location { get; set; }
    }

    public partial class Location { }

    public partial class LocationCurve : Location
    {
        public Curve Curve { get; set; }
    }

    public partial class Wall : Element
    {
        /// <summary>The wall's thickness, in feet.</summary>
        public double Width { get; set; }
    }
}

namespace Autodesk.Revit.DB
{
    public partial class FamilyInstance : Element { }
}
