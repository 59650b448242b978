// Stand-in for Revit's Autodesk.Revit.DB.Document: the elements of one model, held in memory by
// id and by unique id.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        private readonly Dictionary<int, Element> _elements = new Dictionary<int, Element>();
        private int _nextId = 100000;

        public string Title { get; set; } = "Model";
        public string PathName { get; set; } = "";

        public IEnumerable<Element> Elements => _elements.Values;

        public Element GetElement(ElementId id) =>
            id != null && _elements.TryGetValue(id.IntegerValue, out var e) ? e : null;

        public Element GetElement(string uniqueId)
        {
            foreach (var e in _elements.Values)
                if (e.UniqueId == uniqueId) return e;
            return null;
        }

        /// <summary>Puts an element into the document under a new id (or its own, when it has one).</summary>
        public T Add<T>(T element) where T : Element
        {
            if (element.Id == null || element.Id == ElementId.InvalidElementId)
                element.Id = new ElementId(_nextId++);
            else
                _nextId = Math.Max(_nextId, element.Id.IntegerValue + 1);
            if (string.IsNullOrEmpty(element.UniqueId))
                element.UniqueId = Guid.NewGuid().ToString() + "-" + element.Id.IntegerValue.ToString("x8");
            element.Document = this;
            _elements[element.Id.IntegerValue] = element;
            return element;
        }

        public ICollection<ElementId> Delete(ElementId id)
        {
            var deleted = new List<ElementId>();
            if (_elements.Remove(id.IntegerValue)) deleted.Add(id);
            return deleted;
        }
    }
}
