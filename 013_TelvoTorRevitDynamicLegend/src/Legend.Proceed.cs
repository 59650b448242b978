/*
 * Builds or edits a dynamic legend on a Revit legend view through a dialog, and lays out its
 * columns and rows. Proceed either records the active application, document and view and opens a
 * transaction (interactive run), or reuses the state from an earlier run (auto-update). GetData
 * then validates the view through CheckConditions, settles the categories and gathers elements.
 * The dialog is then shown in a loop: each exit code runs a pick or array step in the model and
 * shows the dialog again, until some other code ends the loop. An OK result serializes the legend
 * settings to the view and commits; any other result rolls back. When rows spread over several
 * pages, EmptyViews creates emptied copies of the view. DeleteRows removes that row and page
 * output again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using Ac.Mui;
using Ac.Gui.Forms;

using TelvoTor.Global;
using TelvoTor.ProgressBar;
using TelvoTor.Utilities.Extensions;
using TelvoTor.Revit.Extentions.Common.Controls;
using TelvoTor.Revit.Extentions.Utilities;
using TelvoTor.Revit.UnitUtilities;
using TelvoTor.ElementExtentions;
using TelvoTor.ElementUtils;
using TelvoTor.ElementExtentions.StorageClasses;

using View = Autodesk.Revit.DB.View;

namespace TelvoTor.Revit.DynamicLegend
{
    public partial class Legend
    {
        /// <summary>
        /// Proceed overwrites this only on interactive runs. When it is Full at an OK result, the
        /// stored PreselectedFamilies are cleared.
        /// </summary>
        public DataExtractionType DataExtraction = DataExtractionType.Full;

        private Dictionary<Type, List<Element>> _elementTypesDictionary = new Dictionary<Type, List<Element>>();
        /// <summary>
        /// These elements go to the dialog together with _allDocuments and _selectedElements. If an
        /// auto-update run finds this list empty, it deletes the columns and returns before any
        /// dialog is built.
        /// </summary>
        private List<ElementInfoCS> _allElements = new List<ElementInfoCS>();
        private HashSet<ElementInfoCS> _selectedElements = new HashSet<ElementInfoCS>();

        private int _formatedFieldPrefixLength = GlobalConstantsDL.FormatedFieldPrefix.Length;


        /// <summary>
        /// Pairs a model point with an element. Both fields are public, and the parameterless
        /// constructor leaves them null.
        /// </summary>
        private class ElementData
        {
            public ElementData() { }
            public ElementData(XYZ Point, Element Element)
            { this.Point = Point; this.Element = Element; }

            public XYZ Point;
            public Element Element;
        }

        /// <summary>
        /// Pairs the serialized legend settings with the view they belong to.
        /// </summary>
        public class LegendViewData
        {
            public LegendViewData() { }
            public LegendViewData(DynamicLegend.Serialization.DynamicLegend DynamicLegend, View View)
            { this.DynamicLegend = DynamicLegend; this.View = View; }

            public DynamicLegend.Serialization.DynamicLegend DynamicLegend;
            public View View;
        }

        /// <summary>
        /// CheckElements4RowArray reads the Pages count of _legendPagesData, which SetPagesData
        /// fills, to decide how many extra page views a row array needs.
        /// </summary>
        public class LegendPagesData
        {
            public LegendPagesData() { }

            public List<LegendPageData> Pages;
        }

        public class LegendPageData
        {
            public LegendPageData() { }

            public List<DataGridViewRow> Rows;
        }

        /// <summary>
        /// Reads the picked line's length in internal units into length. It takes the direction
        /// from the flat side of the line's bounding box in _view: zero width means Down, zero
        /// height means Right. For example, a line from (0,0) to (0,-5) has Min.X equal to Max.X,
        /// so it gives Down. The button shows the direction caption and the length in document
        /// units, rounded to 2 decimals. A diagonal line leaves arrayDirection unchanged and puts
        /// null into the button text. Without a bounding box or a double length parameter, nothing
        /// changes.
        /// </summary>
        private void SetPickedLineData(ref DetailLine detailLine, Button button, ref double length, ref ArrayDirection arrayDirection)
        {
            BoundingBoxXYZ boundingBox = detailLine.get_BoundingBox(_view);

            if (boundingBox != null)
            {
                Parameter parameter = detailLine.GetParameter(BuiltInParameter.CURVE_ELEM_LENGTH);

                if (parameter != null && parameter.StorageType == StorageType.Double)
                {
                    length = parameter.AsDouble();

                    string buttonText = null;

                    // The vertical test runs first, so a line that is flat in both axes counts as
                    // Down.
                    if (Math.Abs(boundingBox.Min.X - boundingBox.Max.X) < 0.001)
                    {
                        buttonText = Localization.GetString("globalCaptionVerticalDown") + "; " + System.Convert.ToString(Math.Round(length.Document_Length_DUT_FromApi(DbDocument, -1), 2));
                        arrayDirection = ArrayDirection.Down;
                    }
                    else if (Math.Abs(boundingBox.Min.Y - boundingBox.Max.Y) < 0.001)
                    {
                        buttonText = Localization.GetString("globalCaptionHorizontalRight") + "; " + System.Convert.ToString(Math.Round(length.Document_Length_DUT_FromApi(DbDocument, -1), 2));
                        arrayDirection = ArrayDirection.Right;
                    }

                    if (detailLine != null && button != null)
                    {
                        button.Text = buttonText;
                    }
                }
            }
        }

        /// <summary>
        /// Returns false as soon as validation fails, the start block has no legend components, the
        /// user cancels the category prompt, or GetElements fails. When it returns true,
        /// DynamicLegend, _allDocuments and the element lists are ready for the dialog.
        /// </summary>
        private bool GetData()
        {
            if (!CheckConditions())
            {
                return false;
            }

            // The chosen parameters and group fields are saved before any data is gathered, so
            // they are stored even if a later step returns false.
            if (DynamicLegend.SelectedParameters != null)
            {
                ElementBrowser.SaveSelectedParameters(DynamicLegend.SelectedParameters, 
                    ElementInfoControlerDl.ParametersFileName);
            }

            if(DynamicLegend.GroupFields != null && DynamicLegend.GroupFields.Count > 0)
            {
                ElementInfoControlerDl.SerializeSelected(DynamicLegend.GroupFields);
            }

            _legendBlockSelectedElementsTagsCount =
                GetLegendTagsCount(DbDocument, _legendBlockSelectedElements, _legendFamilyNameShort);

            List<Element> legendComponents = null;

            legendComponents = DynamicLegend.GetLegendComponents(DynamicLegend.StartBlock);

            List<Element> elementsImages = DynamicLegend.GetRasterImages(DynamicLegend.StartBlock);

            if(legendComponents == null)
            {
                return false;
            }

            // Raster data is created only when the start block holds exactly one raster image and
            // no raster data is stored yet. Settings loaded earlier are never replaced.
            if (elementsImages.Count == 1 && DynamicLegend.RasterData == null)
            {
                DynamicLegend.RasterData = Serialization.RasterData.Init(elementsImages[0], _view);
            }

            if (DynamicLegend.Categories == null)
            {
                DynamicLegend.Categories = new List<Serialization.CategoryDL>();
            }

            // With no stored categories, they come from the type that each start-block legend
            // component shows.
            if (DynamicLegend.Categories.Count == 0)
            {
                foreach (Element legendComponent in legendComponents)
                {
                    Element componentType = legendComponent.GetParameterValueAsElement(BuiltInParameter.LEGEND_COMPONENT);
                    DynamicLegend.AddCategory(componentType.Category);
                }
            }

            _allDocuments = DbDocument.GetAllDocuments();

            // A raster-based legend whose components yield no category asks the user to choose
            // among the categories present in the legend. Multi-select is allowed, and a cancel
            // aborts GetData.
            if (DynamicLegend.Categories == null || 
                (DynamicLegend.RasterData != null && DynamicLegend.Categories.Count == 0))
            {
                HashSet<long> categoryIds = GetAllLegendCategories(DbDocument);
                List<Category> selectedCategories = new List<Category>();

                var categorySelection = new TelvoTor.Revit.Extentions.BID.ModifyElementsCategories(new DocumentContainer(_uiApp, false, true))
                { CategoryIds = categoryIds, MultiSelect = true};

                bool categoriesSelected = categorySelection.PromptSelectCategory();
                selectedCategories = categorySelection.SelectedCategories;

                if(categoriesSelected == false)
                {
                    return false;
                }

                foreach(Category category in selectedCategories)
                {
                    DynamicLegend.AddCategory(category);
                }
            }

            // Elements are gathered last, once the categories are settled.
            if (!GetElements())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Counts the generic annotation symbols in esElements whose family name starts with
        /// LegendFamilyNameShort. PadRight protects Substring from names that are too short. For
        /// example, with "Tag" a family "Ta" becomes "Ta  ", whose first 3 characters "Ta " do not
        /// match. An element whose lookups throw is skipped without stopping the count.
        /// </summary>
        private static int GetLegendTagsCount(Document oDocument, IEnumerable<Element> esElements, string LegendFamilyNameShort)
        {
            int iCount = 0;

            // category id: -2000150
            long catId = oDocument.Settings.Categories.get_Item(BuiltInCategory.OST_GenericAnnotation).Id.IntOrLong();

            foreach (Element element in esElements)
            {
                try
                {
                    if (element.Category != null
                        && element.Category.Id.IntOrLong() == catId
                        && element is AnnotationSymbol)
                    {
                        Parameter annotSymbolParam = element.GetParameter(BuiltInParameter.ELEM_FAMILY_PARAM);

                        if (annotSymbolParam != null)
                        {
                            Element annotSymbol = oDocument.GetElement(annotSymbolParam.AsElementId());
                            Parameter familyNameParam = annotSymbol.GetParameter(BuiltInParameter.SYMBOL_FAMILY_NAME_PARAM);

                            if (familyNameParam != null && familyNameParam.AsString().PadRight(LegendFamilyNameShort.Length + 1).Substring(0, LegendFamilyNameShort.Length)
                                == LegendFamilyNameShort)
                            {
                                iCount++;
                            }
                        }
                    }
                }
                catch { }

            }

            return iCount;
        }

        /// <summary>
        /// Checks run in this order: legend view type, not a generated page view, not a duplicate
        /// view, a non-empty legend block selection, then raster or component checks. Each failure
        /// shows its message and returns false. Any exception shows message011.
        /// </summary>
        private bool CheckConditions()
        {
            try
            {
                if (_view.ViewType != ViewType.Legend)
                {
                    UtilitiesDynamicLegend.ShowMessage("message001");
                    return false;
                }

                DynamicLegend = Serialization.DynamicLegend.Init(_view, true);

                // Stored PageData marks a page view produced by a row array. Such a view is always
                // refused, and the message names its main view when that view still exists.
                if (DynamicLegend.PageData != null)
                {
                    View mainView = DbDocument.GetElement(DynamicLegend.PageData.MainViewId) as View;

                    if (mainView == null)
                    {
                        UtilitiesDynamicLegend.ShowMessage("message010");
                        return false;
                    }
                    else
                    {
                        UtilitiesDynamicLegend.ShowMessage("message009", mainView.Name);
                        return false;
                    }
                }
                if (DynamicLegend.IsDuplicateView(_view))
                {
                    UtilitiesDynamicLegend.ShowMessage("message007");
                    return false;
                }

                if (!SetLegendBlockSelectedElements())
                {
                    return false;
                }

                if (_legendBlockSelectedElements.Count == 0)
                {
                    UtilitiesDynamicLegend.ShowMessage("message008");
                    return false;
                }

                // Stored raster data with a UID counts as one raster. Without it, the start block
                // is searched. A single image found there triggers CopyReserved, and if none is
                // found the rows block is searched too. Any error leaves the count as it stands.
                int rasterCount = 0;

                try
                {
                    if(DynamicLegend.RasterData != null && DynamicLegend.RasterData.UID != null)
                    {
                        rasterCount = 1;
                    }

                    if(rasterCount == 0)
                    {
                        rasterCount = DynamicLegend.GetRasterImages(DynamicLegend.StartBlock).Count;

                        try
                        {
                            if(rasterCount == 1)
                            {
                                CopyReserved();
                            }
                        }
                        catch { }

                        if (rasterCount == 0 && DynamicLegend.RowsBlock != null)
                        {
                            rasterCount = DynamicLegend.GetRasterImages(DynamicLegend.RowsBlock).Count;
                        }
                    }
                }
                catch { }
                
                // A legend that has a raster skips the component and annotation symbol checks, and
                // also skips the CopyReserved call at the end.
                if (rasterCount > 0)
                {
                    return true;
                }

                if (DynamicLegend.GetLegendComponents(DynamicLegend.StartBlock).Count < 1)
                {
                    UtilitiesDynamicLegend.ShowMessage("message004");
                    return false;
                }

                // The start block must hold at least one annotation symbol of the legend family,
                // checked by its short name.
                if (DynamicLegend.GetAnnotationSymbols(DynamicLegend.StartBlock, _legendFamilyNameShort).Count < 1)
                {
                    UtilitiesDynamicLegend.ShowMessage("message006", _legendFamilyNameShort);
                    return false;
                }

                CopyReserved();
            }
            catch
            {
                UtilitiesDynamicLegend.ShowMessage("message011");
                return false;
            }

            return true;
        }

        /// <summary>
        /// When a Columns section exists but has no picked column line, this duplicates the active
        /// view with detailing. It then sets the legend view parameter on the copy to an empty
        /// string. All errors are swallowed, so a failed copy never stops validation.
        /// </summary>
        private void CopyReserved()
        {
            try
            {
                if (DynamicLegend.Columns != null && DynamicLegend.Columns.SelectedUID == null)
                {
                    View view = DbDocument.ActiveView.DuplicateWithDetailing(null);

                    if (view != null)
                    {
                        view.SetParameterValue(GlobalConstantsDL.DynamicLegend_ViewParameterName, "");
                    }
                }
            }
            catch (Exception)
            { }

        }

        /// <summary>
        /// In auto-update mode this keeps the application, view, document, names and DataExtraction
        /// from the earlier run and opens no transaction. Errors are not shown in that mode;
        /// _proceedCrashed and _proceedCrashedMessage record them. When checkForGetData is false,
        /// GetData is skipped and the existing element lists are used.
        /// </summary>
        public void Proceed(UIApplication uiApp, string legendFamilyNameShort, string legendDetailItemName, 
                            DataExtractionType dataExtraction, bool autoUpdate, bool checkForGetData = true)
        {
            try
            {
                GC.Collect();

                _autoUpdate = autoUpdate;

                if(_autoUpdate == false)
                {
                    _uiApp = uiApp;
                    _view = _uiApp.ActiveUIDocument.ActiveView;
                    DbDocument = _uiApp.ActiveUIDocument.Document;
                    UiDocument = _uiApp.ActiveUIDocument;

                    DataExtraction = dataExtraction;

                    _legendFamilyNameShort = legendFamilyNameShort;
                    _legendDetailItemName = legendDetailItemName;
                }

                if(_autoUpdate == false)
                {
                    _transaction = new Transaction(DbDocument);
                    // The failure preprocessor is attached before Start, so it covers every change
                    // made in this transaction.
                    FailureHandlingUtilities.SetFailureHandling(ref _transaction, new LegendFailuresPreprocessor());
                    _transaction.Start(Localization.GetString("commandCreateEditDynamicLegend"));
                }

                // A GetData failure rolls back the interactive transaction, and a failing rollback
                // is ignored. The else branch runs only when GetData succeeded or was skipped.
                if (checkForGetData && !GetData())
                {
                    try
                    {
                        if (_autoUpdate == false)
                        { 
                            _transaction.RollBack();
                        }
                    }
                    catch { }
                    return;
                }
                else if(_autoUpdate == true && _allElements.Count == 0)
                {
                    DeleteColumns();
                    _proceedEmptyElements = true;
                    return;
                }

                _form = new CreateLegendForm(_uiApp, this);

                // In auto-update mode the form is minimized and FormAfterShown is handled, so the
                // run can go on without user input.
                if(_autoUpdate == true)
                {
                    _form.FormAfterShown += UpdateLegend_FormAfterShown;
                    _form.WindowState = FormWindowState.Minimized;
                }

                int formHeight = 495;

                _form.Height = formHeight;
                _form.MinimumSize = new Size(885, formHeight);

                _form.elementBrowser.bidBrowser.splitContainer1.Panel1MinSize = 125;
                _form.elementBrowser.bidBrowser.splitContainer1.Panel2MinSize = 650;

                // Only this first ShowDialog passes the data. Later calls pass true and show the
                // same form again with its state kept.
                _form.ShowDialog(_allDocuments, _allElements, _selectedElements);

                // Each exit code other than AdjustView, PickColumns or PickRows, including the
                // plain close codes, ends the loop. After each pick step the code is reset to
                // Undefined before the dialog is shown again.
                while (true)
                {
                    if (_form.ExitCode == CreateLegendForm.ExitCodeEnum.AdjustView)
                    {
                        // AdjustView lets the user act in the model once, then returns to the
                        // dialog.
                        uiApp.ActiveUIDocument.PickOne();
                        _form.ExitCode = CreateLegendForm.ExitCodeEnum.Undefined;
                        _form.ShowDialog(true);
                    }
                    else if (_form.ExitCode == CreateLegendForm.ExitCodeEnum.PickColumns)
                    {
                        var direction = ArrayDirection.Undefined;
                        double length = 0;

                        DetailLine detailLine = PickLine(_form.legendControl.buttonPickColumns, ref direction, ref length);

                        // A cancelled line pick shows the dialog again without changing any column
                        // data.
                        if (detailLine == null)
                        {
                            _form.ExitCode = CreateLegendForm.ExitCodeEnum.Undefined;
                            _form.ShowDialog(true);
                            continue;
                        }

                        // The column line UID is stored before the window selection, so it stays
                        // set even when that selection returns null.
                        DynamicLegend.Columns.SelectedUID = detailLine.UniqueId;
                        List<Element> columnBlock = WindowSelect();

                        if(columnBlock != null)
                        {
                            ProgressUtilities.ShowProgress(Localization.GetString("messageUpdatingLegend"), true, false);

                            foreach (Element element in columnBlock)
                            {
                                DynamicLegend.Columns.AddUid(element.UniqueId);
                            }

                            // Each selected element's UniqueId is added to the Columns section
                            // before the columns are arrayed along the picked direction and
                            // length.
                            ArrayColumns(_form.GetDataGridView(), direction, length, columnBlock);
                        }

                        _form.ExitCode = CreateLegendForm.ExitCodeEnum.Undefined;
                        // RefreshDataNeeded is cleared so the browser does not reload its data
                        // when the dialog reopens.
                        _form.elementBrowser.bidBrowser.RefreshDataNeeded = false;

                        ProgressUtilities.Hide();
                        _form.ShowDialog(true);

                    }
                    else if (_form.ExitCode == CreateLegendForm.ExitCodeEnum.PickRows)
                    {
                        SortedDictionary<int, View> myMatchingViews = null;
                        int pagesNeededInt = -1;

                        // Page views are prepared before any line is picked. If that fails, the
                        // pick is skipped, but the progress bar is hidden and the loop goes on as
                        // usual.
                        if (CheckElements4RowArray(ref myMatchingViews, ref pagesNeededInt))
                        {
                            var direction = ArrayDirection.Undefined;
                            double length = 0;

                            DetailLine detailLine = null;

                            // Auto-update reuses the stored row line. Its length comes from the
                            // curve, and its direction from GetArrayDirection instead of the
                            // picked-line path.
                            if(_autoUpdate == true)
                            {
                                detailLine = DbDocument.GetElement(DynamicLegend.Rows.SelectedUID) as DetailLine;
                                length = detailLine.GeometryCurve.Length;
                                direction = GetArrayDirection(_view, detailLine);
                            }
                            else
                            {
                                detailLine = PickLine(_form.legendControl.buttonPickRows, ref direction, ref length);
                            }

                            if (detailLine == null)
                            {
                                _form.ExitCode = CreateLegendForm.ExitCodeEnum.Undefined;
                                _form.ShowDialog(true);
                                continue;
                            }

                            DynamicLegend.Rows.SelectedUID = detailLine.UniqueId;
                            List<Element> legendRowElements = null;

                            // Auto-update takes the row elements from the stored Rows section,
                            // while an interactive run asks for a window selection.
                            if(_autoUpdate == true)
                            {
                                legendRowElements = DynamicLegend.GetElementsAsElementSet(DbDocument, DynamicLegend.Rows);
                            }
                            else
                            {
                                legendRowElements = WindowSelect();
                            }

                            if (legendRowElements != null)
                            {
                                ProgressUtilities.ShowProgress(Localization.GetString("messageUpdatingLegend"), true, false);

                                if (CheckPickRowsSelection(legendRowElements))
                                {
                                    // Only interactive runs copy the filter and sort from the
                                    // browser. Auto-update keeps the stored values.
                                    if(_autoUpdate == false)
                                    { 
                                        DynamicLegend.RowFilter = _form.elementBrowser.bidBrowser.RowFilter;
                                        DynamicLegend.RowFilterGrid = _form.elementBrowser.bidBrowser.RowFilterGrid;
                                        DynamicLegend.Sort = _form.elementBrowser.bidBrowser.Sort;
                                    }

                                    DataGridView dg = _form.GetDataGridView();

                                    ArrayRows(dg, direction, length, legendRowElements, myMatchingViews, pagesNeededInt);
                                }
                            }
                        }
                        ProgressUtilities.Hide();

                        // Auto-update makes a single row pass and then leaves the loop without
                        // showing the dialog again.
                        if(_autoUpdate == true)
                        {
                            break;
                        }

                        _form.ExitCode = CreateLegendForm.ExitCodeEnum.Undefined;
                        _form.elementBrowser.bidBrowser.RefreshDataNeeded = false;

                        _form.ShowDialog(true);
                    }
                    else
                    {
                        break;
                    }
                }

                if (_form.DialogResult == DialogResult.OK)
                {
                    // The rows-per-page value is taken from the text box as text, and
                    // DynamicLegend converts it.
                    DynamicLegend.SetRowsPerPage(_form.legendControl.textBoxRowsPerPage.Text);

                    if(DataExtraction == DataExtractionType.Full)
                    { 
                        DynamicLegend.PreselectedFamilies = null;
                    }
                    
                    if (_autoUpdate == false)
                    {
                        // LastUpdate is cleared on each interactive OK.
                        DynamicLegend.LastUpdate = null;

                        // ak je vyprazdneny rows block, je treba vyprazdnit aj rowfilter a sort
                        if (DynamicLegend.RowsBlock == null || DynamicLegend.RowsBlock.UIDs.Count == 0)
                        {
                            DynamicLegend.RowFilter = new List<KeyValue>();
                            DynamicLegend.RowFilterGrid = new List<KeyValue>();
                            DynamicLegend.Sort = new List<string>();
                        }
                    }

                    // The settings are written to the view before the commit, so they are part of
                    // the same transaction.
                    DynamicLegend.Serialize(_view);

                    if (_autoUpdate == false)
                    {
                        _transaction.Commit();
                    }
                }
                else
                {
                    if (_autoUpdate == false)
                    {
                        _transaction.RollBack();
                    }
                }
            }
            catch (OutOfMemoryException exception)
            {
                // On an out-of-memory error, garbage is collected both before and after the
                // rollback. Only interactive runs show a message.
                GC.Collect();

                if (_autoUpdate == false)
                {
                    if (_transaction != null)
                    {
                        _transaction.RollBack();
                    }
                    UtilitiesDynamicLegend.ShowMessage("message005");
                }

                GC.Collect();
                _proceedCrashedMessage = exception.Message;
                _proceedCrashed = true;
            }

            catch (Exception exception)
            {
                // An interactive run rolls back, hides the progress bar and shows the exception.
                // Both modes record the crash in the two _proceedCrashed fields.
                if (_autoUpdate == false)
                {
                    if (_transaction != null)
                    {
                        _transaction.RollBack();
                    }
                    ProgressBar.Progress.Hide();
                    ExceptionHandler.Show(exception, "", "");
                }

                _proceedCrashedMessage = exception.Message;
                _proceedCrashed = true;
            }
        }

        /// <summary>
        /// SetPagesData runs first, filling _legendPagesData. One page needs no extra views and
        /// leaves myMatchingViews null. With N pages, N-1 copies are created; for example, 3 pages
        /// give views under keys 2 and 3. pagesNeededInt is not changed here.
        /// </summary>
        private bool CheckElements4RowArray(ref SortedDictionary<int, View> myMatchingViews, ref int pagesNeededInt)
        {
            SetPagesData();

            if (_legendPagesData.Pages.Count == 1)
            {
                return true;
            }

            myMatchingViews = new SortedDictionary<int, View>();

            return EmptyViews(_view, _legendPagesData.Pages.Count - 1, ref myMatchingViews);
        }

        /// <summary>
        /// Creates count page views named after the source view, with the suffixes "-2" through
        /// "-(count+1)". The first copy is emptied by EmptyView. Every later copy is duplicated
        /// from that emptied copy, so each one starts empty too. Any exception returns false.
        /// </summary>
        private bool EmptyViews(View view, int count, ref SortedDictionary<int, View> views)
        {
            try
            {
                // A count below 1 is refused, so at least one page view is always created on
                // success.
                if (count < 1)
                {
                    return false;
                }

                String name = view.Name;
                String currentName;

                currentName = name + "-2";

                View viewNew = view.DuplicateWithDetailing(null);

                bool deleteTried = false;

                while (true)
                {
                    // A rename that fails because of a name clash gets one retry. The existing
                    // legend view of that name is deleted, with a regeneration before and after.
                    // If no such view exists, or the second rename also fails, false is returned.
                    try
                    {
                        viewNew.Name = currentName;
                        break;
                    }
                    catch
                    {
                        if (!deleteTried)
                        {
                            deleteTried = true;
                            DbDocument.RegenerateDocument();

                            View viewTmp = DbDocument.GetView(currentName, ViewType.Legend);

                            if (viewTmp == null)
                            {
                                return false;
                            }

                            viewTmp.DeleteElement();
                            DbDocument.RegenerateDocument();
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                DbDocument.RegenerateDocument();

                if (EmptyView(viewNew) == false)
                {
                    return false;
                }

                views.Add(2, viewNew);

                // Keys continue from 2. For example, count 3 gives i = 3 and 4, so the dictionary
                // holds keys 2, 3 and 4.
                for (int i = 3; i <= count + 1; i++)
                {
                    deleteTried = false;
                    currentName = name + "-" + i;

                    View viewNew2 = viewNew.DuplicateWithDetailing(null);

                    while (true)
                    {
                        try
                        {
                            viewNew2.Name = currentName;
                            break;
                        }
                        catch
                        {
                            if (!deleteTried)
                            {
                                deleteTried = true;
                                DbDocument.RegenerateDocument();

                                View viewTmp = DbDocument.GetView(currentName, ViewType.Legend);

                                if (viewTmp == null)
                                {
                                    return false;
                                }

                                viewTmp.DeleteElement();
                                DbDocument.RegenerateDocument();
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    views.Add(i, viewNew2);
                }
                DbDocument.RegenerateDocument();

                return true;
            }
            catch (Exception)
            { }

            return false;
        }

        /// <summary>
        /// Deletes all legends rows
        /// </summary>
        public void DeleteRows()
        {
            // Apart from the row elements, this deletes each stored page view and the column block
            // elements, clears the column tags, and resets the raster layout. It also unhides the
            // start block and gives start-block components their stored views back.
            if (DynamicLegend.Pages != null)
            {
                foreach (Serialization.Page page in DynamicLegend.Pages)
                {
                    View view = DbDocument.GetElement(page.ViewUid) as View;

                    if (view != null)
                    {
                        view.DeleteElement();
                    }
                }
            }

            DynamicLegend.DeleteElements(DbDocument, DynamicLegend.RowsBlock, DynamicLegend.ColumnsBlock);

            // Auto-update keeps the Rows section, so its stored row line UID is still there when
            // the rows are arrayed again.
            if (_autoUpdate == false)
            {
                DynamicLegend.Rows = new Serialization.DynamicLegendSection();
                DynamicLegend.Rows.UIDs = new List<string>();
            }

            DynamicLegend.RowsBlock = new Serialization.DynamicLegendSection();
            DynamicLegend.RowsBlock.UIDs = new List<string>();
            DynamicLegend.Pages = null;

            SetTagsEmpty(DynamicLegend.ColumnsBlock);
            DynamicLegend.SetNull(_view);

            if (DynamicLegend.RasterData != null)
            {
                int rasterOkay = 0;

                // ProceedRaster is called with no target, a zero length and an Undefined
                // direction, and the returned status is not read.
                ProceedRaster(_view, null, 0, ArrayDirection.Undefined, null, ref rasterOkay);
            }

            UnhideSectionElements(_view, DynamicLegend.StartBlock);

            if(DynamicLegend.StartBlockViews != null)
            {
                List<Element> sectionElements = DynamicLegend.GetLegendComponents(DynamicLegend.StartBlock);

                // Stored views are matched to the start-block components by index. A missing
                // component or a failing set is skipped.
                for (int i = 0; i < DynamicLegend.StartBlockViews.Count; i++)
                {
                    try
                    { 
                        sectionElements[i].SetParameterValue(BuiltInParameter.LEGEND_COMPONENT_VIEW, DynamicLegend.StartBlockViews[i]);
                    }
                    catch(Exception)
                    { }
                }
            }

            DbDocument.RegenerateWithRefreshActiveView();
            GC.Collect();
        }

        /// <summary>
        /// Copies the view and length settings of one legend component to another. -1 is the
        /// fallback value for the length read, and a -1 result leaves the target length unchanged.
        /// </summary>
        private void TransferLegendComponentParams(Element from, Element to)
        {
            int lcView = GetLegendComponentView(from);
            double lcLength = from.GetParameterValueAsDouble(BuiltInParameter.LEGEND_COMPONENT_LENGTH, -1);

            SetLegendComponentView(to, lcView);

            if (lcLength != -1)
            {
                to.SetParameterValue(BuiltInParameter.LEGEND_COMPONENT_LENGTH, lcLength);
            }
        }

        /// <summary>
        /// Prepares the page views, then drops each stored page whose view UID matches none of
        /// them. It closes the form with OK, or with Cancel when page preparation fails.
        /// </summary>
        private void UpdateLegend_FormStarted(object sender, EventArgs e)
        {
            CreateLegendForm createLegendForm = sender as CreateLegendForm;

            if (createLegendForm != null)
            { 
                SortedDictionary<int, View> myMatchingViews = null;

                int pagesNeededInt = -1;

                if(CheckElements4RowArray(ref myMatchingViews, ref pagesNeededInt))
                {
                    List<string> pageViewUidsToRemove = new List<string>();
                    List<int> countIntsToRemove = new List<int>();
                    int i = 1;

                    // i starts at 1 and is incremented before use, so the first stored page gets 2
                    // and matches the keys produced by EmptyViews.
                    // One page gives no views and may have no stored pages.
                    foreach(Serialization.Page page in DynamicLegend.Pages ?? new List<Serialization.Page>())
                    { 
                        bool pageViewFound = false;
                        i++;

                        foreach (KeyValuePair<int, View> matchingView in myMatchingViews ?? new SortedDictionary<int, View>())
                        {
                            if(page.ViewUid == matchingView.Value.UniqueId)
                            {
                                pageViewFound = true;
                                break;
                            }
                            
                        }

                        if(pageViewFound == false)
                        { 
                            countIntsToRemove.Add(i);
                            pageViewUidsToRemove.Add(page.ViewUid);
                        }
                    }

                    // Removal happens in a second pass, because changing DynamicLegend.Pages while
                    // the loop above walks it would throw. The break stops each inner loop right
                    // after its Remove.
                    foreach(string pageViewUid in pageViewUidsToRemove)
                    {
                        foreach (Serialization.Page page in DynamicLegend.Pages)
                        {
                            if (pageViewUid == page.ViewUid)
                            {
                                DynamicLegend.Pages.Remove(page);
                                break;
                            }
                        }
                    }
                    // OK here lets the caller's DialogResult check serialize and commit the
                    // settings.
                    createLegendForm.DialogResult = DialogResult.OK;
                }
                else
                {
                    createLegendForm.DialogResult = DialogResult.Cancel;
                }

                createLegendForm.Close();
            }
        }
    }
}
