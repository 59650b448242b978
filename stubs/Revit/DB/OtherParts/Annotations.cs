// Stand-in for Revit's annotation elements: dimensions, tags, detail curves and the line styles
// (graphics styles) a detail curve may take.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Dimension : Element { }

    public partial class IndependentTag : Element { }

    public partial class Category
    {
        public ElementId Id { get; set; } = ElementId.InvalidElementId;
        public string Name { get; set; } = "";
        public Category Parent { get; set; }
    }

    public partial class GraphicsStyle : Element
    {
        public Category GraphicsStyleCategory { get; set; }
    }

    public partial class DetailCurve : Element
    {
        public Element LineStyle { get; set; }

        /// <summary>The line styles of the curve's document: the ones it may take.</summary>
        public ICollection<ElementId> GetLineStyleIds() =>
            Document == null ? new List<ElementId>()
                : Document.Elements.OfType<GraphicsStyle>().Select(s => s.Id).ToList();
    }
}
