/*
 * Shows a category picker for the document held by the container and reports what the user chose.
 * Callers set the offered categories, the single or multi choice and any preselection before
 * calling PromptSelectCategory, then read SelectedCategories after it returns true.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using TelvoTor.Revit.Extentions.Common.Controls;
using TelvoTor.Revit.Extentions.Utilities;

namespace TelvoTor.Revit.Extentions.BID
{
    /// <summary>Asks the user for the categories whose elements a tool works on.</summary>
    public class ModifyElementsCategories
    {
        private readonly DocumentContainer _documents;

        public ModifyElementsCategories(DocumentContainer documents)
        {
            _documents = documents;
        }

        /// <summary>The categories (BuiltInCategory numbers) offered; null offers all.</summary>
        public HashSet<long> CategoryIds { get; set; }

        public bool MultiSelect { get; set; }

        public List<Category> PreselectedCategories { get; set; } = new List<Category>();

        public List<Category> SelectedCategories { get; private set; } = new List<Category>();

        /// <summary>False when the user cancels.</summary>
        public bool PromptSelectCategory()
        {
            // Preselection goes to the form by name; a null list counts as empty and null entries
            // are skipped.
            using (var form = new SelectCategoryForm(_documents.Document, MultiSelect)
            {
                CategoryIds = CategoryIds,
                PreselectedCategoryNames = (PreselectedCategories ?? new List<Category>()).Where(c => c != null).Select(c => c.Name).ToList(),
            })
            {
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }

                // Replaced only on OK, so after a cancel the list still holds the earlier result.
                SelectedCategories = form.GetSelectedCategories().Values.ToList();
                return true;
            }
        }
    }
}
