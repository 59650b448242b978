using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace TelvoTor.ElementUtils
{
    public static class CollectorUtils
    {
        /// <summary>The views made for the assembly (its assembly views).</summary>
        public static IEnumerable<View> GetAllAssemblyViews(AssemblyInstance assembly)
        {
            return assembly.Document.Elements.OfType<View>()
                           .Where(v => v.AssociatedAssemblyInstanceId == assembly.Id)
                           .ToList();
        }

        public static Element GetElement(Document document, ElementId id)
        {
            return document?.GetElement(id);
        }

        public static Element GetElement(Document document, string uniqueId)
        {
            return string.IsNullOrEmpty(uniqueId) ? null : document?.GetElement(uniqueId);
        }

        public static BuiltInCategory GetBuiltInCategory(long categoryId)
        {
            return (BuiltInCategory)categoryId;
        }

        public static Category GetCategory(Document document, long categoryId)
        {
            return document.Settings.Categories.get_Item(GetBuiltInCategory(categoryId));
        }

        /// <summary>The document's categories among the ids, by name.</summary>
        public static Dictionary<string, Category> GetAllCategories(HashSet<long> categoryIds, Document document, bool onlyAnnotationsAllowsExport)
        {
            var result = new Dictionary<string, Category>();
            foreach (var category in categoryIds.Select(id => GetCategory(document, id)).Where(c => c != null))
            {
                result[category.Name] = category;
            }

            return result;
        }

        /// <summary>
        /// The categories among the ids that the document has elements of, by name; elements gets
        /// those elements: the element types, or with elementTypes false the placed ones, in
        /// either case only those that belong to no view when viewIndependent.
        /// </summary>
        public static Dictionary<string, Category> GetAllCategories(HashSet<long> categoryIds, Document document, bool elementTypes, bool viewIndependent, ref List<Element> elements)
        {
            var collector = new FilteredElementCollector(document);
            var found = (elementTypes ? collector.WhereElementIsElementType() : collector.WhereElementIsNotElementType())
                        .Where(e => e.Category != null && categoryIds.Contains(e.Category.Id.IntegerValue) && (!viewIndependent || !e.ViewSpecific))
                        .ToList();
            elements = found;
            return found.Select(e => e.Category).GroupBy(c => c.Name).ToDictionary(g => g.Key, g => g.First());
        }

        public static List<Element> GetElementTypesOfClass(Document document, Type type)
        {
            return new FilteredElementCollector(document).OfClass(type).WhereElementIsElementType().ToElements().ToList();
        }

        public static FamilySymbol GetFamilySymbolBySymbolNameFamilyNameAndCategory(Document document, string symbolName, string familyName, Category category)
        {
            return new FilteredElementCollector(document).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>()
                .FirstOrDefault(s => s.Name == symbolName && s.Family?.Name == familyName && (category == null || s.Category?.Id == category.Id));
        }

        /// <summary>The elements that the view owns, those hidden in it included.</summary>
        public static List<Element> GetViewElements(View view)
        {
            return new FilteredElementCollector(view.Document).OwnedByView(view.Id).ToElements().ToList();
        }

        /// <summary>The document's line styles: the graphics styles of the Lines category's subcategories.</summary>
        public static List<GraphicsStyle> GetLineStyles(Document doc)
        {
            var linesCategoryId = new ElementId(BuiltInCategory.OST_Lines);
            return doc.Elements.OfType<GraphicsStyle>()
                      .Where(s => s.GraphicsStyleCategory?.Parent?.Id == linesCategoryId)
                      .ToList();
        }
    }
}
