/*
 * Adapts the shared category picker for legends. GetAllCategories scans the current document and
 * every document that DocumentUtils returns. It keeps only elements whose category is in the
 * legend category set, filling the inherited _categories by name and _elements with each match.
 * SetDefaultItems then walks the list box items and selects exactly those whose names appear once
 * in a caller-supplied table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Ac.Mui;
using TelvoTor.ElementUtils;
using TelvoTor.Revit.Extentions.Common.Controls;
using TelvoTor.Revit.Extentions.Utilities;
using TelvoTor.Utilities.Extensions;
using Autodesk.Revit.DB;

namespace TelvoTor.Revit.DynamicLegend
{
    public class SelectCategoryDL : SelectCategoryForm
    {
        #region fields

        /// <summary>
        /// Table with a Name column holding previously chosen categories. It is null when the
        /// parameterless constructor is used, and then SetDefaultItems changes no selection.
        /// </summary>
        private DataTable _selectedCategories;
        
        #endregion

        #region constructor
        public SelectCategoryDL()
        {
        }

        public SelectCategoryDL(Document document, DataTable selectedCategories, bool multiColumn) : base(document, multiColumn)
        {
            _selectedCategories = selectedCategories;
        }

        #endregion

        #region overrides
        /// <summary>
        /// Organize all combination of categories for Model and Annotation categories
        /// </summary>
        public override void GetAllCategories()
        {
            var legendCategories = Legend.GetAllLegendCategories(_dbDocument);

            // all documents
            var docs = DocumentUtils.GetAllDocuments(_dbDocument);

            var dcTemp = new Dictionary<string, Category>();
            _categories = new Dictionary<string, Category>();
            _elements = new List<Element>();
          
            foreach (var d in docs)
            {
                var col = new FilteredElementCollector(d);
                IList<Element> elements = null;
                // The Model checkbox switches the scan between element instances and element
                // types; both are limited to view-independent elements.
                if (checkBoxModel.Checked)
                {
                    elements = col.WhereElementIsNotElementType().WhereElementIsViewIndependent().ToElements();
                }
                else
                {
                    elements = col.WhereElementIsElementType().WhereElementIsViewIndependent().ToElements();
                }
                foreach (var el in elements)
                {
                    // Elements without a category are skipped. The category id is converted with
                    // IntOrLong before the lookup in the legend category set.
                    if (el != null && el.Category != null && legendCategories.Contains(el.Category.Id.IntOrLong()))
                    {
                        // Categories are keyed by name, so a category met in several documents is
                        // stored once, with the first one kept. Every matching element is still
                        // added to _elements.
                        if (!_categories.ContainsKey(el.Category.Name))
                        {
                            _categories.Add(el.Category.Name, el.Category);
                        }

                        _elements.Add(el);
                    }
                }
            }
            // Ordering by name happens after all documents are scanned, so categories from
            // different documents end up interleaved by name.
            _categories = _categories.OrderBy(kv => kv.Key).ToDictionary(k => k.Key, k => k.Value);
        }

        protected override void SetDefaultItems()
        {
            if (_selectedCategories == null)
            {
                return;
            }

            for (int i = 0; i < listBoxCategories.Items.Count; i++)
            {
                string name = listBoxCategories.Items[i].ToString();
                // The name is passed through DataSetUtilities.SqlEncode before it is quoted into
                // the filter expression. The last filter stays set on the table's DefaultView
                // after the loop.
                _selectedCategories.DefaultView.RowFilter = "[Name]='" + DataSetUtilities.SqlEncode(name) + "'";
                // Exactly one matching row selects the item. No match, or duplicate names in the
                // table, deselect it.
                if (_selectedCategories.DefaultView.Count == 1)
                {
                    listBoxCategories.SetSelected(i, true);
                }
                else
                {
                    listBoxCategories.SetSelected(i, false);
                }
            }
        }
        #endregion

    }
}
