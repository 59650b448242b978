// Stand-in for Revit's annotation elements: tags, and the line styles (graphics styles) a detail
// curve may take.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class IndependentTag : Element { }

    public partial class Category
    {
        /// <summary>The category a subcategory (such as a line style) belongs to.</summary>
        public Category Parent { get; set; }
    }

    public partial class GraphicsStyle
    {
        public Category GraphicsStyleCategory { get; set; }
    }

    public partial class DetailCurve
    {
        /// <summary>The line styles of the curve's document: the ones it may take.</summary>
        public ICollection<ElementId> GetLineStyleIds() =>
            Document == null ? new List<ElementId>()
                : Document.Elements.OfType<GraphicsStyle>().Select(s => s.Id).ToList();
    }
}
