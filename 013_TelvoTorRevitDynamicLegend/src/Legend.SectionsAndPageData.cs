/*
 * Builds the rows and pages of a dynamic legend in a Revit view from the rows of the legend form's
 * grid. SetPagesData splits the grid rows into pages in one of three ways: where the values of
 * page-break parameters change, by a fixed row count, or as a single page. It also records in
 * _legendPagesDataExtractionType which way was chosen. SetSectionElementsInNewLegend copies a
 * section's text notes, detail lines and annotation symbols into a target view and fills the
 * symbols cell by cell from the rows and columns it is given. After the data rows it fills a
 * page-total row and a grand-total row, while adding each written cell into both totals. The other
 * helpers pick the visible, non-hidden columns, gather destination parameters, find checked rows,
 * and collect instances of preselected families.
 */
#region Usings

using Ac.Mui;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using TelvoTor.ElementExtentions;
using TelvoTor.ElementExtentions.StorageClasses;
using TelvoTor.ElementUtils;
using TelvoTor.Global;
using TelvoTor.Revit.DynamicLegend.Serialization;
using TelvoTor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using View = Autodesk.Revit.DB.View;

#endregion

namespace TelvoTor.Revit.DynamicLegend
{
    public partial class Legend
    {
        /// <summary>
        /// The detail line's bounding box in the view decides the direction. A box with no X extent
        /// (under 0.001) is a vertical line, so items stack downward. A box with no Y extent is
        /// horizontal, so they go to the right. A sloped line, or any exception while reading the
        /// box, keeps the default ToRight. Example: Min (2,1) and Max (2,5) give ToBottom.
        /// </summary>
        private ArrayDirection GetArrayDirection(View view, DetailLine detailLine)
        {
            ArrayDirection arrayDirection = ArrayDirection.ToRight;

            try
            {
                BoundingBoxXYZ bb = detailLine.get_BoundingBox(view);

                if (Math.Abs(bb.Min.X - bb.Max.X) < 0.001)
                    arrayDirection = ArrayDirection.ToBottom;

                else if (Math.Abs(bb.Min.Y - bb.Max.Y) < 0.001)
                    arrayDirection = ArrayDirection.ToRight;
            }
            catch { }

            return arrayDirection;
        }

        private void DeleteRedundantElementsByFirstElement(Type type, List<ElementData> ed, double maxLength)
        {
            // The first element of the given type acts as the anchor. Every element of that type
            // lying farther than maxLength from it is deleted. With no element of that type there
            // is nothing to delete.
            XYZ firstPoint = ed.Where(o => o.Element.GetType() == type).Select(o => o.Point).FirstOrDefault();
            if (firstPoint == null)
                return;
            XYZ startPoint = firstPoint;

            // The exact runtime type is compared, so subclasses of type are not matched. The
            // anchor itself is at distance 0 and so always stays. Distances are in model units
            // between each element's Point and the anchor.
            var res = ed.Where(o => o.Element.GetType() == type && o.Point.DistanceTo(startPoint) > maxLength).Select(o => o.Element);

            ElementSet es = new ElementSet();
            foreach (Element item in res)
            {
                es.Insert(item);
            }

            // All matching elements are deleted in one call, and the set passed may be empty.
            DocumentUtils.DeleteElement(DbDocument, es);
        }


        /// <summary>
        /// Maps a direction to a unit step. Right is +X, and down is −Y because view Y grows
        /// upward. Any other value yields null.
        /// </summary>
        private XYZ GetArrayDirectionVector(ArrayDirection arrayDirection)
        {
            switch (arrayDirection)
            {
                case ArrayDirection.ToRight:
                    return new XYZ(1, 0, 0);
                case ArrayDirection.ToBottom:
                    return new XYZ(0, -1, 0);
                default:
                    return null;
            }
        }



        /// <summary>
        /// Walks the source section's elements in order and recreates each in the view, adding the
        /// new element's UniqueId to sectionTo. Each annotation symbol uses up one cell:
        /// cellIndexCount runs across columns and rowIndexCount across rows. Index rowsCount is the
        /// page-total row and rowsCount + 1 is the grand-total row. Symbols past those keep the
        /// empty caption. rowNumber is passed by ref so numbering carries on across pages.
        /// redundantAS returns a leftover symbol with the empty caption.
        /// </summary>
        private void SetSectionElementsInNewLegend(View view, DynamicLegendSection sectionFrom, ref DynamicLegendSection sectionTo, DataGridView dataGridView, List<DataGridViewRow> rows, List<DataGridViewColumn> columns, Dictionary<string, double> totals, Dictionary<string, double> totalsPage, bool writeGrandTotal, ref int rowNumber, ref AnnotationSymbol redundantAS)
        {
            List<Element> elements = DynamicLegend.GetElements(DbDocument, sectionFrom);

            double scale = view.Scale;

            int writeElementCount = 0;
            int rowIndexCount = 0;

            // false means the current row still owes its row-number cell. When AddRowNumber is
            // off, this starts true and no symbol is spent on numbering.
            bool increaseRowNumber = !DynamicLegend.AddRowNumber;

            int cellIndexCount = 0;
            int rowsCount = rows.Count;
            int columnsCount = columns.Count;

            string capEmptyText = Localization.GetString("globalCaptionEmpty");

            foreach (Element el in elements)
            {
                TextNote tn = el as TextNote;
                DetailLine dl;
                AnnotationSymbol symbol;

                if (tn != null)
                {
                    // The copy is created centered at the source coordinate with the same text and
                    // type, and then receives all of the source's instance parameters.
                    TextNote textNote = TelvoTor.ElementUtils.TextNoteUtils.NewTextNote(this.DbDocument, view, tn.Coord, TextAlignFlags.TEF_ALIGN_CENTER, tn.Text, tn.TextNoteType);

                    if (textNote != null)
                    {
                        ParameterUtilsAc.CopyAllInstanceParameters(de: textNote, source: tn);

                        AnnotationUtils.FixWidthToFit(textNote);

                        double wid = tn.Width;
                        // If the copy's coordinate ends up more than 0.001 away from the source's,
                        // it is moved by the difference so it sits exactly on tn.Coord.
                        if (tn.Coord.DistanceTo(textNote.Coord) > 0.001)
                        {
                            XYZ vecDiff = tn.Coord - textNote.Coord;
                            TransformationUtils.Move(this.DbDocument, textNote, vecDiff);
                        }

                        sectionTo.AddUid(textNote.UniqueId);
                    }
                }

                else
                {
                    dl = el as DetailLine;
                    if (dl != null)
                    {
                        // The curve geometry is cloned into the view. The line style
                        // (BUILDING_CURVE_GSTYLE) is copied only when both parameters hold
                        // ElementIds and the source has a value. Any exception there leaves the
                        // default style.
                        DetailCurve dc = this.DbDocument.Create.NewDetailCurve(view, dl.GeometryCurve.Clone());
                        try
                        {
                            Parameter srcParam = ElementUtils.ParameterUtilsAc.GetParameter(el, BuiltInParameter.BUILDING_CURVE_GSTYLE);
                            Parameter desParam = ElementUtils.ParameterUtilsAc.GetParameter(dc, BuiltInParameter.BUILDING_CURVE_GSTYLE);

                            if (desParam != null && desParam.StorageType == StorageType.ElementId &&
                                srcParam != null && srcParam.StorageType == StorageType.ElementId && srcParam.HasValue)
                                desParam.Set(srcParam.AsElementId());
                        }
                        catch
                        { }

                        sectionTo.AddUid(dc.UniqueId);

                        writeElementCount += 1;

                        // The section's selected element is tracked through the copy, so the new
                        // section points at the new line.
                        if (dl.UniqueId == sectionFrom.SelectedUID)
                            sectionTo.SelectedUID = dc.UniqueId;
                    }

                    else
                    {
                        symbol = el as AnnotationSymbol;
                        if (symbol != null)
                        {
                            LocationPoint lp = symbol.Location as LocationPoint;
                            if (lp != null)
                            {
                                AnnotationSymbol newSymbol = AnnotationUtils.NewAnnotationSymbol(this.DbDocument, lp.Point, symbol.AnnotationSymbolType, view);

                                sectionTo.AddUid(newSymbol.UniqueId);

                                // Every new symbol starts with the empty caption. A symbol that is
                                // never given a value keeps it, and the search after the loop
                                // relies on this.
                                ParameterUtilsAc.SetParameterValue(newSymbol, GlobalConstantsDL.DynamicLegend_ParameterName, capEmptyText);
                                newSymbol.Document.Regenerate();



                                // All data rows are used up, so the symbol belongs to a total row
                                // or to none.
                                if (rowIndexCount >= rowsCount)
                                {
                                    #region isPageTotal

                                    // Page-total row. When totalsPage is null, these symbols keep
                                    // the empty caption.
                                    if (rowIndexCount == rowsCount)
                                    {
                                        if (totalsPage != null)
                                        {
                                            // The row-number cell of a total row shows "-".
                                            // continue skips the cell and row advance, so the next
                                            // symbol takes the first real column.
                                            if (increaseRowNumber == false)
                                            {
                                                ParameterUtilsAc.SetParameterValue(newSymbol, GlobalConstantsDL.DynamicLegend_ParameterName, "-");
                                                newSymbol.Document.Regenerate();

                                                increaseRowNumber = true;
                                                continue;
                                            }

                                            // Columns that have no accumulated page total show
                                            // "-".
                                            if (totalsPage.ContainsKey(columns[cellIndexCount].Name))
                                            {
                                                UpdateTotal(newSymbol, totalsPage, columns[cellIndexCount].Name, dataGridView);
                                                newSymbol.Document.Regenerate();
                                            }
                                            else
                                            {
                                                ParameterUtilsAc.SetParameterValue(newSymbol, GlobalConstantsDL.DynamicLegend_ParameterName, "-");
                                                newSymbol.Document.Regenerate();
                                            }
                                        }
                                    }

                                    #endregion

                                    #region isGrandTotal

                                    else if (rowIndexCount == rowsCount + 1)
                                    {
                                        // The grand-total row is filled only when writeGrandTotal
                                        // is set and totals exist. Otherwise its symbols keep the
                                        // empty caption.
                                        if (writeGrandTotal && totals != null)
                                        {
                                            if (increaseRowNumber == false)
                                            {
                                                ParameterUtilsAc.SetParameterValue(newSymbol, GlobalConstantsDL.DynamicLegend_ParameterName, "-");
                                                newSymbol.Document.Regenerate();

                                                increaseRowNumber = true;
                                                continue;
                                            }

                                            if (totals.ContainsKey(columns[cellIndexCount].Name))
                                            {
                                                UpdateTotal(newSymbol, totals, columns[cellIndexCount].Name, dataGridView);
                                                newSymbol.Document.Regenerate();
                                            }
                                            else
                                            {
                                                ParameterUtilsAc.SetParameterValue(newSymbol, GlobalConstantsDL.DynamicLegend_ParameterName, "-");
                                                newSymbol.Document.Regenerate();
                                            }
                                        }
                                    }
                                    #endregion

                                }

                                #region WriteData

                                else
                                {
                                    if (increaseRowNumber == false)
                                    {
                                        // The row-number cell takes the next number. Example: if
                                        // rowNumber enters as 4, the first symbol of the next data
                                        // row shows "5". The continue keeps the cell index on the
                                        // first column.
                                        rowNumber += 1;
                                        ParameterUtilsAc.SetParameterValue(newSymbol, GlobalConstantsDL.DynamicLegend_ParameterName, rowNumber.ToString());
                                        newSymbol.Document.Regenerate();

                                        increaseRowNumber = true;
                                        continue;
                                    }

                                    string columnName = columns[cellIndexCount].Name;
                                    // The cell is read from the current row by the column's name,
                                    // not by its position in the grid.
                                    string valueString = rows[rowIndexCount].Cells[columnName].Value.ToString();

                                    ParameterUtilsAc.SetParameterValue(newSymbol, GlobalConstantsDL.DynamicLegend_ParameterName, valueString);
                                    newSymbol.Document.Regenerate();


                                    try
                                    {
                                        // Each written cell adds to both the grand and the page
                                        // totals. An exception from either call is ignored, and
                                        // the cell text stays written.
                                        AddTotal(ref totals, columns[cellIndexCount], rows[rowIndexCount], dataGridView);
                                        AddTotal(ref totalsPage, columns[cellIndexCount], rows[rowIndexCount], dataGridView);
                                    }
                                    catch
                                    {
                                    }
                                }

                                #endregion

                                cellIndexCount += 1;

                                // Example: with 3 columns, after the third cell the index wraps to
                                // 0 and the next row begins. The row-number cell becomes due again
                                // if AddRowNumber is set.
                                if (cellIndexCount >= columnsCount)
                                {
                                    cellIndexCount = 0;
                                    increaseRowNumber = !DynamicLegend.AddRowNumber;
                                    rowIndexCount += 1;
                                }

                                writeElementCount += 1;
                            }
                        }
                    }
                }
            }


            try
            {
                List<Element> ele = sectionTo.GetElements(this.DbDocument);
                // Finds the first AnnotationSymbol in the new section whose caption is still the
                // empty text. If none is found or an error occurs, redundantAS is left unchanged.
                redundantAS = ele.Select(o => new { o, text = ParameterUtilsAc.GetParameterValueString(o, GlobalConstantsDL.DynamicLegend_ParameterName) })
                                 .Where(a => a.o.GetType() == typeof(AnnotationSymbol) && a.text == capEmptyText)
                                 .Select(a => a.o).FirstOrDefault() as AnnotationSymbol;
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Unhides the section's elements in the view. Any failure is ignored.
        /// </summary>
        private void UnhideSectionElements(View view, DynamicLegendSection section)
        {
            try
            {
                List<Element> elements = section.GetElementsAsElementSet(DbDocument);
                ViewUtils.UnHideElements(view, elements);
            }
            catch { }
        }

        /// <summary>
        /// Collects the double, string and non-Yes/No integer parameters of the given elements
        /// whose names match grid columns, with no duplicate names. It returns null as soon as any
        /// collected name is selected with the Total flag set.
        /// </summary>
        private List<ParameterInfo> GetDetailItemsDestinationParameters(List<Element> detailItemsSB, DataGridView dataGridView)
        {
            List<ParameterInfo> list = new List<ParameterInfo>();

            foreach (Element item in detailItemsSB)
            {
                foreach (Parameter param in item.ParametersSet())
                {
                    if (param.StorageType == StorageType.Double || param.StorageType == StorageType.String)
                    {
                        AddParameterInfo(ref list, param, dataGridView);
                    }

                    if (param.StorageType == StorageType.Integer && param.Definition.GetDataType() != SpecTypeId.Boolean.YesNo)
                    {
                        AddParameterInfo(ref list, param, dataGridView);
                    }
                }
            }


            foreach (ParameterInfo param in list)
            {
                if (GetSelectedParameterInfoTotal(param.Name))
                    return null;
            }




            // Since names are unique, the count is 0, 1 or 2. When exactly one of Height and Width
            // is present, the other is added once per element. Example: Height present and two
            // elements gives two Width entries, each null if that element has no such parameter.
            if (list.Where(p => p.Name == "Height" || p.Name == "Width").Count() == 1)
            {
                foreach (Element item in detailItemsSB)
                {
                    if (list.Exists(p => p.Name == "Height"))
                    {
                        list.Add(GetDetailItemsDestinationParameter(item, "Width"));
                    }
                    else if (list.Exists(p => p.Name == "Width"))
                    {
                        list.Add(GetDetailItemsDestinationParameter(item, "Height"));
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Returns the element's first parameter whose definition name equals parameterName
        /// exactly, or null if there is none.
        /// </summary>
        private ParameterInfo GetDetailItemsDestinationParameter(Element detailItemsSB, string parameterName)
        {
            foreach (Parameter param in detailItemsSB.ParametersSet())
            {
                if (param.Definition.Name == parameterName)
                    return new ParameterInfo(param, true, true);
            }

            return null;
        }



        /// <summary>
        /// True when a selected parameter with this name has its "Total" key value set to true.
        /// </summary>
        private bool GetSelectedParameterInfoTotal(string name)
        {
            foreach (ParameterInfo parameterInfo in this.DynamicLegend.SelectedParameters)
            {
                if (parameterInfo.Name == name && KeyValue.GetItemValueAsBoolean(parameterInfo.KeyValueList, "Total"))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// The new entry is skipped if the list already holds that name or if the grid has no
        /// column with that name.
        /// </summary>
        private void AddParameterInfo(ref List<ParameterInfo> list, Parameter p, DataGridView dataGridView)
        {
            ParameterInfo parameterInfo = new ParameterInfo(p, true, true);

            foreach (ParameterInfo pi in list)
            {
                if (pi.Name == parameterInfo.Name) return;
            }

            if (dataGridView.Columns.Contains(parameterInfo.Name))
                list.Add(parameterInfo);
        }

        /// <summary>
        /// Resets the page data and picks the split mode in priority order: page-break parameters,
        /// then RowsPerPage, then one page. Without a form there is no grid, so the mode is still
        /// recorded but no pages are added.
        /// </summary>
        private void SetPagesData()
        {
            _legendPagesData = new LegendPagesData();
            _legendPagesData.Pages = new List<LegendPageData>();

            _legendPagesDataExtractionType = LegendPagesDataExtractionType.Undefined;

            DataGridView dataGridView = null;
            if (_form != null)
            {
                dataGridView = _form.GetDataGridView();
            }

            // Selected parameters whose "Page" key value is true mark the columns that start a new
            // page when their values change.
            List<ParameterInfo> selectedPageBreakParameterInfo = DynamicLegend.SelectedParameters.Select(sp => new { sp, isPageBreak = KeyValue.GetItemValueAsBoolean(sp.KeyValueList, "Page") }).Where(a => a.isPageBreak).Select(a => a.sp).ToList();

            if (selectedPageBreakParameterInfo.Count > 0)
            {
                if (dataGridView != null)
                {
                    SetPagesData(dataGridView, selectedPageBreakParameterInfo);
                }
                _legendPagesDataExtractionType = LegendPagesDataExtractionType.ParameterList;
            }

            else if (DynamicLegend.RowsPerPage > 0)
            {
                int rowsPerPage = System.Convert.ToInt32(DynamicLegend.RowsPerPage);

                if (dataGridView != null)
                {
                    SetPagesData(dataGridView, rowsPerPage);
                }
                _legendPagesDataExtractionType = LegendPagesDataExtractionType.RowsPerPage;
            }

            else
            {
                if (dataGridView != null)
                {
                    // Using the row count as the page size puts every row onto one page.
                    SetPagesData(dataGridView, dataGridView.RowCount);
                }
                _legendPagesDataExtractionType = LegendPagesDataExtractionType.OnePage;
            }
        }


        /// <summary>
        /// Chunks the rows in order. j counts rows on the current page, and a new page starts on
        /// the first row or when the page is full. Example: rowsPerPage 3 and 7 rows give pages of
        /// 3, 3 and 1. No rows give no pages.
        /// </summary>
        private void SetPagesData(DataGridView dgv, int rowsPerPage)
        {
            int j = -1;

            LegendPageData lpd = null;
            foreach (DataGridViewRow dataGridViewRow in dgv.Rows)
            {
                j += 1;
                if (j >= rowsPerPage || lpd == null)
                {
                    lpd = new LegendPageData();
                    lpd.Rows = new List<DataGridViewRow>();
                    _legendPagesData.Pages.Add(lpd);
                    j = 0;
                }

                lpd.Rows.Add(dataGridViewRow);
            }
        }
        /// <summary>
        /// Page-break column names are taken in the grid's column order. Each row's values in those
        /// columns are compared with the previous row's. An equal row joins the current page, and a
        /// different row opens a new one. The previous values start as nulls. Example: values A, A,
        /// B, A give pages [A, A], [B] and [A].
        /// </summary>
        private void SetPagesData(DataGridView dgv, List<ParameterInfo> list)
        {
            List<string> columnNames = new List<string>();
            foreach (DataGridViewColumn dataGridViewColumn in dgv.Columns)
            {
                ParameterInfo parameterInfo = ParameterInfo.GetFromList(list, dataGridViewColumn.Name);
                if (parameterInfo != null)
                    columnNames.Add(parameterInfo.Name);
            }

            List<KeyValue> previousRowValues = new List<KeyValue>();
            foreach (string columnName in columnNames)
            {
                previousRowValues.Add(new KeyValue(columnName, null));
            }

            LegendPageData lpd = null;
            foreach (DataGridViewRow dataGridViewRow in dgv.Rows)
            {
                List<KeyValue> rowValues = new List<KeyValue>();

                foreach (string columnName in columnNames)
                {
                    rowValues.Add(new KeyValue(columnName, dataGridViewRow.Cells[columnName].Value.ToString()));
                }

                if (KeyValue.AreValuesEquals(rowValues, previousRowValues))
                {
                    lpd.Rows.Add(dataGridViewRow);

                    previousRowValues = new List<KeyValue>();
                    foreach (string columnName in columnNames)
                    {
                        previousRowValues.Add(new KeyValue(columnName, dataGridViewRow.Cells[columnName].Value.ToString()));
                    }

                    continue;
                }

                lpd = new LegendPageData();
                lpd.Rows = new List<DataGridViewRow>();
                _legendPagesData.Pages.Add(lpd);
                lpd.Rows.Add(dataGridViewRow);

                previousRowValues = new List<KeyValue>();
                foreach (string columnName in columnNames)
                {
                    previousRowValues.Add(new KeyValue(columnName, dataGridViewRow.Cells[columnName].Value.ToString()));
                }
            }
        }




        /// <summary>
        /// Starts from the visible columns and removes those whose selected parameter has "Hide"
        /// set. Indexes are removed in descending order so that earlier removals don't shift later
        /// ones. Example: hidden columns at 1 and 3 are removed as 3, then 1.
        /// </summary>
        internal List<DataGridViewColumn> GetColumns(DataGridView dataGridView)
        {
            List<DataGridViewColumn> list = DgvUtils.GetVisibleColumns(dataGridView);

            List<ParameterInfo> cols2Remove = DynamicLegend.SelectedParameters.Select(sp => new { sp, isHidden = KeyValue.GetItemValueAsBoolean(sp.KeyValueList, "Hide") }).Where(a => a.isHidden).Select(a => a.sp).ToList();

            Dictionary<string, int> hiddenColumnIndexes = new Dictionary<string, int>();

            foreach (ParameterInfo item in cols2Remove)
            {
                int i = -1;
                foreach (DataGridViewColumn column in list)
                {
                    i += 1;
                    if (item.Name == column.Name)
                    {
                        hiddenColumnIndexes.Add(column.Name, i);
                    }
                }
            }

            foreach (var item in hiddenColumnIndexes.OrderByDescending(item => item.Value).Select(item => new { item, idx = item.Value }).Select(a => a.idx))
            {
                list.RemoveAt(item);
            }



            return list;
        }

        /// <summary>
        /// Runs the pick-rows button handler twice and then closes the form with OK, so the update
        /// completes without user input.
        /// </summary>
        private void UpdateLegend_FormAfterShown(object sender, EventArgs e)
        {
            if (sender is CreateLegendForm form)
            {
                form.legendControl.buttonPickRows_Click(null, null);
                form.legendControl.buttonPickRows_Click(null, null);

                form.DialogResult = DialogResult.OK;
                form.Close();
            }
        }

        /// <summary>
        /// Each preselected family entry gives a document key (Value) and an element key (Key). For
        /// each ElementType found, all non-type instances of its category in its own document are
        /// scanned. Every instance whose full id, including style and symbol, matches the type's
        /// full id is added to the collections.
        /// </summary>
        private void UpdateElementInfoCS2Collections()
        {
            foreach (var item in DynamicLegend.PreselectedFamilies)
            {
                Document document = DocumentUtils.GetDocument(this.DbDocument, item.Value);
                if (document != null)
                {
                    ElementType et = CollectorUtils.GetElement(document, item.Key) as ElementType;
                    if (et != null)
                    {
                        var elementTypeId = ElementInfoUtils.GetFullId(et);

                        var collector = new FilteredElementCollector(et.Document);
                        // Types of system families (wall or floor types, say) are no FamilySymbol;
                        // their instances are collected too.
                        if (et is ElementType)
                        {
                            var familySymbolFilter = et is FamilySymbol familySymbol ? new FamilySymbolFilter(familySymbol.Family.Id) : null;
                            var instances = collector.OfCategoryId(et.Category.Id).WhereElementIsNotElementType();

                            // Only instances whose full id, including style and symbol, equals the
                            // type's full id are added. The filter familySymbolFilter is built but never applied.
                            var matchingInstances = instances.Select(o => new { o, typeId = ElementInfoUtils.GetFullIdWithStyleAndSymbol(o) })
                                       .Where(a => elementTypeId == a.typeId)
                                       .Select(a => a.o);

                            foreach (var instance in matchingInstances)
                            {
                                this.AddElementInfoCS2Collections(instance);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns the rows whose "Select" cell holds true. DBNull cells are skipped, and any row
        /// whose value cannot be read or cast is skipped by the catch.
        /// </summary>
        private List<DataGridViewRow> GetSelectedRows(DataGridView dataGrid)
        {
            List<DataGridViewRow> list = new List<DataGridViewRow>();

            foreach (DataGridViewRow dataGridViewRow in dataGrid.Rows)
            {
                try
                {
                    if (!(dataGridViewRow.Cells["Select"].Value is DBNull) && (Boolean)dataGridViewRow.Cells["Select"].Value == true)
                    {
                        list.Add(dataGridViewRow);
                    }
                }
                catch (Exception) { }
            }

            return list;
        }
    }
}
