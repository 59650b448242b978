// Stand-in for Revit's Autodesk.Revit.UI.Selection: the elements the user has selected, and picks
// in the model. A pick is answered from the answers a test set in advance, or else from a line of
// element ids typed on the host's console; an empty line or the end of input cancels the pick.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Selection
{
    public enum ObjectType { Nothing, Element, PointOnElement, Edge, Face, LinkedElement, Subelement }

    public partial interface ISelectionFilter
    {
        bool AllowElement(Element elem);
        bool AllowReference(Reference reference, XYZ position);
    }

    public partial class Selection
    {
        private readonly Document _document;
        private List<ElementId> _selected = new List<ElementId>();

        public Selection(Document document) { _document = document; }

        /// <summary>Answers for the next picks, each a list of element ids.</summary>
        public Queue<IList<ElementId>> Answers { get; } = new Queue<IList<ElementId>>();

        public ICollection<ElementId> GetElementIds() => _selected.ToList();
        public void SetElementIds(ICollection<ElementId> ids) => _selected = ids.ToList();

        public Reference PickObject(ObjectType objectType, ISelectionFilter filter, string prompt)
        {
            var element = Pick(prompt).FirstOrDefault(e => filter == null || filter.AllowElement(e))
                          ?? throw new Exceptions.OperationCanceledException("No element was picked.");
            return new Reference(element);
        }

        public Reference PickObject(ObjectType objectType, string prompt) => PickObject(objectType, null, prompt);

        public IList<Element> PickElementsByRectangle(string prompt) => Pick(prompt);

        public IList<Element> PickElementsByRectangle(ISelectionFilter filter, string prompt) =>
            Pick(prompt).Where(e => filter == null || filter.AllowElement(e)).ToList();

        private List<Element> Pick(string prompt)
        {
            IList<ElementId> ids;
            if (Answers.Count > 0) ids = Answers.Dequeue();
            else
            {
                Console.WriteLine("Pick: " + prompt + " (element ids, blank to cancel)");
                var line = Console.ReadLine();
                if (string.IsNullOrWhiteSpace(line)) throw new Exceptions.OperationCanceledException("The pick was cancelled.");
                ids = line.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => new ElementId(int.Parse(s))).ToList();
            }

            return ids.Select(_document.GetElement).Where(e => e != null).ToList();
        }
    }
}

namespace Autodesk.Revit.Exceptions
{
    public partial class OperationCanceledException : System.OperationCanceledException
    {
        public OperationCanceledException(string message) : base(message) { }
    }
}
