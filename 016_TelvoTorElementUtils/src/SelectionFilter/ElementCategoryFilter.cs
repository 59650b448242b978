/*
 * Restricts interactive picking to whole elements whose category is in the list, or not in it when
 * inverted, and optionally to one document.
 */
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace TelvoTor.ElementUtils.SelectionFilter
{
    /// <summary>Lets the user pick only elements of the categories (or, inverted, of any other).</summary>
    public class ElementCategoryFilter : ISelectionFilter
    {
        private readonly BuiltInCategory[] _categories;
        private readonly bool _inverted;
        private readonly Document _document;

        public ElementCategoryFilter(BuiltInCategory[] categories, bool inverted, Document document)
        {
            _categories = categories;
            _inverted = inverted;
            _document = document;
        }

        public bool AllowElement(Element elem)
        {
            // Comparing Contains with _inverted flips the test: inverted false keeps listed
            // categories, inverted true keeps the others; a null document allows any.
            return (_document == null || elem.Document == _document) && _categories.Contains(elem.CategoryNumber) != _inverted;
        }

        public bool AllowReference(Reference reference, XYZ position)
        {
            return false;
        }
    }
}
