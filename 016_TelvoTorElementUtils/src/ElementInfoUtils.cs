using Autodesk.Revit.DB;

namespace TelvoTor.ElementUtils
{
    /// <summary>
    /// Names and keys of elements. A full id tells an element apart across the open documents: the
    /// document's path and the element's unique id.
    /// </summary>
    public static class ElementInfoUtils
    {
        public static string GetFullId(this Element element)
        {
            return element == null ? null : element.Document.PathName + "|" + element.UniqueId;
        }

        /// <summary>The full id of the instance's type (its symbol), which holds its style.</summary>
        public static string GetFullIdWithStyleAndSymbol(Element element)
        {
            return GetFullId(GetObjectTypeAsElementType(element) ?? element);
        }

        /// <summary>The element's type, looked up in the document given, or else in the element's own.</summary>
        public static Element GetObjectTypeAsElement(this Element element, Document document = null)
        {
            return element == null ? null : (document ?? element.Document).GetElement(element.GetTypeId());
        }

        public static ElementType GetObjectTypeAsElementType(this Element element)
        {
            return GetObjectTypeAsElement(element) as ElementType;
        }

        /// <summary>How deep the instance is nested in other family instances: 0 for one placed on its own.</summary>
        public static int GetNestLevel(this Element element)
        {
            var level = 0;
            for (var e = (element as FamilyInstance)?.SuperComponent as FamilyInstance; e != null; e = e.SuperComponent as FamilyInstance)
            {
                level++;
            }

            return level;
        }

        /// <summary>"Family: Type" of a type or of an instance's type, with the category first when asked.</summary>
        public static string GetFamilyAndTypeName(Element element, bool withCategory)
        {
            var type = element as ElementType ?? GetObjectTypeAsElementType(element);
            var name = (type?.FamilyName ?? "") + ": " + (type?.Name ?? element.Name);
            return withCategory && element.Category != null ? element.Category.Name + ": " + name : name;
        }
    }
}
