// Stand-in for Revit's Autodesk.Revit.DB.Document: the elements of one model, held in memory by
// id and by unique id, with its settings, units, active view and the families it loads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        private Dictionary<int, Element> _elements = new Dictionary<int, Element>();
        private int _nextId = 100000;
        private ElementId _activeViewId = ElementId.InvalidElementId;

        public Document()
        {
            Create = new Creation.Document(this);
        }

        public string Title { get; set; } = "Model";
        public string PathName { get; set; } = "";
        public bool IsFamilyDocument { get; set; }
        public DisplayUnit DisplayUnitSystem { get; set; } = DisplayUnit.METRIC;
        public Settings Settings { get; } = new Settings();
        public Creation.Document Create { get; }

        private Units _units;
        public Units GetUnits() => _units ?? (_units = new Units(DisplayUnitSystem));
        public void SetUnits(Units units) => _units = units;

        /// <summary>Warnings the last changes posted; a transaction hands them to its failures preprocessor.</summary>
        internal List<FailureMessage> Failures { get; } = new List<FailureMessage>();
        public void PostFailure(FailureMessage message) => Failures.Add(message);

        public IEnumerable<Element> Elements => _elements.Values;

        /// <summary>Sub-transactions started and not yet ended: a transaction cannot commit while one is open.</summary>
        internal int OpenSubTransactions { get; set; }

        public View ActiveView
        {
            get => GetElement(_activeViewId) as View;
            set => _activeViewId = value?.Id ?? ElementId.InvalidElementId;
        }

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

        /// <summary>Deletes the element and what depends on it: what a view owns, a family's types, a type's instances.</summary>
        public ICollection<ElementId> Delete(ElementId id)
        {
            var deleted = new List<ElementId>();
            var element = GetElement(id);
            if (element == null || !_elements.Remove(id.IntegerValue)) return deleted;
            deleted.Add(id);
            var dependents = _elements.Values.Where(e => e.OwnerViewId == id || e.TypeId == id || (e as FamilySymbol)?.FamilyId == id).Select(e => e.Id).ToList();
            foreach (var dependent in dependents) deleted.AddRange(Delete(dependent));
            return deleted;
        }

        public ICollection<ElementId> Delete(ICollection<ElementId> ids) => ids.SelectMany(Delete).ToList();

        /// <summary>Nothing is computed lazily here: the elements are always up to date.</summary>
        public void Regenerate() { }

        public bool LoadFamily(string fileName) => LoadFamily(fileName, out _);

        /// <summary>
        /// Reads a family file (the model-file format: a Family and its types) and adds the family
        /// and its types under new ids. False when the file is missing or the family is loaded already.
        /// </summary>
        public bool LoadFamily(string fileName, out Family family)
        {
            family = null;
            if (!File.Exists(fileName)) return false;
            var source = ModelFile.Read(fileName);
            var sourceFamily = source.Elements.OfType<Family>().FirstOrDefault();
            if (sourceFamily == null || Elements.OfType<Family>().Any(f => f.Name == sourceFamily.Name)) return false;

            family = Add((Family)sourceFamily.CloneElement());
            foreach (var symbol in source.Elements.OfType<FamilySymbol>().Where(s => s.FamilyId == sourceFamily.Id).ToList())
            {
                var copy = (FamilySymbol)symbol.CloneElement();
                copy.FamilyId = family.Id;
                Add(copy);
            }

            return true;
        }

        internal object TakeSnapshot() =>
            Tuple.Create(new Dictionary<int, Element>(_elements), _elements.Values.ToDictionary(e => e, e => e.SaveState()), _nextId, _activeViewId);

        internal void RestoreSnapshot(object snapshot)
        {
            var (elements, states, nextId, activeViewId) = (Tuple<Dictionary<int, Element>, Dictionary<Element, object>, int, ElementId>)snapshot;
            _elements = new Dictionary<int, Element>(elements);
            foreach (var state in states) state.Key.RestoreState(state.Value);
            _nextId = nextId;
            _activeViewId = activeViewId;
            Failures.Clear();
        }
    }
}
