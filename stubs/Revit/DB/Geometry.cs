// Stand-in for Revit's geometry classes: curves, lines and planes.
namespace Autodesk.Revit.DB
{
    public abstract partial class Curve
    {
        public abstract XYZ GetEndPoint(int index);
    }

    public partial class Line : Curve
    {
        private readonly XYZ _start;
        private readonly XYZ _end;

        private Line(XYZ start, XYZ end) { _start = start; _end = end; }

        public static Line CreateBound(XYZ start, XYZ end) => new Line(start, end);

        public override XYZ GetEndPoint(int index) => index == 0 ? _start : _end;
        public XYZ Direction => (_end - _start).Normalize();
        public double Length => _start.DistanceTo(_end);
    }

    public partial class Plane
    {
        private Plane(XYZ normal, XYZ origin) { Normal = normal; Origin = origin; }

        public static Plane CreateByNormalAndOrigin(XYZ normal, XYZ origin) => new Plane(normal, origin);

        public XYZ Normal { get; }
        public XYZ Origin { get; }
    }
}
