// Stand-in for the parts of Revit's API that 005's smart details use: an element's category and
// whether it still stands in its document, reading an extensible-storage field back, and the
// selection filter interface of Autodesk.Revit.UI.Selection.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB
{
    public partial class Element
    {
        public Category Category { get; set; }

        /// <summary>False once the element has been deleted from its document.</summary>
        public bool IsValidObject => Document == null || Document.GetElement(Id) == this;
    }
}

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public partial class Entity
    {
        /// <summary>The field's value, or the type's default when it was never set.</summary>
        public T Get<T>(string fieldName) => _fields.TryGetValue(fieldName, out var value) ? (T)value : default;
    }
}

namespace Autodesk.Revit.UI.Selection
{
    /// <summary>Says which elements and references a pick may take.</summary>
    public interface ISelectionFilter
    {
        bool AllowElement(Element elem);

        bool AllowReference(Reference reference, XYZ position);
    }
}
