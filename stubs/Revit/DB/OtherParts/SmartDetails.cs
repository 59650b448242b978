// Stand-in for the parts of Revit's API that 005's smart details use: whether an element still
// stands in its document, and reading an extensible-storage field back.

namespace Autodesk.Revit.DB
{
    public partial class Element
    {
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
