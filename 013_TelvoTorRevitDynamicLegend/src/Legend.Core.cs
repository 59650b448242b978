/*
 * Refreshes the dynamic legends stored on Revit legend views, and provides helpers that resolve a
 * legend's stored unique IDs back into elements. Update finds every legend view that carries a
 * qualifying stored DynamicLegend and lists those views in a selection grid. It then rebuilds each
 * chosen legend inside its own SubTransaction, all under one outer Transaction, and writes a
 * success or failure stamp back onto the view. Update and the per-row calls it makes share state
 * through instance fields: DbDocument, UiDocument, DynamicLegend, _view, _transaction and the
 * _proceed* flags. For that reason every row resets those fields before it calls GetData and
 * Proceed. GetDetailItems and SetLegendBlockSelectedElements rebuild element sets from the UIDs
 * held in the current DynamicLegend. GetCategories, GetAllLegendCategories and GetCategoryElement
 * deal with the categories a legend can cover.
 */
using TelvoTor.ElementExtentions;
using TelvoTor.ElementUtils;
using TelvoTor.Geometry;
using TelvoTor.Licensing;
using TelvoTor.ProgressBar;
using TelvoTor.Revit.DynamicLegend.Serialization;
using TelvoTor.Revit.Extentions.Common.Forms;
using TelvoTor.Revit.UnitUtilities;
using TelvoTor.Utilities;
using TelvoTor.Utilities.Extensions;
using Ac.Mui;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using View = Autodesk.Revit.DB.View;

namespace TelvoTor.Revit.DynamicLegend
{
    public partial class Legend
    {
        /// <summary>
        /// Legend currently being rebuilt; Update sets it to null before and after each row, and if
        /// it is still null when the success branch stamps it, the exception lands in the per-row
        /// catch and that row's sub-transaction is rolled back.
        /// </summary>
        public Serialization.DynamicLegend DynamicLegend;
        /// <summary>
        /// Document and UI document of the active view, read again at the start of every pass of
        /// Update so a repeated pass works on the current active document.
        /// </summary>
        public Document DbDocument;
        public UIDocument UiDocument;
        UIApplication _uiApp;
        /// <summary>
        /// Outer transaction that spans all selected legends; it can be committed and replaced
        /// partway through the row loop when the active view has to change, so always read it from
        /// this field rather than caching it.
        /// </summary>
        Transaction _transaction;
        /// <summary>
        /// Legend view of the row being processed; the crash branch re-reads the stored legend from
        /// it, and the success branch serializes onto it.
        /// </summary>
        View _view;
        CreateLegendForm _form;

        DataTable _allElementsDataTable;

        List<Document> _allDocuments;
        /// <summary>
        /// Compared with CompareByLeft against annotation symbol family names in
        /// SetLegendBlockSelectedElements.
        /// </summary>
        string _legendFamilyNameShort  ;
        /// <summary>
        /// Compared with CompareByLeft against detail item type names in GetDetailItems.
        /// </summary>
        string _legendDetailItemName  ;

        /// <summary>
        /// Start-block elements, rebuilt from scratch on every SetLegendBlockSelectedElements call;
        /// being a HashSet, the same element selected twice is kept once.
        /// </summary>
        HashSet<Element> _legendBlockSelectedElements;
        List<Element> _arrayedElements;

        int _legendBlockSelectedElementsTagsCount;
        LegendPagesData _legendPagesData;
        LegendPagesDataExtractionType _legendPagesDataExtractionType;
        /// <summary>
        /// Set to true by Update before GetData for each row.
        /// </summary>
        bool _autoUpdate = false;

        /// <summary>
        /// Per-row outcome flags, reset before Proceed; Update picks one branch from them: crashed
        /// rolls back and stamps "F", empty elements commits without a stamp, otherwise it stamps
        /// "S".
        /// </summary>
        bool _proceedCrashed = false;
        bool _proceedEmptyElements;
        string _proceedCrashedMessage;

        /// <summary>
        /// Runs the whole scan, select and rebuild cycle, and repeats it while any row in the last
        /// pass crashed. Cancelling the dialog leaves formClosingBreaker true and ends the loop.
        /// </summary>
        public void Update(UIApplication uiApp, string legendFamilyNameShort, string legendDetailItemName)
        {
            bool formClosingBreaker;
            do
            {
                // Reset on every pass; only the crash branch sets it to false, which makes the
                // do-while show the selection dialog again after all rows of this pass are done.
                formClosingBreaker = true;
                GC.Collect();
                Progress.Show(Localization.GetString("commandLegendUpdate"), true);
                Progress.SetStatus(Localization.GetString("messageReadingProject"));
                _uiApp = uiApp;
                DbDocument = _uiApp.ActiveUIDocument.Document;
                UiDocument = _uiApp.ActiveUIDocument;

                _legendFamilyNameShort = legendFamilyNameShort;
                _legendDetailItemName = legendDetailItemName;

                // BEGIN: Save all data to data table
                List<LegendViewData> legendViewsData = new List<LegendViewData>();

                // All views in the document; the query below keeps only legend views.
                FilteredElementCollector collector = new FilteredElementCollector(DbDocument);
                collector.OfCategory(BuiltInCategory.OST_Views);

                foreach (var item in from View v in collector
                                     where v.ViewType == ViewType.Legend
                                     select new
                                     {
                                         view = v
                                     })
                {
                    // Only views whose stored legend has no PageData, has a selected rows UID and
                    // has at least one RowsBlock UID become candidates; views with no stored
                    // legend give null and are skipped.
                    Serialization.DynamicLegend dynamicLegend = Serialization.DynamicLegend.Init(item.view);
                    if (dynamicLegend != null && dynamicLegend.PageData == null && dynamicLegend.Rows != null && dynamicLegend.Rows.SelectedUID != null && dynamicLegend.RowsBlock != null && 
                        dynamicLegend.RowsBlock.UIDs != null && dynamicLegend.RowsBlock.UIDs.Count > 0)
                    {
                        legendViewsData.Add(new LegendViewData(dynamicLegend, item.view));
                    }
                }

                // With no candidates the method returns outright, even on a repeated pass after a
                // crash, so the dialog is not reopened.
                if (legendViewsData.Count == 0)
                {
                    Progress.Hide();
                    UtilitiesDynamicLegend.ShowMessage("message019");
                    return;
                }

                GC.Collect();
                // Column order here is relied on by the three parallel arrays passed to
                // FormShowData (flags, widths, headers), so adding or reordering a column means
                // changing all three arrays too.
                DataTable dt = new DataTable();
                dt.Columns.Add("DynamicLegend", typeof(Serialization.DynamicLegend));
                dt.Columns.Add("View", typeof(View));
                dt.Columns.Add("Select", typeof(bool));
                dt.Columns.Add("ViewName");
                dt.Columns.Add("Pages", typeof(int));
                dt.Columns.Add("LastAutoUpdate");

                foreach (LegendViewData lvd in legendViewsData)
                {
                    DataRow dr = dt.NewRow();
                    dr["DynamicLegend"] = lvd.DynamicLegend;
                    dr["View"] = lvd.View;
                    dr["ViewName"] = lvd.View.Name;
                    // Shows the stored page count plus one; a legend with 2 entries in Pages is
                    // listed with 3.
                    dr["Pages"] = lvd.DynamicLegend.Pages.Count + 1;
                    dt.Rows.Add(dr);
                }

                GC.Collect();

                // END: Save all data to data table

                string captionSelectViews = Localization.GetString("globalCaptionSelectViews");
                string columnHeaderTitle = Localization.GetString("columnHeaderLegendName");
                string columnHeaderSelect = Localization.GetString("columnHeaderSelect");
                string columnHeaderLegendsLast = Localization.GetString("columnHeaderLegendsLast");
                Localization.GetString("columnHeaderLegendsFound");
                string columnHeaderLastAutoUpdate = Localization.GetString("columnHeaderLastAutoUpdate");

                // The "DynamicLegend" and "View" columns keep their raw names as headers, and the
                // row loop later reads those cells by exactly these names.
                FormShowData formShowData = new FormShowData(dt.DefaultView, captionSelectViews, DataGridViewSelectionMode.RowHeaderSelect,
                    new bool[] { false, false, true, true, true, true }, new int[] { 10, 10, 50, 200, 75, 200 },
                    new string[] { "DynamicLegend", "View", columnHeaderSelect, columnHeaderTitle, columnHeaderLegendsLast, columnHeaderLastAutoUpdate });

                formShowData.ShowDataAfterShown += UpdateLegend_FormShowData;
                formShowData.ShowDataCellDoubleClick += ShowData_CellDoubleClick;

                Progress.Hide();
                Progress.Hide();

                // Modal; only an OK result leads to any model change.
                formShowData.ShowDialog();

                if (formShowData.DialogResult == DialogResult.OK)
                {
                    try
                    {
                        // Rows chosen in the grid; an empty choice skips all transaction work and
                        // goes straight to hiding progress.
                        List<DataGridViewRow> legendDataGridViewRows = GetSelectedRows(formShowData.dataGrid);
                        if (legendDataGridViewRows.Count > 0)
                        {
                            Progress.Show(false);
                            Progress.SetStatus(Localization.GetString("messageUpdatingLegend"));
                            // One progress step per selected row, advanced only when a row reaches
                            // the end of its normal path.
                            Progress.ProgressInit(legendDataGridViewRows.Count);

                            // One outer transaction holds every row, and each row gets its own
                            // SubTransaction, so a failing row rolls back alone without undoing
                            // earlier rows.
                            _transaction = new Transaction(uiApp.ActiveUIDocument.Document);
                            _transaction.Start(Localization.GetString("commandLegendUpdate"));

                            foreach (DataGridViewRow drv in legendDataGridViewRows)
                            {
                                SubTransaction subTransaction = null;
                                try
                                {
                                    // The cell holds the View object itself, taken from the hidden
                                    // "View" column; a row whose value is not a View is passed
                                    // over without touching progress.
                                    _view = drv.Cells["View"].Value as View;
                                    if (_view != null)
                                    {
                                        // Configures family data extraction from the legend that
                                        // was deserialized when the grid was built, not from a
                                        // fresh read of the view.
                                        SetPreselectedFamiliesDataExtraction(drv.Cells["DynamicLegend"].Value as Serialization.DynamicLegend);
                                        Progress.SetComment(_view.Name);

                                        _form = null;
                                        DynamicLegend = null;

                                        // Per-row element collections are recreated so nothing
                                        // carries over from the previous legend.
                                        _allElements = new List<ElementInfoCS>();
                                        _selectedElements = new HashSet<ElementInfoCS>();

                                        GC.Collect();

                                        _proceedCrashed = false;
                                        _proceedEmptyElements = false;
                                        _proceedCrashedMessage = null;
                                        // GetData below reads the flag before Proceed sets it.
                                        _autoUpdate = true;
                                        // Per-row sub-transaction inside the outer transaction;
                                        // every path below has to commit it or roll it back before
                                        // the next row starts.
                                        subTransaction = new SubTransaction(DbDocument);
                                        subTransaction.Start();

                                        // When GetData fails, the row's changes are rolled back
                                        // and the loop moves on without calling ProgressNext, so
                                        // the progress count falls short by one for that row.
                                        if (!GetData())
                                        {
                                            subTransaction.RollBack();
                                            continue;
                                        }
                                        
                                        if (DynamicLegend != null && DynamicLegend.Pages != null)
                                        {
                                            foreach (Page page in DynamicLegend.Pages)
                                            {
                                                try
                                                {
                                                    // If the active view is one of this legend's page
                                                    // views, the view must be switched before
                                                    // rebuilding. Revit refuses to change the active
                                                    // view while a transaction is open, so the outer
                                                    // transaction is committed first (this legend's
                                                    // sub-transaction before it) and both are started
                                                    // again afterwards.
                                                    if (CollectorUtils.GetElement(DbDocument, page.ViewUid) is  View legendPageView && legendPageView.GetViewName() == DbDocument.ActiveView.GetViewName())
                                                    {
                                                        // The sub-transaction is committed before the outer
                                                        // transaction, as Revit requires nested scopes to
                                                        // close first; if the outer one is not running,
                                                        // neither is touched.
                                                        if (_transaction != null && _transaction.GetStatus() == TransactionStatus.Started)
                                                        {
                                                            subTransaction.Commit();
                                                            _transaction.Commit();
                                                        }

                                                        try
                                                        {
                                                            // A failure to switch the active view is ignored,
                                                            // and the transactions are still reopened so the
                                                            // rebuild can go on.
                                                            uiApp.ActiveUIDocument.ActiveView = _view;
                                                        }
                                                        catch { }
                                                        
                                                        // Replaces the field, so the final commit after the
                                                        // loop and the outer catch both act on this new
                                                        // transaction.
                                                        _transaction = new Transaction(uiApp.ActiveUIDocument.Document); 
                                                        _transaction.Start(Localization.GetString("commandLegendUpdate"));
                                                        subTransaction = new SubTransaction(DbDocument);
                                                        subTransaction.Start();

                                                        // Important code to solve the table update bug
                                                        DocumentRefreshUtils.RegenerateWithRefreshActiveView(uiApp.ActiveUIDocument.Document);

                                                        // Only one view can be active, so the first matching
                                                        // page ends the search.
                                                        break;
                                                    }
                                                }
                                                catch { }
                                            }
                                        }

                                        // Runs the actual rebuild for the current row; its outcome
                                        // is reported only through the _proceedCrashed and
                                        // _proceedEmptyElements flags.
                                        Proceed(null, null, null, DataExtractionType.Undefined, true, false);
                                        
                                        if (_proceedCrashed)
                                        {
                                            // Marks this pass for a repeat so the user sees the
                                            // dialog again once all rows are done.
                                            formClosingBreaker = false;

                                            // Discards the partial rebuild first, then opens a
                                            // fresh sub-transaction used only to record the
                                            // failure.
                                            subTransaction.RollBack();
                                            DbDocument.Regenerate();
                                            SubTransaction secondSubTransaction = new SubTransaction(DbDocument);
                                            secondSubTransaction.Start();

                                            try
                                            {
                                                // Read again from _view after the rollback, so the
                                                // failure stamp goes onto the stored legend state
                                                // and not onto the in-memory DynamicLegend from the
                                                // failed attempt.
                                                Serialization.DynamicLegend dlRecover = Serialization.DynamicLegend.Init(_view);

                                                if (dlRecover != null)
                                                {
                                                    // "F" plus the crash message is written as the last
                                                    // update result of the view.
                                                    dlRecover.RefreshLastUpdate("F", _proceedCrashedMessage);
                                                    dlRecover.Serialize(_view);
                                                }

                                                secondSubTransaction.Commit();
                                                DbDocument.Regenerate();
                                            }
                                            catch 
                                            {
                                                // If recording the failure itself throws, its
                                                // sub-transaction is rolled back so the outer
                                                // transaction stays usable for the next row.
                                                if (secondSubTransaction != null && secondSubTransaction.GetStatus() == TransactionStatus.Started)
                                                {
                                                    secondSubTransaction.RollBack();
                                                }
                                            }
                                        }
                                        else if(_proceedEmptyElements)
                                        {
                                            // No elements to show: the row's changes are kept, but
                                            // no last-update stamp is written.
                                            subTransaction.Commit();
                                            DbDocument.Regenerate();
                                        }
                                        else
                                        {
                                            // Success stamp "S" with the localized success
                                            // caption, serialized onto the view inside the same
                                            // sub-transaction as the rebuild.
                                            DynamicLegend.RefreshLastUpdate("S", Localization.GetString("globalCaptionSuccess"));
                                            DynamicLegend.Serialize(_view);
                                            subTransaction.Commit();
                                            DbDocument.Regenerate();
                                        }

                                        Progress.ProgressNext();

                                        _form = null;
                                        DynamicLegend = null;
                                        GC.Collect();

                                        // Guard for a sub-transaction still running after the
                                        // branches above; in the usual paths it has already been
                                        // committed or rolled back.
                                        if (subTransaction != null && subTransaction.GetStatus() == TransactionStatus.Started)
                                        {
                                            subTransaction.Commit();
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                    // Any exception in a row rolls back only that row's
                                    // sub-transaction; the loop continues with the next row and
                                    // ProgressNext is skipped.
                                    if (subTransaction != null && subTransaction.GetStatus() == TransactionStatus.Started)
                                    {
                                        subTransaction.RollBack();
                                    }
                                }
                            }

                            // One regeneration after all rows, before the single commit of the
                            // outer transaction.
                            DbDocument.Regenerate();

                            if (_transaction != null && _transaction.GetStatus() == TransactionStatus.Started)
                            {
                                _transaction.Commit();
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // An exception outside the per-row handling rolls back everything not yet
                        // committed; work committed earlier through the view-switch path stays in
                        // the model.
                        if (_transaction != null && _transaction.GetStatus() == TransactionStatus.Started)
                        {
                            _transaction.RollBack();
                        }
                    }
                }
                
                Progress.Hide();
            }
            while (!formClosingBreaker);
        }

        /// <summary>
        /// Commits the passed sub-transaction, so the caller must not commit or roll it back again
        /// afterwards, then regenerates and redraws the active view.
        /// </summary>
        public void RegenerateView(SubTransaction subTransaction)
        {
            subTransaction.Commit();
            DbDocument.Regenerate();
            UiDocument.RefreshActiveView();
        }

        /// <summary>
        /// Resolves the section's UIDs to detail component family instances whose type name matches
        /// _legendDetailItemName via CompareByLeft. The result keeps the UID order, and a UID
        /// listed twice gives the same element twice. No match gives an empty list, while any
        /// exception gives null, so callers must tell the two apart.
        /// </summary>
        public List<Element> GetDetailItems(DynamicLegendSection section)
        {
            try
            {
                List<Element> elements = new List<Element>();
                // Category ids are compared as integers from IntOrLong; the other side of the
                // comparison uses the same conversion.
                long detailItemCategoryId = DbDocument.Settings.Categories.get_Item(BuiltInCategory.OST_DetailComponents).Id.IntOrLong();
                foreach (string uid in section.UIDs)
                {
                    Element element = CollectorUtils.GetElement(DbDocument, uid);
                    if (element != null && element.Category != null && element.Category.Id.IntOrLong() == detailItemCategoryId && element is FamilyInstance)
                    {
                        Autodesk.Revit.DB.Parameter typeParameter = element.GetParameter(BuiltInParameter.ELEM_TYPE_PARAM);
                        if (typeParameter != null)
                        {
                            // The element type is looked up from the instance's type parameter; if
                            // that lookup or its parameter read throws, the catch below makes the
                            // whole method return null.
                            Autodesk.Revit.DB.Parameter typeNameParameter = CollectorUtils.GetElement(DbDocument, typeParameter.AsElementId()).GetParameter(BuiltInParameter.SYMBOL_NAME_PARAM);
                            if (typeNameParameter != null && typeNameParameter.StorageType == StorageType.String && typeNameParameter.AsString().CompareByLeft(_legendDetailItemName))
                            {
                                elements.Add(element);
                            }
                        }
                    }
                }

                return elements;
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Fills _legendBlockSelectedElements in one of two modes. When the legend already has
        /// column UIDs, the set comes from the stored StartBlock UIDs. Otherwise it comes from the
        /// current selection, and StartBlock is replaced with those elements' UIDs. Returns false
        /// after showing a message when the selection is unusable, and also returns false on any
        /// exception.
        /// </summary>
        public bool SetLegendBlockSelectedElements()
        {
            try
            {
                _legendBlockSelectedElements = new HashSet<Element>();

                if (DynamicLegend.Columns.UIDs.Count > 0)
                {
                    // Stored mode: each StartBlock UID is resolved and added with no check on the
                    // result.
                    foreach (string uid in DynamicLegend.StartBlock.UIDs)
                    {
                        Element element = CollectorUtils.GetElement(DbDocument, uid);
                        _legendBlockSelectedElements.Add(element);
                    }
                }
                else
                {
                    List<Element> elements = SelectionUtils.GetSelectionElements(UiDocument);

                    // Selection mode replaces any existing StartBlock, so earlier start-block UIDs
                    // are lost.
                    DynamicLegend.StartBlock = new DynamicLegendSection(true);
                    foreach (Element element in elements)
                    {
                        _legendBlockSelectedElements.Add(element);
                        DynamicLegend.StartBlock.AddUid(element.UniqueId);
                    }

                    // An empty selection is rejected with message008 before the family check below
                    // runs.
                    if (_legendBlockSelectedElements.Count == 0)
                    {
                        UtilitiesDynamicLegend.ShowMessage("message008");
                        return false;
                    }
                    else if(_legendBlockSelectedElements.Select(item => new { item, ann = item as AnnotationSymbol }).Select(a => new { a, familyName = a.ann == null ? "" : a.ann.Symbol.Family.Name })
                                                 .Select(a => new { a, found = a.familyName.CompareByLeft(_legendFamilyNameShort) })
                                                 .Where(a=> a.found).Select(a=> new { a.a.familyName, ann = a.a.a.ann}).Count() == 0)
                    {
                        UtilitiesDynamicLegend.ShowMessage("message018", _legendFamilyNameShort);
                        return false;
                    }
                }

                return true;
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Builds an Id/Name table of the categories whose ids are stored in the legend. It returns
        /// null when the legend has no category list and an empty table when the list is empty.
        /// Duplicate stored ids collapse in the HashSet, so each category appears once.
        /// </summary>
        public DataTable GetCategories()
        {
            if (DynamicLegend.Categories == null)
            {
                return null;
            }
            GetAllLegendCategories(DbDocument);

            HashSet<long> allCategoryIds = new HashSet<long>();
            if (DynamicLegend != null && DynamicLegend.Categories != null && DynamicLegend.Categories.Count > 0)
            {
                foreach (CategoryDL categoryDL in DynamicLegend.Categories)
                {
                    allCategoryIds.Add(categoryDL.Id);
                }
            }

            // Resolves the stored ids to Category objects; only the dictionary's values are used,
            // so the row order follows that dictionary.
            Dictionary<string, Category> allCategoryDictionary = CollectorUtils.GetAllCategories(allCategoryIds, DbDocument, onlyAnnotationsAllowsExport: false);
            DataTable dt = new DataTable("Categories");
            dt.Columns.Add("Id", typeof(int));
            dt.Columns.Add("Name");

            foreach (Category value in allCategoryDictionary.Values)
            {
                dt.Rows.Add(value.Id.IntOrLong(), value.Name);
            }

            return dt;
        }

        /// <summary>
        /// Returns the ids of a fixed set of built-in model categories that the given document
        /// actually has. Categories that get_Item cannot find are skipped. A document with no
        /// categories gives an empty set. To support another category, add one more get_Item block;
        /// the HashSet makes order and repeats harmless.
        /// </summary>
        public static HashSet<long> GetAllLegendCategories(Document DbDocument)
        {
            HashSet<long> categories = new HashSet<long>();

            Categories allCategories = DbDocument.Settings.Categories;
            if (allCategories != null && allCategories.Size > 0)
            {
                Category category = null;

                category = allCategories.get_Item(BuiltInCategory.OST_DuctTerminal);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_CableTrayFitting);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_Casework);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_Columns);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_CommunicationDevices);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_ConduitFitting);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_DataDevices);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_Doors);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_DuctAccessory);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_DuctFitting);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_ElectricalEquipment);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_ElectricalFixtures);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_Entourage);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_FireAlarmDevices);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_Furniture);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_FurnitureSystems);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_GenericModel);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_LightingDevices);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_LightingFixtures);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_Mass);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_MechanicalEquipment);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_NurseCallDevices);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_Parking);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_PipeAccessory);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_PipeFitting);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_Planting);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_PlumbingFixtures);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_SecurityDevices);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_Site);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_SpecialityEquipment);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_Sprinklers);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_StructuralColumns);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_StructConnections);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_StructuralFoundation);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_StructuralFraming);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_StructuralStiffener);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_TelephoneDevices);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_Windows);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_Ceilings);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_Floors);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_Roofs);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }

                category = allCategories.get_Item(BuiltInCategory.OST_Walls);
                if (category != null)
                {
                    categories.Add(category.Id.IntOrLong());
                }
            }

            return categories;
        }

        /// <summary>
        /// Returns the first element of the given category that passes IsTypeSupported, looking
        /// first through the documents from DocumentUtils.GetAllDocuments and then through each
        /// document's collector order. The result therefore depends on document order. Returns null
        /// when no document has a supported element of that category.
        /// </summary>
        public Element GetCategoryElement(int CategoryId)
        {
            // The int id is turned into a BuiltInCategory for the filter, and the same filter is
            // reused for every document.
            ElementCategoryFilter categoryFilter = new ElementCategoryFilter(CollectorUtils.GetBuiltInCategory(CategoryId));
            foreach (Document allDocument in DocumentUtils.GetAllDocuments(DbDocument))
            {
                foreach (Element item in new FilteredElementCollector(allDocument).WherePasses(categoryFilter))
                {
                    if(IsTypeSupported(item))
                    {
                        return item;
                    }
                }
            }

            return null;
        }
    }
}
