using Autodesk.Revit.DB;

namespace TelvoTor.ElementExtentions.StorageClasses
{
    /// <summary>
    /// One element inserted by a tool, with the element it was inserted for.
    /// </summary>
    public class InsertedElementDataItem
    {
        public Element RelatedElement;
        public Element InsertedElement;
    }
}
