// Stand-in for Revit's Autodesk.Revit.DB.FilteredElementCollector: filters a document's elements
// in memory. With a view, it keeps the elements that view shows: every model element and the
// view-specific elements owned by that view.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Element
    {
        /// <summary>The view that owns a view-specific element; invalid for a model element.</summary>
        public ElementId OwnerViewId { get; set; } = ElementId.InvalidElementId;
    }

    public partial class FilteredElementCollector
    {
        private IEnumerable<Element> _elements;

        public FilteredElementCollector(Document document) { _elements = document.Elements; }

        public FilteredElementCollector(Document document, ElementId viewId)
        {
            _elements = document.Elements.Where(e => !(e is View)
                && (e.OwnerViewId == ElementId.InvalidElementId || e.OwnerViewId == viewId));
        }

        public FilteredElementCollector WhereElementIsNotElementType()
        {
            _elements = _elements.Where(e => !(e is ElementType));
            return this;
        }

        public ICollection<ElementId> ToElementIds() => _elements.Select(e => e.Id).ToList();

    }
}
