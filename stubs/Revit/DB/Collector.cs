// Stand-in for Revit's element collection (Autodesk.Revit.DB.FilteredElementCollector and the
// element filters): the document's elements, narrowed by each call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class FilteredElementCollector : IEnumerable<Element>
    {
        private IEnumerable<Element> _elements;

        /// <summary>
        /// This collector lists all of the document's elements even if no filter is applied. Revit
        /// throws when a collector with no filter is iterated or asked for its elements.
        /// </summary>
        public FilteredElementCollector(Document document)
        {
            _elements = document.Elements.ToList();
        }

        /// <summary>The elements visible in the view: those it owns, and model elements it does not hide.</summary>
        public FilteredElementCollector(Document document, ElementId viewId)
        {
            var view = document.GetElement(viewId) as View;
            _elements = document.Elements.Where(e => !(e is ElementType) && !(e is View) && !(e is Family)
                                                     && (e.OwnerViewId == viewId || !e.ViewSpecific)
                                                     && !e.IsHidden(view)).ToList();
        }

        private FilteredElementCollector Where(Func<Element, bool> predicate)
        {
            _elements = _elements.Where(predicate);
            return this;
        }

        public FilteredElementCollector OfCategory(BuiltInCategory category) => Where(e => e.CategoryNumber == category);
        public FilteredElementCollector OfCategoryId(ElementId categoryId) => Where(e => e.Category != null && e.Category.Id == categoryId);
        /// <summary>
        /// Any type is accepted here. Revit throws an ArgumentException for API-only classes that
        /// have no native Revit counterpart, such as Room.
        /// </summary>
        public FilteredElementCollector OfClass(Type type) => Where(type.IsInstanceOfType);
        public FilteredElementCollector WhereElementIsElementType() => Where(e => e is ElementType);
        public FilteredElementCollector WhereElementIsNotElementType() => Where(e => !(e is ElementType));
        public FilteredElementCollector WhereElementIsViewIndependent() => Where(e => !e.ViewSpecific);
        public FilteredElementCollector OwnedByView(ElementId viewId) => Where(e => e.OwnerViewId == viewId);
        public FilteredElementCollector WherePasses(ElementFilter filter) => Where(filter.PassesFilter);

        public IList<Element> ToElements() => _elements.ToList();
        public ICollection<ElementId> ToElementIds() => _elements.Select(e => e.Id).ToList();
        public Element FirstElement() => _elements.FirstOrDefault();
        public int GetElementCount() => _elements.Count();

        public FilteredElementIterator GetElementIterator() => new FilteredElementIterator(_elements.ToList());
        public FilteredElementIterator GetEnumerator() => GetElementIterator();
        IEnumerator<Element> IEnumerable<Element>.GetEnumerator() => GetElementIterator();
        IEnumerator IEnumerable.GetEnumerator() => GetElementIterator();
    }

    public partial class FilteredElementIterator : IEnumerator<Element>
    {
        private readonly List<Element> _elements;
        private int _index = -1;

        internal FilteredElementIterator(List<Element> elements) { _elements = elements; }

        public Element Current => _index >= 0 && _index < _elements.Count ? _elements[_index] : null;
        object IEnumerator.Current => Current;
        public bool MoveNext() => ++_index < _elements.Count;
        public void Reset() => _index = -1;
        public void Dispose() { }
    }

    public abstract partial class ElementFilter
    {
        public abstract bool PassesFilter(Element element);
    }

    public partial class ElementClassFilter : ElementFilter
    {
        private readonly Type _type;
        public ElementClassFilter(Type type) { _type = type; }
        public override bool PassesFilter(Element element) => _type.IsInstanceOfType(element);
    }

    public partial class ElementCategoryFilter : ElementFilter
    {
        private readonly BuiltInCategory _category;
        private readonly bool _inverted;
        public ElementCategoryFilter(BuiltInCategory category) : this(category, false) { }
        public ElementCategoryFilter(BuiltInCategory category, bool inverted) { _category = category; _inverted = inverted; }
        public override bool PassesFilter(Element element) => (element.CategoryNumber == _category) != _inverted;
    }

    public partial class FamilySymbolFilter : ElementFilter
    {
        private readonly ElementId _familyId;
        public FamilySymbolFilter(ElementId familyId) { _familyId = familyId; }
        public override bool PassesFilter(Element element) => element is FamilySymbol s && s.FamilyId == _familyId;
    }

    public partial class BoundingBoxContainsPointFilter : ElementFilter
    {
        private readonly XYZ _point;
        public BoundingBoxContainsPointFilter(XYZ point) { _point = point; }

        public override bool PassesFilter(Element element)
        {
            var box = element.get_BoundingBox(null);
            return box != null && new Outline(box.Min, box.Max).Contains(_point, 1e-9);
        }
    }

    public partial class BoundingBoxIntersectsFilter : ElementFilter
    {
        private readonly Outline _outline;
        public BoundingBoxIntersectsFilter(Outline outline) { _outline = outline; }

        public override bool PassesFilter(Element element)
        {
            var box = element.get_BoundingBox(null);
            return box != null && new Outline(box.Min, box.Max).Intersects(_outline, 1e-9);
        }
    }
}
