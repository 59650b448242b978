// Stand-in for Revit's geometry classes: curves, lines, planes, locations, boxes and transforms.
using System;

namespace Autodesk.Revit.DB
{
    public abstract partial class Curve
    {
        public abstract XYZ GetEndPoint(int index);
        public abstract double Length { get; }
        public abstract Curve Clone();
        public abstract Curve CreateTransformed(Transform transform);
    }

    public partial class Line : Curve
    {
        private readonly XYZ _start;
        private readonly XYZ _end;

        private Line(XYZ start, XYZ end, bool bound) { _start = start; _end = end; IsBound = bound; }

        /// <summary>
        /// Any two points are accepted, even equal ones, whereas Revit throws when they are closer
        /// than its short-curve tolerance.
        /// </summary>
        public static Line CreateBound(XYZ start, XYZ end) => new Line(start, end, true);

        /// <summary>An unbound line through the origin along the direction; its two end points span one unit.</summary>
        public static Line CreateUnbound(XYZ origin, XYZ direction) => new Line(origin, origin + direction.Normalize(), false);

        public bool IsBound { get; }
        /// <summary>
        /// An unbound line gives its origin and a point one unit along it here, whereas Revit
        /// throws for an unbound curve.
        /// </summary>
        public override XYZ GetEndPoint(int index) => index == 0 ? _start : _end;
        public XYZ Origin => _start;
        public XYZ Direction => (_end - _start).Normalize();
        public override double Length => IsBound ? _start.DistanceTo(_end) : double.PositiveInfinity;
        public override Curve Clone() => new Line(_start, _end, IsBound);
        public override Curve CreateTransformed(Transform transform) => new Line(transform.OfPoint(_start), transform.OfPoint(_end), IsBound);

        /// <summary>The point of the line nearest to the given point.</summary>
        public XYZ Project(XYZ point)
        {
            // The point comes back bare, whereas Revit's Project returns an IntersectionResult.
            var t = (point - _start).DotProduct(Direction);
            if (IsBound) t = Math.Max(0, Math.Min(Length, t));
            return _start + Direction * t;
        }
    }

    public partial class Plane
    {
        private Plane(XYZ normal, XYZ origin) { Normal = normal; Origin = origin; }

        public static Plane CreateByNormalAndOrigin(XYZ normal, XYZ origin) => new Plane(normal, origin);

        public XYZ Normal { get; }
        public XYZ Origin { get; }
    }

    public partial class Transform
    {
        private Transform(XYZ origin) { Origin = origin; }
        public static Transform Identity => new Transform(XYZ.Zero);
        public static Transform CreateTranslation(XYZ vector) => new Transform(vector);
        public XYZ Origin { get; }
        /// <summary>
        /// Only translation exists: there is no rotation or scaling basis, unlike Revit's
        /// Transform.
        /// </summary>
        public XYZ OfPoint(XYZ point) => point + Origin;
    }

    public abstract partial class Location
    {
        internal abstract Location Copy();
        public abstract bool Move(XYZ translation);
    }

    public partial class LocationPoint : Location
    {
        public LocationPoint(XYZ point) { Point = point; }
        public XYZ Point { get; set; }
        public double Rotation { get; set; }
        internal override Location Copy() => new LocationPoint(Point) { Rotation = Rotation };
        public override bool Move(XYZ translation) { Point += translation; return true; }
    }

    public partial class LocationCurve : Location
    {
        public LocationCurve(Curve curve) { Curve = curve; }
        public Curve Curve { get; set; }
        internal override Location Copy() => new LocationCurve(Curve.Clone());
        public override bool Move(XYZ translation) { Curve = Curve.CreateTransformed(Transform.CreateTranslation(translation)); return true; }
    }

    public partial class BoundingBoxXYZ
    {
        public XYZ Min { get; set; } = XYZ.Zero;
        public XYZ Max { get; set; } = XYZ.Zero;
        public bool Enabled { get; set; } = true;

        internal static BoundingBoxXYZ Around(XYZ a, XYZ b) => new BoundingBoxXYZ
        {
            Min = new XYZ(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Min(a.Z, b.Z)),
            Max = new XYZ(Math.Max(a.X, b.X), Math.Max(a.Y, b.Y), Math.Max(a.Z, b.Z)),
        };
    }

    public partial class Outline
    {
        public Outline(XYZ minimumPoint, XYZ maximumPoint) { MinimumPoint = minimumPoint; MaximumPoint = maximumPoint; }
        public XYZ MinimumPoint { get; set; }
        public XYZ MaximumPoint { get; set; }

        public bool Contains(XYZ p, double tolerance) =>
            p.X >= MinimumPoint.X - tolerance && p.Y >= MinimumPoint.Y - tolerance && p.Z >= MinimumPoint.Z - tolerance &&
            p.X <= MaximumPoint.X + tolerance && p.Y <= MaximumPoint.Y + tolerance && p.Z <= MaximumPoint.Z + tolerance;

        public bool Intersects(Outline other, double tolerance) =>
            MinimumPoint.X <= other.MaximumPoint.X + tolerance && other.MinimumPoint.X <= MaximumPoint.X + tolerance &&
            MinimumPoint.Y <= other.MaximumPoint.Y + tolerance && other.MinimumPoint.Y <= MaximumPoint.Y + tolerance &&
            MinimumPoint.Z <= other.MaximumPoint.Z + tolerance && other.MinimumPoint.Z <= MaximumPoint.Z + tolerance;
    }
}
