// Stand-in for Revit's walls, as the other parts read them: a location line with a width.
namespace Autodesk.Revit.DB
{
    public partial class Wall
    {
        /// <summary>The wall's thickness, in feet.</summary>
        public double Width { get; set; }
    }
}
