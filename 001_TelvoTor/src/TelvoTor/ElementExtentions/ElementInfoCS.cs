using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using TelvoTor.ElementUtils;

namespace TelvoTor.ElementExtentions
{
    /// <summary>
    /// An element as the browsers list it: its family and type names and its full id. Two infos of
    /// the same element of the same document are equal.
    /// </summary>
    public class ElementInfoCS
    {
        /// <summary>setFullId sets FullId at once; otherwise SetFullId does it when needed.</summary>
        public ElementInfoCS(Element element, bool setFullId)
        {
            Element = element;
            var type = element as ElementType ?? element.GetObjectTypeAsElementType();
            Type = type?.Name ?? element.Name;
            Family = type?.FamilyName ?? "";
            Family_And_Type = ElementInfoUtils.GetFamilyAndTypeName(element, false);
            if (setFullId)
            {
                SetFullId();
            }
        }

        public Element Element { get; }

        public bool ReadOnly { get; set; }

        public string Type { get; }

        public string Family { get; }

        public string Family_And_Type { get; }

        public string FullId { get; private set; }

        public void SetFullId()
        {
            FullId = ElementInfoUtils.GetFullId(Element);
        }

        /// <summary>Adds the placed elements of the category in each document; those of other documents than the first are read-only.</summary>
        public static void GetCategoryElementInfoCS(List<Document> documents, Category category, ref List<ElementInfoCS> elements)
        {
            foreach (var document in documents)
            {
                foreach (var element in new FilteredElementCollector(document).OfCategoryId(category.Id).WhereElementIsNotElementType().ToElements())
                {
                    elements.Add(new ElementInfoCS(element, true) { ReadOnly = document != documents[0] });
                }
            }
        }

        public override bool Equals(object obj)
        {
            return obj is ElementInfoCS other && other.Element.Id == Element.Id && other.Element.Document == Element.Document;
        }

        public override int GetHashCode()
        {
            return Element.Id.GetHashCode();
        }

        public override string ToString()
        {
            return Family_And_Type;
        }
    }
}
