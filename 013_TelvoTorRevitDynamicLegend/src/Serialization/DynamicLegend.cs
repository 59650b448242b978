using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TelvoTor.ElementExtentions;
using TelvoTor.ElementExtentions.StorageClasses;
using TelvoTor.Revit.Extentions;
using TelvoTor.Revit.Extentions.Serialization;
using TelvoTor.Revit.Extentions.Utilities;
using TelvoTor.Utilities;
using SerializationUtils = TelvoTor.Utilities.SerializationUtils.Serializer;
using View = Autodesk.Revit.DB.View;
using TelvoTor.Utilities.Extensions;
using TelvoTor.ElementUtils;

namespace TelvoTor.Revit.DynamicLegend.Serialization
{
    /// <summary>
    /// Serializable object that contains the dynamic legend data.
    /// </summary>
    public class DynamicLegend
    {
        /// <summary>
        /// Set only by the two-argument constructor or by SetDbdocument; the section and
        /// detail-item lookups read elements through it, so an instance built by the parameterless
        /// constructor must be given a document first.
        /// </summary>
        private Document _dbDocument;
        public List<string> Sort;
        public List<KeyValue> RowFilter;
        public List<KeyValue> RowFilterGrid;
        public bool AddRowNumber;
        public bool AddGrandTotals;
        public List<ParameterInfo> SelectedParameters;

        public List<Page> Pages;
        
        public List<CategoryDL> Categories;
        public List<string> GroupFields;
        public RasterData RasterData;
        public PageData PageData;
        public int RowsPerPage;

        public List<TelvoTor.Revit.Extentions.Serialization.XYZ> LegendComponentsLocations;
        public List<TelvoTor.Revit.Extentions.Serialization.XYZ> DetailItemsLocations;

        public List<int> StartBlockViews;

        public DynamicLegendSection StartBlock;
        public DynamicLegendSection Columns;
        public DynamicLegendSection ColumnsBlock;
        public DynamicLegendSection Rows;
        public DynamicLegendSection RowsBlock;

        public List<KeyValue> PreselectedFamilies;

        public LastUpdateData LastUpdate;

        /// <summary>
        /// Parameterless constructor so the XML serializer can rebuild the object; it leaves every
        /// list and section null.
        /// </summary>
        public DynamicLegend()
        {
        }

        /// <summary>
        /// When init is false nothing is set, not even the document, so every section stays null.
        /// </summary>
        public DynamicLegend(Document document, bool init)
        {
            if (init)
            {
                StartBlock = new DynamicLegendSection();
                StartBlock.UIDs = new List<string>();

                Columns = new DynamicLegendSection();
                Columns.UIDs = new List<string>();

                ColumnsBlock = new DynamicLegendSection();
                ColumnsBlock.UIDs = new List<string>();

                Rows = new DynamicLegendSection();
                Rows.UIDs = new List<string>();

                RowsBlock = new DynamicLegendSection();
                RowsBlock.UIDs = new List<string>();

                _dbDocument = document;
            }
        }

        /// <summary>
        /// Add category filter to categories list.
        /// </summary>
        /// <param name="category">The category to add.</param>
        public void AddCategory(Category category)
        {
            // Create instance of category to add to categories list.
            if (Categories == null) Categories = new List<CategoryDL>();
            // Only the id is used to spot duplicates; the name is stored for display.
            CategoryDL catToAdd = new CategoryDL(category.Id.IntOrLong(), category.Name);
            
            // Check if category already exists in category list of the dynamic legend.
            if (!ContainsCategory(catToAdd)) 
            {
                Categories.Add(catToAdd); // Add the category to the list.
            }
        }

        /// <summary>
        /// Add detail item location. Used for images.
        /// </summary>
        /// <param name="xyz">The point</param>
        public void AddDetailItemsLocation(Autodesk.Revit.DB.XYZ xyz)
        {
            // The list is created lazily because a deserialized legend may not have it.
            if (DetailItemsLocations == null)
                DetailItemsLocations = new List<TelvoTor.Revit.Extentions.Serialization.XYZ>();
            DetailItemsLocations.Add(new TelvoTor.Revit.Extentions.Serialization.XYZ(xyz));
        }

        /// <summary>
        /// Add legend components location to list.
        /// </summary>
        /// <param name="xyz">The legend component location point.</param>
        public void AddLegendComponentsLocation(Autodesk.Revit.DB.XYZ xyz)
        {
            if (LegendComponentsLocations == null)
                LegendComponentsLocations = new List<TelvoTor.Revit.Extentions.Serialization.XYZ>();
            LegendComponentsLocations.Add(new TelvoTor.Revit.Extentions.Serialization.XYZ(xyz));
        }

        /// <summary>
        /// Add selection set UID to section.
        /// </summary>
        public void AddSectionUid(DynamicLegendSection section, string uid)
        {
            // Check if list is null, declare new list for returning value.
            if (section.UIDs == null) section.UIDs = new List<string>();

            // Add if the list does not already contain the value.
            if (section.UIDs.Contains(uid) == false) section.UIDs.Add(uid);
        }

        /// <summary>
        /// Check if the category filter already exists in this dynamic legend's category filter list.
        /// </summary>
        /// <param name="categoryDL">The category filter.</param>
        /// <returns>True if the category filter already exists in this dynamic legend's category filter list.</returns>
        private bool ContainsCategory(CategoryDL categoryDL)
        {
            // Categories may be null on a fresh legend; the exception from the loop is swallowed
            // and the category counts as absent.
            try
            {
                foreach (CategoryDL item in this.Categories)
                {
                    if (item.Id == categoryDL.Id) return true;
                }
            }
            catch (Exception) { }

            // Also reached when Categories is null, so AddCategory then adds to the list it has
            // just created.
            return false;
        }

        /// <summary>
        /// Delete all elements in the delete section from the document.
        /// </summary>
        /// <param name="dbDocument">The document to delete elements from.</param>
        /// <param name="sectionDelete">The section of elements to delete.</param>
        /// <param name="sectionKeep">The section of elements to keep.</param>
        public void DeleteElements(Document dbDocument, DynamicLegendSection sectionDelete,
            DynamicLegendSection sectionKeep)
        {
            // Iterate through all symbol UIDs in the section delete.
            foreach (string uid in sectionDelete.UIDs)
            {
                // Check if the UID is not in the section keep.
                if (sectionKeep.UIDs.Contains(uid) == false)
                {
                    // A failure on one UID is swallowed so the remaining UIDs are still processed.
                    try
                    {
                        Element deleteElement = CollectorUtils.GetElement(dbDocument, uid);
                        // Elements without a category are never deleted here.
                        if (deleteElement != null && deleteElement.Category != null)
                        {
                            // Delete the element.
                            DocumentUtils.DeleteElement(dbDocument, deleteElement);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

        }

        /// <summary>
        /// Get a list of all element annotation symbols tagged with the Dynamic Legend tag.
        /// </summary>
        /// <returns>A list of annotation symbols.</returns>
        public List<AnnotationSymbol> GetAnnotationSymbols(DynamicLegendSection section, string _legendFamilyNameShort)
        {
            // Only annotation symbols whose family type name starts with the given short name and
            // that carry a string parameter named by GlobalConstantsDL.DynamicLegend_ParameterName
            // are returned.
            List<AnnotationSymbol> listAnnotationSymbols = new List<AnnotationSymbol>();
            foreach (string uid in section.UIDs)
            {
                Element element = CollectorUtils.GetElement(_dbDocument, uid);
                if (element is AnnotationSymbol)
                {
                    // Check if it is a legend symbol.
                    Parameter param = ParameterUtilsAc.GetParameter(element, BuiltInParameter.ELEM_FAMILY_PARAM);
                    if (param != null)
                    {
                        Parameter typeNameParameter = ParameterUtilsAc.GetParameter(CollectorUtils.GetElement(_dbDocument, param.AsElementId()), BuiltInParameter.SYMBOL_NAME_PARAM);
                        // PadRight to length + 1 keeps Substring in range when the type name is
                        // shorter than the prefix. For the prefix "DL" and the name "D", the
                        // padded "D  " gives "D " and does not match.
                        if (typeNameParameter != null && typeNameParameter.AsString().PadRight(_legendFamilyNameShort.Length + 1).Substring(0, _legendFamilyNameShort.Length) == _legendFamilyNameShort)
                        {
                            Parameter p = ParameterUtilsAc.GetParameter(element, GlobalConstantsDL.DynamicLegend_ParameterName);
                            if (p != null && p.StorageType == StorageType.String)
                            {
                                listAnnotationSymbols.Add(element as AnnotationSymbol);
                            }
                        }
                    }
                }
            }
            return listAnnotationSymbols;
        }

        /// <summary>
        /// Get a list of all element annotation symbols tagged with the Dynamic Legend tag.
        /// </summary>
        /// <returns>A list of annotation symbols.</returns>
        public List<AnnotationSymbol> GetAnnotationSymbols(List<Element> elementSet, string _legendFamilyNameShort)
        {
            // Same filter as the section overload, applied to elements already loaded.
            List<AnnotationSymbol> listAnnotationSymbols = new List<AnnotationSymbol>();
            foreach (Element element in elementSet)
            {
                if (element is AnnotationSymbol)
                {
                    // Check if it is a legend symbol.
                    Parameter param = ParameterUtilsAc.GetParameter(element, BuiltInParameter.ELEM_FAMILY_PARAM);
                    if (param != null)
                    {
                        Parameter typeNameParameter = ParameterUtilsAc.GetParameter(CollectorUtils.GetElement(_dbDocument, param.AsElementId()), BuiltInParameter.SYMBOL_NAME_PARAM);
                        // The padding prevents an out-of-range Substring on short type names.
                        if (typeNameParameter != null && typeNameParameter.AsString().PadRight(_legendFamilyNameShort.Length + 1).Substring(0, _legendFamilyNameShort.Length) == _legendFamilyNameShort)
                        {
                            Parameter p = ParameterUtilsAc.GetParameter(element, GlobalConstantsDL.DynamicLegend_ParameterName);
                            if (p != null && p.StorageType == StorageType.String)
                            {
                                listAnnotationSymbols.Add(element as AnnotationSymbol);
                            }
                        }
                    }
                }
            }
            return listAnnotationSymbols;
        }

        /// <summary>
        /// Get category filters as hash set of category ids.
        /// </summary>
        public HashSet<long> GetCategoriesHashSet()
        {
            // Throws when Categories is null; callers need at least one category to have been
            // added.
            HashSet<long> hashSet = new HashSet<long>();
            foreach (CategoryDL categoryDL in this.Categories)
            {
                hashSet.Add(categoryDL.Id);
            }
            return hashSet;
        }

        /// <summary>
        /// Get all detail items in the specified section.
        /// </summary>
        /// <param name="section">The section to iterate in.</param>
        public List<Element> GetDetailItems(DynamicLegendSection section, string _legendDetailItemName)
        {
            // A UID that resolves to no element is skipped; any exception makes this return null
            // rather than a partial list.
            try
            {
                List<Element> returnList = new List<Element>();
                // The id is read from the document settings so it matches the document the
                // elements come from.
                long detailItemsCategoryId = _dbDocument.Settings.Categories[BuiltInCategory.OST_DetailComponents].Id.IntOrLong();
                foreach (String uid in section.UIDs)
                {
                    Element element = CollectorUtils.GetElement(_dbDocument, uid);
                    // The category check comes first so elements without a category are skipped
                    // before the id is read.
                    if (element != null && element.Category != null && element.Category.Id.IntOrLong() == detailItemsCategoryId && element is FamilyInstance)
                    {
                        // Check if it is a legend component.
                        Parameter param = ParameterUtilsAc.GetParameter(element, BuiltInParameter.ELEM_FAMILY_PARAM);
                        if (param != null)
                        {
                            Parameter typeNameParameter = ParameterUtilsAc.GetParameter(CollectorUtils.GetElement(_dbDocument, param.AsElementId()), BuiltInParameter.SYMBOL_NAME_PARAM);
                            // CompareByLeft matches the type name against the given detail item
                            // name.
                            if (typeNameParameter != null && typeNameParameter.StorageType == StorageType.String && typeNameParameter.AsString().CompareByLeft(_legendDetailItemName))
                            {
                                returnList.Add(element);
                            }
                        }
                    }
                }
                return returnList;
            }
            catch (Exception ex)
            {
            }

            // Null signals failure; callers must check for it before using Count.
            return null;
        }

        /// <summary>
        /// Get all detail items in the specified elements.
        /// </summary>
        /// <param name="elementSet">The elements to iterate in.</param>
        public List<Element> GetDetailItems(List<Element> elementSet, string _legendDetailItemName)
        {
            // As with the section overload, a failure returns null, not an empty list.
            try
            {
                long detailItemsCategoryId = this._dbDocument.Settings.Categories[BuiltInCategory.OST_DetailComponents].Id.IntOrLong();
                List<Element> list = new List<Element>();
                foreach (Element element in elementSet)
                {
                    if (element.Category != null && element.Category.Id.IntOrLong() == detailItemsCategoryId && element is FamilyInstance)
                    {
                        // Check if it is a legend component.
                        Parameter param = ParameterUtilsAc.GetParameter(element, BuiltInParameter.ELEM_FAMILY_PARAM);
                        if (param != null)
                        {
                            Parameter typeNameParameter = ParameterUtilsAc.GetParameter(CollectorUtils.GetElement(_dbDocument, param.AsElementId()), BuiltInParameter.SYMBOL_NAME_PARAM);
                            if (typeNameParameter != null && typeNameParameter.StorageType == StorageType.String && typeNameParameter.AsString().CompareByLeft(_legendDetailItemName))
                            {
                                list.Add(element);
                            }
                        }
                    }
                }
                return list;
            }
            catch (Exception ex)
            {
            }

            return null;
        }

        /// <summary>
        /// Get a list of elements from a section.
        /// </summary>
        /// <param name="section">The section to iterate in.</param>
        /// <returns>A list of elements.</returns>
        public List<Element> GetElements(Document document, DynamicLegendSection section)
        {
            // UIDs that no longer resolve are skipped silently; a null UIDs list makes the result
            // null.
            try
            {
                List<Element> elements = new List<Element>();
                foreach (string uid in section.UIDs)
                {
                    Element element = CollectorUtils.GetElement(document, uid);
                    if (element != null) elements.Add(element);
                }
                return elements;
            }
            catch (Exception ex)
            {
            }

            return null;
        }

        /// <summary>
        /// Get a list of elements from a section.
        /// </summary>
        /// <param name="section">The section to iterate in.</param>
        /// <returns>A list of elements.</returns>
        public List<Element> GetElementsAsElementSet(Document document, DynamicLegendSection section)
        {
            // Behaves the same as GetElements; both return a List<Element>.
            try
            {
                List<Element> elements = new List<Element>();
                foreach (string uid in section.UIDs)
                {
                    Element element = CollectorUtils.GetElement(document, uid);
                    if (element != null) elements.Add(element);
                }
                return elements;
            }
            catch (Exception ex)
            {
            }

            return null;
        }

        /// <summary>
        /// Get all legend components in the specified section.
        /// </summary>
        /// <param name="section">The section to iterate in.</param>
        public List<Element> GetLegendComponents(DynamicLegendSection section)
        {
            try
            {
                // Stale UIDs are collected first and removed after the loop, because removing
                // items from the list while enumerating it would throw.
                List<string> originalUIDsRemoved = new List<string>();
                List<Element> returnList = new List<Element>();

                // The category id is compared as a fixed number rather than being read from the
                // document settings.
                long legendComponentCategoryId = (long)BuiltInCategory.OST_LegendComponents;
                foreach (String uid in section.UIDs)
                {
                    Element element = CollectorUtils.GetElement(_dbDocument, uid);
                    // A UID whose element is gone is dropped from the section itself, so calling
                    // this prunes the stored data.
                    if (element == null) originalUIDsRemoved.Add(uid);
                    else
                    {
                        if (ParameterUtilsAc.GetParameter(element, BuiltInParameter.LEGEND_COMPONENT) != null)
                        {
                            // An element that has the LEGEND_COMPONENT parameter but no category
                            // throws here, and the whole call returns null.
                            if (element.Category.Id.IntOrLong() == legendComponentCategoryId)
                            {
                                returnList.Add(element);
                            }
                        }
                    }
                }
                
                foreach (string uidRem in originalUIDsRemoved)
                {
                    section.UIDs.Remove(uidRem);
                }

                return returnList;
            }
            catch (Exception ex)
            {
            }

            return null;
        }

        /// <summary>
        /// Get all legend components in the specified elements.
        /// </summary>
        /// <param name="elementSet">The elements to iterate in.</param>
        public List<Element> GetLegendComponents(List<Element> elementSet)
        {
            try
            {
                List<Element> returnList = new List<Element>();

                // The same fixed category id as the section overload.
                long legendComponentCategoryId = (long)BuiltInCategory.OST_LegendComponents;
                foreach (Element element in elementSet)
                {
                    if (ParameterUtilsAc.GetParameter(element, BuiltInParameter.LEGEND_COMPONENT) != null)
                    {
                        if (element.Category.Id.IntOrLong() == legendComponentCategoryId)
                        {
                            returnList.Add(element);
                        }
                    }
                }

                return returnList;
            }
            catch (Exception ex)
            {
            }

            return null;
        }

        /// <summary>
        /// Get the component in the legend component.
        /// </summary>
        public List<Element> GetLegendComponentsComponents(DynamicLegendSection section)
        {
            // Created before the try block, so a failure gives a partial or empty list instead of
            // null.
            List<Element> returnList = new List<Element>();
            try
            {
                // This call also prunes stale UIDs from the section.
                List<Element> legendComponents = GetLegendComponents(section);
                foreach (Element element in legendComponents)
                {
                    Element e = ParameterUtilsAc.GetParameterValueAsElement(element, BuiltInParameter.LEGEND_COMPONENT);
                    if (e != null) returnList.Add(e);
                }
            }
            catch (Exception ex)
            {
            }

            return returnList;
        }

        /// <summary>
        /// Get raster (image) components.
        /// </summary>
        public List<Element> GetRasterImages(DynamicLegendSection section)
        {
            try
            {
                List<string> originalUIDsRemoved = new List<string>();
                List<Element> returnList = new List<Element>();

                // The raster image category is compared as a fixed number.
                long rasterImageCategoryId = (long)BuiltInCategory.OST_RasterImages;
                foreach (String uid in section.UIDs)
                {
                    // A failure on one UID is swallowed so the remaining images are still
                    // collected.
                    try
                    {
                        Element element = CollectorUtils.GetElement(_dbDocument, uid);
                        if (element != null)
                        {
                            if (element.Category != null && element.Category.Id.IntOrLong() == rasterImageCategoryId)
                            {
                                returnList.Add(element);
                            }
                        }
                        else originalUIDsRemoved.Add(uid);
                    }
                    catch { }
                }

                // Removal runs after enumeration so the UIDs list is not changed during the loop.
                foreach (string uidRem in originalUIDsRemoved)
                {
                    section.UIDs.Remove(uidRem);
                }

                return returnList;
            }
            catch (Exception ex)
            {
            }

            return null;
        }

        /// <summary>
        /// Get a selected parameter by name.
        /// </summary>
        /// <param name="name">The name of the parameter.</param>
        /// <returns>A selected parameter with the specified name.</returns>
        public ParameterInfo GetSelectedParameter(string name)
        {
            // A null SelectedParameters list gives null, the same as "not found".
            try
            {
                foreach (ParameterInfo item in this.SelectedParameters)
                {
                    if (item.Name == name) return item;
                }
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Get name and value for swing direction - for doors and windows.
        /// </summary>
        /// <param name="parameterName">output of parameter name.</param>
        /// <param name="parameterValue">output of parameter value.</param>
        public void GetSwingDirectionParameterValue(List<DataGridViewColumn> columns, string legendDetailItemName,  ref string parameterName, ref string parameterValue)
        {
            try
            {
                // Both outputs are reset first so a caller never sees stale values when no single
                // match is found.
                parameterName = null;
                parameterValue = null;
                // GetDetailItems can return null; the resulting exception is swallowed and both
                // outputs stay null.
                List<Element> elements = GetDetailItems(this.StartBlock, legendDetailItemName);
                // A value is produced only when the start block has exactly one legend detail
                // item.
                if (elements.Count == 1)
                {
                    // Get string parameters
                    List<Parameter> parameters = new List<Parameter>();
                    foreach (Element element in elements)
                    {
                        foreach (Parameter p in ParameterUtilsAc.ParametersSet(element))
                        {
                            // Only text-group string parameters that also appear as a grid column
                            // are candidates.
                            if (ParameterUtilsAc.GetParameterGroupForgeId(p.Definition) == GroupTypeId.Text)
                            {
                                if (p.StorageType == StorageType.String)
                                {
                                    foreach (DataGridViewColumn column in columns)
                                    {
                                        if (column.Name == p.Definition.Name)
                                        {
                                            parameters.Add(p);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // More than one candidate is ambiguous, so both outputs stay null.
                    if (parameters.Count == 1)
                    {
                        parameterName = parameters[0].Definition.Name;
                        parameterValue = parameters[0].AsString();
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Initialize the dynamic legend object.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="initNewIfNull">Set to true to initialize a new instance.</param>
        public static DynamicLegend Init(View view, bool initNewIfNull = false)
        {
            DynamicLegend dl = null;
            // The legend is stored as XML in a view parameter.
            Parameter p = ParameterUtilsAc.GetParameter(view, GlobalConstantsDL.DynamicLegend_ViewParameterName);
            // A view without the parameter always gets a new legend, whatever initNewIfNull says.
            if (p == null)
            {
                dl = new DynamicLegend(view.Document, true);
            }
            else
            {
                try
                {
                    string xml = p.AsString();
                    if (string.IsNullOrWhiteSpace(xml) == false)
                    {
                        // Deserialization does not restore the private document, so it is set
                        // right after.
                        dl = SerializationUtils.DeserializeXml(xml, typeof(DynamicLegend), true) as DynamicLegend;
                        if (dl != null)
                        {
                            dl.SetDbdocument(view.Document);
                        }
                    }
                }
                catch { }

                // Empty or unreadable XML lands here: a new legend if initNewIfNull is true,
                // otherwise null.
                if (dl == null)
                {
                    if (initNewIfNull) dl = new DynamicLegend(view.Document, true);
                    else return null;
                }
            }

            return dl;
        }

        /// <summary>
        /// Is this a duplicate view.
        /// </summary>
        public bool IsDuplicateView(View view)
        {
            // Copying a view also copies the start block elements, so a start block element that
            // does not appear exactly once in this view marks a duplicate.
            List<Element> elementSet = CollectorUtils.GetViewElements(view);
            List<Element> elements = GetElements(view.Document, this.StartBlock);
            foreach (Element el in elements)
            {
                if (elementSet.Where(ve => ve.UniqueId == el.UniqueId).Count() != 1) // If it does not appear exactly once.
                {
                    return true;
                }
            }
            return false;
        }

        // Last update log data.
        public void RefreshLastUpdate(string code, string message)
        {
            // Replaced on each call, so only the latest code and message are kept.
            this.LastUpdate = new LastUpdateData(code, message);
        }

        /// <summary>
        /// Serialize this object with the view.
        /// </summary>
        public void Serialize(View view)
        {
            Parameter paramDynamicLegend = ParameterUtilsAc.GetParameter(view, GlobalConstantsDL.DynamicLegend_ViewParameterName);
            // When the view has no storage parameter, a shared text parameter bound to the views
            // category is created, then read again.
            if (paramDynamicLegend == null)
            {
                string Name = GlobalConstantsDL.DynamicLegend_ViewParameterName;
                Dictionary<string, TelvoTor.Revit.Extentions.Utilities.SharedParameters.Definition> dictionary = new Dictionary<string, TelvoTor.Revit.Extentions.Utilities.SharedParameters.Definition>();

                // Get a category.
                Category category = view.Document.Settings.Categories[BuiltInCategory.OST_Views];

                // Create a category set, and put it in it.
                CategorySet categorySet = new CategorySet();
                categorySet.Insert(category);

                
                // The value may not vary across groups.
                bool VariesAcrossGroups = false;
                dictionary.Add(Name, new TelvoTor.Revit.Extentions.Utilities.SharedParameters.Definition(Name, SpecTypeId.String.Text, categorySet, VariesAcrossGroups));

                
                // Add new shared parameter.
                SharedParameters.CreateSharedParameters(view.Document, "DynamicLegendParametersTmp.txt", "DynamicLegendParameters", dictionary, true);

                // If creating the parameter failed this stays null and nothing is saved.
                paramDynamicLegend = ParameterUtilsAc.GetParameter(view, GlobalConstantsDL.DynamicLegend_ViewParameterName);
            }
            
            if (paramDynamicLegend != null)
            {
                // The whole object, including every section UID list, is written into the one
                // string parameter.
                string xmlSchema = TelvoTor.Revit.Extentions.Utilities.Serializer.SerializeXml(this);
                paramDynamicLegend.Set(xmlSchema);

                
            }
        }

        public void SetDbdocument(Document document)
        {
            _dbDocument = document;
        }

        public void SetNull(View view)
        {
            // Writing an empty string makes a later Init treat this view as having no stored
            // legend.
            ParameterUtilsAc.SetParameterValue(view, GlobalConstantsDL.DynamicLegend_ViewParameterName, "");
        }

        public void SetRowsPerPage(string text)
        {
            try
            {
                // Text that is not a valid number or is out of the Int32 range becomes 0.
                RowsPerPage = Convert.ToInt32(text);
            }
            catch (Exception)
            {
                RowsPerPage = 0;
            }
        }

        /// <summary>
        /// Does the selected parameters collection contain a specific parameter.
        /// </summary>
        internal bool ContainsParameterByColumnName(string name)
        {
            bool returnValue = false;
            try
            {
                // Matches either the stored name or, for a built-in parameter, its display label.
                if (this.SelectedParameters != null && this.SelectedParameters.Count > 0)
                {
                    foreach (ParameterInfo info in this.SelectedParameters)
                    {
                        if (info != null)
                        {
                            if (info.Name == name)
                            {
                                returnValue = true;
                                break;
                            }
                            else
                            {
                                try
                                {
                                    // LabelUtils may throw for some built-in values; the exception
                                    // is swallowed and the next entry is checked.
                                    if (info.BuiltinParam != BuiltInParameter.INVALID && LabelUtils.GetLabelFor(info.BuiltinParam) == name)
                                    {
                                        returnValue = true;
                                        break;
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                }
            }
            catch (Exception) { }

            return returnValue;
        }
    }
}
