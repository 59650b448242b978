// Stand-in for Revit's Autodesk.Revit.DB.Curve and Transform: the members the other parts call.
namespace Autodesk.Revit.DB
{
    public abstract partial class Curve
    {
        /// <summary>A copy of the curve (curves do not change once made).</summary>
        public Curve Clone() => (Curve)MemberwiseClone();
    }

    public partial class Transform { }
}
