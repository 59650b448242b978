// Stand-in for Revit's categories (Autodesk.Revit.DB.Category, Categories, CategorySet): one
// category object per built-in category and document, named after the enum value.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Autodesk.Revit.DB
{
    public partial class Category
    {
        internal Category(BuiltInCategory builtInCategory)
        {
            BuiltInCategory = builtInCategory;
            Id = new ElementId(builtInCategory);
            // OST_StructuralColumns gives "Structural Columns".
            Name = Regex.Replace(builtInCategory.ToString().Replace("OST_", ""), "(?<=[a-z])(?=[A-Z])", " ");
        }

        public ElementId Id { get; }
        public string Name { get; }
        public BuiltInCategory BuiltInCategory { get; }
        /// <summary>
        /// This is always true in this stub. Revit answers per category and gives false for
        /// categories that cannot take bound parameters.
        /// </summary>
        public bool AllowsBoundParameters => true;
    }

    public partial class Categories : IEnumerable<Category>
    {
        /// <summary>
        /// This holds every built-in category except INVALID. Revit's Categories holds only the
        /// document's own top-level categories.
        /// </summary>
        private readonly Dictionary<BuiltInCategory, Category> _categories =
            System.Enum.GetValues(typeof(BuiltInCategory)).Cast<BuiltInCategory>().Where(c => c != BuiltInCategory.INVALID)
                  .Distinct().ToDictionary(c => c, c => new Category(c));

        [System.Runtime.CompilerServices.IndexerName("Items")]
        public Category this[BuiltInCategory category] => get_Item(category);
        public Category get_Item(BuiltInCategory category) => _categories.TryGetValue(category, out var c) ? c : null;
        public Category get_Item(string name) => _categories.Values.FirstOrDefault(c => c.Name == name);
        public int Size => _categories.Count;
        public IEnumerator<Category> GetEnumerator() => _categories.Values.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class Settings
    {
        public Categories Categories { get; } = new Categories();
    }

    public partial class CategorySet : IEnumerable<Category>
    {
        private readonly List<Category> _categories = new List<Category>();
        public bool Insert(Category category) { if (_categories.Contains(category)) return false; _categories.Add(category); return true; }
        public bool Contains(Category category) => _categories.Contains(category);
        public int Size => _categories.Count;
        public IEnumerator<Category> GetEnumerator() => _categories.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
