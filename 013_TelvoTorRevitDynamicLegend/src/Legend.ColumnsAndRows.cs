/*
 * Builds the header row and the data rows of a dynamic legend by copying the elements of a start
 * block and filling the copies from a DataGridView. ArrayColumns copies the header elements and
 * writes column captions into the copied text notes. ArrayRows lays out the first page through
 * ArrayRows4View and each further page through ArrayNewPage, all inside one outer sub-transaction
 * that is rolled back as a whole if a page fails. For each grid row, ArrayRows4View points copied
 * legend components at the row element's type, fills copied detail items with parameter values,
 * and writes the row number, cell values and optional totals into annotation symbols, which it
 * uses up in order. The UID lists of the columns and rows blocks are rebuilt so that each block
 * also holds the UIDs of the block before it.
 */
using TelvoTor.ElementExtentions;
using TelvoTor.ElementExtentions.StorageClasses;
using TelvoTor.ElementUtils;
using TelvoTor.Geometry;
using TelvoTor.Global;
using TelvoTor.Revit.DynamicLegend.Properties;
using TelvoTor.Revit.DynamicLegend.Serialization;
using TelvoTor.Revit.Extentions.Serialization;
using TelvoTor.Revit.UnitUtilities;
using TelvoTor.Utilities;
using TelvoTor.Utilities.Extensions;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using View = Autodesk.Revit.DB.View;
using XYZ = Autodesk.Revit.DB.XYZ;

namespace TelvoTor.Revit.DynamicLegend
{
  public partial class Legend
  {
    /// <summary>
    /// Copies the header elements once per column beyond those already tagged in the start block,
    /// then writes each column's header text into the copied text notes. Everything runs in one
    /// sub-transaction that is rolled back when there is nothing to copy or an exception escapes.
    /// </summary>
    private void ArrayColumns(
      DataGridView dataGridView,
      ArrayDirection arrayDirection,
      double length,
      List<Element> elementSet)
    {
      // If the sub-transaction cannot be started, the method returns and no elements are copied.
      SubTransaction subTransaction = new SubTransaction(this.DbDocument);
      if (subTransaction.Start() != TransactionStatus.Started)
        return;
      try
      {
        List<DataGridViewColumn> columns = this.GetColumns(dataGridView);
        // Copy count, for example: 5 grid columns and 2 tags already in the start block give 5 - 2
        // + 1 = 4.
        int arrayCount = columns.Count - this._legendBlockSelectedElementsTagsCount + 1;
        // A count below one means there are fewer grid columns than tagged elements, so nothing is
        // copied and the opened sub-transaction is rolled back before returning.
        if (arrayCount < 1)
        {
          subTransaction.RollBack();
          return;
        }
        // When row numbers are off, this stays true, so every text note takes a column header and
        // no copy is reserved for the row-number caption.
        bool rowNumberCaptionSet = true;
        if (this.DynamicLegend.AddRowNumber)
        {
          rowNumberCaptionSet = false;
          // One extra copy holds the row-number caption.
          ++arrayCount;
        }
        this.SetTagsEmpty();
        this.ArrayElements(elementSet, arrayCount, length, arrayDirection, this._view);
        // The columns block is rebuilt from scratch: the start block's UIDs first, then the copied
        // elements' UIDs, so the block covers the start block too.
        this.DynamicLegend.ColumnsBlock.UIDs = new List<string>();
        foreach (string uid in this.DynamicLegend.StartBlock.UIDs)
          this.DynamicLegend.ColumnsBlock.AddUid(uid);
        foreach (Element arrayedElement in this._arrayedElements)
          this.DynamicLegend.ColumnsBlock.AddUid(arrayedElement.UniqueId);
        // Header indexing starts at the first column not covered by the start block's tags, since
        // those columns already have captions.
        int columnIndex = this._legendBlockSelectedElementsTagsCount - 1;
        foreach (Element arrayedElement in this._arrayedElements)
        {
          try
          {
            // Only text notes take a caption; other copied elements are skipped and columnIndex
            // does not move for them.
            if (arrayedElement is TextNote textNote)
            {
              if (!rowNumberCaptionSet)
              {
                // With row numbers on, the first text note takes the row-number caption if
                // columnIndex is zero; otherwise it takes the header one column back, and the
                // index is put back afterwards.
                if (columnIndex == 0)
                {
                  textNote.Text = Ac.Mui.Localization.GetString("globalCaptionRowNumber");
                }
                else
                {
                  --columnIndex;
                  if (columnIndex < 0)
                    columnIndex = 0;
                  textNote.Text = columns[columnIndex].HeaderText;
                  ++columnIndex;
                }
                rowNumberCaptionSet = true;
              }
              else
                textNote.Text = columns[columnIndex++].HeaderText;
            }
          }
          catch
          {
          }
        }
        // Regenerate runs after the commit so that later geometry reads, such as the bounding
        // boxes used by ArrayRows4View, see the copied elements.
        subTransaction.Commit();
        this.DbDocument.Regenerate();
      }
      catch
      {
        subTransaction.RollBack();
      }
    }

    /// <summary>
    /// Lays out every legend page. Page one is filled in the current view under its own inner
    /// sub-transaction, and each further page is placed in views[index + 1] by ArrayNewPage. The
    /// outer rollbackTransaction wraps all of it, so a failed page or an exception undoes every
    /// page, including page one after its inner commit.
    /// </summary>
    private void ArrayRows(
      DataGridView dataGridView,
      ArrayDirection arrayDirection,
      double length,
      List<Element> elementSet,
      SortedDictionary<int, View> views,
      int pagesNeeded)
    {
      // ArrayRows must load this table first, because SetLegendDetailItem reads column data types
      // from it for parameters that are not doubles.
      this._allElementsDataTable = this._form.elementBrowser.GetAllElements();
      SubTransaction rollbackTransaction = new SubTransaction(this.DbDocument);
      SubTransaction subTransaction = null;
      if (rollbackTransaction.Start() != TransactionStatus.Started)
        return;
      try
      {
        List<DataGridViewColumn> columns = this.GetColumns(dataGridView);
        // The largest page's row count decides how many rows page one copies, so the copies can
        // also serve the fuller pages that follow.
        int maxRowCount = this._legendPagesData.Pages.Max(pag => pag.Rows.Count);
        int rowNumber = 0;
        int processedRowCount = 0;
        // totals collects the grand total across all pages and totalsPage1 collects page one only.
        // Both are null when grand totals are off, and AddTotal then returns without adding.
        Dictionary<string, double> totals = new Dictionary<string, double>();
        Dictionary<string, double> totalsPage1 = new Dictionary<string, double>();
        if (!this.DynamicLegend.AddGrandTotals)
        {
          totals = null;
          totalsPage1 = null;
        }
        subTransaction = new SubTransaction(this.DbDocument);
        subTransaction.Start();
        // Records the view parameter of each start-block legend component, in collector order.
        // SetLegendComponetsComponent later reads it by the same position, so both lists must come
        // from GetLegendComponents(StartBlock) in the same order.
        this.DynamicLegend.StartBlockViews = new List<int>();
        foreach (Element legendComponent in this.DynamicLegend.GetLegendComponents(this.DynamicLegend.StartBlock))
        {
          this.DynamicLegend.StartBlockViews.Add(ParameterUtilsAc.GetParameterValueAsInteger(legendComponent, BuiltInParameter.LEGEND_COMPONENT_VIEW, 0));
        }
        this.ArrayRows4View(this.DynamicLegend.StartBlock, this.DynamicLegend.RowsBlock, this.DynamicLegend.ColumnsBlock, elementSet, length, arrayDirection, dataGridView, columns, this._legendPagesData.Pages[0].Rows, totals, totalsPage1, ref rowNumber, maxRowCount);
        processedRowCount += this._legendPagesData.Pages[0].Rows.Count;
        subTransaction.Commit();
        this.DbDocument.Regenerate();
        for (int index = 1; index < this._legendPagesData.Pages.Count; ++index)
        {
          Dictionary<string, double> totalsPage2 = new Dictionary<string, double>();
          if (!this.DynamicLegend.AddGrandTotals)
            totalsPage2 = null;
          bool lastPage = false;
          // Example of the last-page test: with 30 grid rows and pages of 12, 12 and 6, page two
          // gives 12 + 12 = 24, which is below 30, while page three gives 24 + 6 = 30 and is
          // marked last.
          if (processedRowCount + this._legendPagesData.Pages[index].Rows.Count >= dataGridView.RowCount)
            lastPage = true;
          // views is looked up by page index plus one, so the second page (index 1) uses key 2. A
          // false return from ArrayNewPage undoes all pages.
          if (!this.ArrayNewPage(views[index + 1], length, arrayDirection, dataGridView, this._legendPagesData.Pages[index].Rows, columns, totals, totalsPage2, lastPage, ref rowNumber, index))
          {
            rollbackTransaction.RollBack();
            return;
          }
          processedRowCount += this._legendPagesData.Pages[index].Rows.Count;
        }
        this.DeleteRedundantElements(this._view, this.DynamicLegend.Rows, this.DynamicLegend.RowsBlock);
        rollbackTransaction.Commit();
        this.DbDocument.Regenerate();
      }
      catch (Exception)
      {
        // An inner sub-transaction that is still open must be ended before the enclosing one is
        // rolled back.
        if (subTransaction != null && subTransaction.GetStatus() == TransactionStatus.Started)
          subTransaction.RollBack();
        rollbackTransaction.RollBack();
      }
    }

    private int GetLegendComponentView(Element element)
    {
      return ParameterUtilsAc.GetParameterValueAsInteger(element, BuiltInParameter.LEGEND_COMPONENT_VIEW, 0);
    }

    private bool SetLegendComponentView(Element element, int value)
    {
      return ParameterUtilsAc.SetParameterValue(element, BuiltInParameter.LEGEND_COMPONENT_VIEW, value);
    }

    /// <summary>
    /// Collects the legend component instances owned by the view, leaving out element types. It
    /// returns null if the collection throws.
    /// </summary>
    private List<Element> GetLegendComponents(View view)
    {
      try
      {
        return new FilteredElementCollector(view.Document, view.Id).OfCategory(BuiltInCategory.OST_LegendComponents).WhereElementIsNotElementType().ToElements() as List<Element>;
      }
      catch
      {
        return null;
      }
    }

    /// <summary>
    /// Same collection as GetLegendComponents, but element types are not filtered out.
    /// </summary>
    private List<Element> GetLegendComponentsWhereElementIsElementType(View view)
    {
      try
      {
        return new FilteredElementCollector(view.Document, view.Id).OfCategory(BuiltInCategory.OST_LegendComponents).ToElements() as List<Element>;
      }
      catch
      {
        return null;
      }
    }

    /// <summary>
    /// Makes one pass over all non-type elements in the view. It replaces dimentions with a new
    /// list of every dimension found and returns the detail-component family instances whose family
    /// name matches _legendDetailItemName by a left-part comparison. On an exception it returns
    /// null, and dimentions may then hold only part of the view's dimensions.
    /// </summary>
    private List<Element> GetDetailItems(
      View view,
      ref List<Autodesk.Revit.DB.Dimension> dimentions)
    {
      try
      {
        FilteredElementCollector elementCollector = new FilteredElementCollector(view.Document, view.Id);
        IList<Element> elements = elementCollector.WhereElementIsNotElementType().ToElements();
        long detailComponentsCategoryId = this.DbDocument.Settings.Categories.get_Item(BuiltInCategory.OST_DetailComponents).Id.IntOrLong();
        List<Element> detailItems = new List<Element>();
        dimentions = new List<Autodesk.Revit.DB.Dimension>();
        foreach (Element element in elements)
        {
          if (element is Autodesk.Revit.DB.Dimension dimension)
            dimentions.Add(dimension);
          else if (element.Category != null && element.Category.Id.IntOrLong() == detailComponentsCategoryId && element is FamilyInstance)
          {
            Parameter familyParameter = ParameterUtilsAc.GetParameter(element, BuiltInParameter.ELEM_FAMILY_PARAM);
            if (familyParameter != null)
            {
              // The instance's family parameter names an element; that element's name parameter is
              // what gets matched. A non-string parameter is never a match.
              Parameter nameParameter = ParameterUtilsAc.GetParameter(CollectorUtils.GetElement(this.DbDocument, familyParameter.AsElementId()), BuiltInParameter.SYMBOL_NAME_PARAM);
              if (nameParameter != null && nameParameter.StorageType == StorageType.String && StringUtils.CompareByLeft(nameParameter.AsString(), this._legendDetailItemName))
                detailItems.Add(element);
            }
          }
        }
        return detailItems;
      }
      catch
      {
      }
      return null;
    }

    /// <summary>
    /// Fills one page in the current view. It copies the row template elements, registers their
    /// UIDs in rowsBlock, records the centres of the start block's components, and then walks the
    /// rows. Each row uses up countStartBlock legend components and detail items, plus one
    /// annotation symbol for the row number and one per matching column. Copied components and
    /// detail items left over at the end are deleted.
    /// </summary>
    private void ArrayRows4View(
      DynamicLegendSection startBlock,
      DynamicLegendSection rowsBlock,
      DynamicLegendSection columnsBlock,
      List<Element> elementSet,
      double length,
      ArrayDirection arrayDirection,
      DataGridView dataGridView,
      List<DataGridViewColumn> columns,
      List<DataGridViewRow> rows,
      Dictionary<string, double> totals,
      Dictionary<string, double> totalsPage,
      ref int rowNumber,
      int maxRowCount)
    {
      // Example copy count: a page of 8 rows with a largest page of 10, grand totals on and 3
      // pages gives 10 + 1 + 1 = 12.
      int arrayCount = rows.Count;
      if (maxRowCount > arrayCount)
        arrayCount = maxRowCount;
      if (this.DynamicLegend.AddGrandTotals)
        ++arrayCount;
      // The further pages are copied from these rows, and the last of them holds both its page's
      // total and the grand total.
      if (this.DynamicLegend.AddGrandTotals && this._legendPagesData.Pages.Count > 1)
        ++arrayCount;
      // rowsBlock UIDs are rebuilt as the columns block's UIDs followed by the new copies, so each
      // block covers those before it.
      this._arrayedElements = this.ArrayElements(elementSet, arrayCount, length, arrayDirection, this._view);
      rowsBlock.UIDs = new List<string>();
      foreach (string uid in columnsBlock.UIDs)
        rowsBlock.AddUid(uid);
      foreach (Element arrayedElement in this._arrayedElements)
        rowsBlock.AddUid(arrayedElement.UniqueId);
      // Symbols are taken from DynamicLegend.RowsBlock and then used strictly in sequence through
      // symbolIndex. Their order must therefore match the row-by-row, column-by-column order in
      // which values are written below.
      List<AnnotationSymbol> annotationSymbols = this.DynamicLegend.GetAnnotationSymbols(this.DynamicLegend.RowsBlock, this._legendFamilyNameShort);
      List<Element> rowsBlockLegendComponents = this.DynamicLegend.GetLegendComponents(rowsBlock);
      List<Element> startBlockLegendComponents = this.DynamicLegend.GetLegendComponents(startBlock);
      this.DynamicLegend.LegendComponentsLocations = new List<TelvoTor.Revit.Extentions.Serialization.XYZ>();
      // The centre of each start-block legend component's bounding box in this view is stored in
      // the legend's location list, in collector order.
      foreach (Element element in startBlockLegendComponents)
      {
        BoundingBoxXYZ boundingBox = element.get_BoundingBox(this._view);
        XYZ point = (boundingBox.Min + boundingBox.Max) / 2.0;
        this.DynamicLegend.AddLegendComponentsLocation(point);
      }
      List<Element> rowsBlockDetailItems = this.GetDetailItems(rowsBlock);
      List<Element> startBlockDetailItems = this.GetDetailItems(startBlock);
      this.DynamicLegend.DetailItemsLocations = new List<TelvoTor.Revit.Extentions.Serialization.XYZ>();
      foreach (Element element in startBlockDetailItems)
      {
        BoundingBoxXYZ boundingBox = element.get_BoundingBox(this._view);
        XYZ point = (boundingBox.Min + boundingBox.Max) / 2.0;
        this.DynamicLegend.AddDetailItemsLocation(point);
      }
      int startBlockLegendComponentsCount = startBlockLegendComponents.Count;
      int legendDetailItemsSBCount = 0;
      List<ParameterInfo> detailItemsDestinationParameters = null;
      // Without start-block detail items, the count stays 0 and detail items are never filled. The
      // parameter lookup reads rows[0], so a non-empty rows list is needed here.
      if (startBlockDetailItems != null)
      {
        legendDetailItemsSBCount = startBlockDetailItems.Count;
        detailItemsDestinationParameters = this.GetDetailItemsDestinationParameters(startBlockDetailItems, rows[0].DataGridView);
      }
      int symbolIndex = 0;
      int legendComponentIndex = 0;
      int detailItemIndex = 0;
      foreach (DataGridViewRow row in rows)
      {
        ++rowNumber;
        bool addRowNumber = true;
        if (!this.DynamicLegend.AddRowNumber)
          addRowNumber = false;
        // Without raster data, legend components are retyped from the row's element. With raster
        // data, ProceedRaster handles the row instead. Both advance legendComponentIndex through
        // the ref argument.
        if (this.DynamicLegend.RasterData == null)
          this.SetLegendComponetsComponent(this._view, columns, startBlockLegendComponentsCount, row, rowsBlockLegendComponents, ref legendComponentIndex);
        else
          this.ProceedRaster(this._view, row, length, arrayDirection, this.DynamicLegend.RowsBlock, ref legendComponentIndex);
        if (legendDetailItemsSBCount > 0)
          this.SetLegendDetailItem(this._view, legendDetailItemsSBCount, row, rowsBlockDetailItems, ref detailItemIndex, detailItemsDestinationParameters);
        if (addRowNumber)
        {
          ParameterUtilsAc.SetParameterValue(annotationSymbols[symbolIndex], GlobalConstantsDL.DynamicLegend_ParameterName, rowNumber.ToString());
          ++symbolIndex;
        }
        foreach (DataGridViewColumn dataGridViewColumn in columns)
        {
          // Only columns that map to a legend parameter, by name or by header text, get a symbol.
          // The totals row below applies the same test so the symbol sequence stays aligned.
          if (this.DynamicLegend == null || this.DynamicLegend.ContainsParameterByColumnName(dataGridViewColumn.Name) || this.DynamicLegend == null || this.DynamicLegend.ContainsParameterByColumnName(dataGridViewColumn.HeaderText))
          {
            try
            {
              // Page and grand totals are both updated from the same cell. An exception while
              // totalling is swallowed so the cell value below is still written.
              if (this.DynamicLegend.AddGrandTotals)
              {
                this.AddTotal(ref totals, dataGridViewColumn, row, dataGridView);
                this.AddTotal(ref totalsPage, dataGridViewColumn, row, dataGridView);
              }
            }
            catch
            {
            }
            ParameterUtilsAc.SetParameterValue(annotationSymbols[symbolIndex], GlobalConstantsDL.DynamicLegend_ParameterName, row.Cells[dataGridViewColumn.Name].Value.ToString());
            ++symbolIndex;
          }
        }
      }
      try
      {
        // The type cache is filled per runtime class in SetLegendComponetsComponent and cleared
        // after each page, so the next page looks the types up again.
        this._elementTypesDictionary.Clear();
      }
      catch
      {
      }
      // The totals row goes into the extra copy reserved above: "-" in the row-number slot, then
      // per matching column the page total or "-" when the column was not totalled.
      if (this.DynamicLegend.AddGrandTotals && totalsPage != null)
      {
        if (this.DynamicLegend.AddRowNumber)
        {
          ParameterUtilsAc.SetParameterValue(annotationSymbols[symbolIndex], GlobalConstantsDL.DynamicLegend_ParameterName, "-");
          ++symbolIndex;
        }
        foreach (DataGridViewColumn dataGridViewColumn in columns)
        {
          // Only the columns that have a symbol in the rows above take one here too.
          if (symbolIndex < annotationSymbols.Count && (this.DynamicLegend.ContainsParameterByColumnName(dataGridViewColumn.Name) || this.DynamicLegend.ContainsParameterByColumnName(dataGridViewColumn.HeaderText)))
          {
            if (totalsPage.ContainsKey(dataGridViewColumn.Name))
            {
              this.UpdateTotal(annotationSymbols[symbolIndex], totalsPage, dataGridViewColumn.Name, dataGridView);
              ++symbolIndex;
            }
            else
            {
              ParameterUtilsAc.SetParameterValue(annotationSymbols[symbolIndex], GlobalConstantsDL.DynamicLegend_ParameterName, "-");
              ++symbolIndex;
            }
          }
        }
      }
      // Copies beyond those consumed by the rows are deleted, for example when this page has fewer
      // rows than the largest page.
      for (int index = legendComponentIndex; index < rowsBlockLegendComponents.Count; ++index)
        DocumentUtils.DeleteElement(this.DbDocument, rowsBlockLegendComponents[index]);
      for (int index = detailItemIndex; index < rowsBlockDetailItems.Count; ++index)
        DocumentUtils.DeleteElement(this.DbDocument, rowsBlockDetailItems[index]);
    }

    /// <summary>
    /// Writes one total into a symbol. The default text is the plain double. In an imperial
    /// document, a key made of the formatted-field prefix plus an existing grid column's name is
    /// formatted as a length instead. Such keys hold values summed from the unprefixed column by
    /// AddTotal.
    /// </summary>
    private void UpdateTotal(
      AnnotationSymbol annotationSymbol,
      Dictionary<string, double> totalsPage,
      string dcName,
      DataGridView dataGridView)
    {
      string key = dcName;
      string text = totalsPage[key].ToString();
      if (this.DbDocument.DisplayUnitSystem == DisplayUnit.IMPERIAL && key.Length > this._formatedFieldPrefixLength && key.Substring(0, this._formatedFieldPrefixLength) == GlobalConstantsDL.FormatedFieldPrefix)
      {
        string columnName = key.Substring(this._formatedFieldPrefixLength);
        if (dataGridView.Columns.Contains(columnName))
          text = MyUnit.ConvertLengthFromApiToVisibleStringValue(totalsPage[key], this.DbDocument, false);
      }
      ParameterUtilsAc.SetParameterValue(annotationSymbol, GlobalConstantsDL.DynamicLegend_ParameterName, text);
    }

    /// <summary>
    /// Adds a row's cell value to totals under the column's own name. In an imperial document, a
    /// prefixed formatted column is read through its unprefixed twin when the grid has one. Cells
    /// that are not numeric, a null totals dictionary, and parameters whose "Total" flag is not
    /// true are all skipped.
    /// </summary>
    private void AddTotal(
      ref Dictionary<string, double> totals,
      DataGridViewColumn dc,
      DataGridViewRow dr,
      DataGridView dataGridView)
    {
      string columnName = dc.Name;
      if (this.DbDocument.DisplayUnitSystem == DisplayUnit.IMPERIAL && columnName.Length > this._formatedFieldPrefixLength && columnName.Substring(0, this._formatedFieldPrefixLength) == GlobalConstantsDL.FormatedFieldPrefix)
      {
        string baseColumnName = columnName.Substring(this._formatedFieldPrefixLength);
        if (dataGridView.Columns.Contains(baseColumnName))
          columnName = baseColumnName;
      }
      if (!StringUtils.IsNumeric(dr.Cells[columnName].Value.ToString()) || dr.Cells[columnName].Value is DBNull)
        return;
      double value = Convert.ToDouble(dr.Cells[columnName].Value);
      if (totals == null)
        return;
      ParameterInfo selectedParameter = this.DynamicLegend.GetSelectedParameter(columnName);
      if (selectedParameter == null || !KeyValue.GetItemValueAsBoolean(selectedParameter.KeyValueList, "Total"))
        return;
      // The key is dc.Name, the possibly prefixed name, not the column actually read. This lets
      // UpdateTotal recognise the prefix and format the sum.
      if (totals.ContainsKey(dc.Name))
        totals[dc.Name] += value;
      else
        totals.Add(dc.Name, value);
    }

    /// <summary>
    /// Points each of the row's copied components at the row element's type. A component is hidden
    /// when the row has no element or no type can be found. legendComponentIndex advances once per start-block
    /// component either way, to keep components in step with rows.
    /// </summary>
    private void SetLegendComponetsComponent(
      View view,
      List<DataGridViewColumn> columns,
      int countStartBlockLegendComponents,
      DataGridViewRow row,
      List<Element> legendComponents,
      ref int legendComponentIndex)
    {
      // The hidden "AGAElementHid" cell carries the row's element info. A null value hides every
      // component for this row.
      ElementInfoCS valueOfEHCell = row.Cells["AGAElementHid"].Value as ElementInfoCS;
      for (int index = 0; index < countStartBlockLegendComponents; ++index)
      {
        if (valueOfEHCell == null)
        {
          ViewUtils.HideElement(view, legendComponents[legendComponentIndex]);
          ++legendComponentIndex;
          continue;
        }
        ElementType elementType = null;
        // An editable entry already holds the type. A read-only family instance is matched to a
        // symbol by type name, family and category. Any other element is matched by
        // family-and-type name among the cached types of its runtime class.
        if (!valueOfEHCell.ReadOnly)
          elementType = valueOfEHCell.Element as ElementType;
        else if (valueOfEHCell.Element is FamilyInstance)
        {
          FamilySymbol familySymbol = CollectorUtils.GetFamilySymbolBySymbolNameFamilyNameAndCategory(this.DbDocument, valueOfEHCell.Type, valueOfEHCell.Family, valueOfEHCell.Element.Category);
          if (familySymbol != null)
            elementType = familySymbol;
        }
        else
        {
          try
          {
            System.Type type = valueOfEHCell.Element.GetType();
            if (!this._elementTypesDictionary.ContainsKey(type))
            {
              this._elementTypesDictionary[type] = CollectorUtils.GetElementTypesOfClass(this.DbDocument, valueOfEHCell.Element.GetType());
            }
            if (this._elementTypesDictionary.ContainsKey(type) && this._elementTypesDictionary[type] != null && this._elementTypesDictionary[type].Count > 0)
            {
              Element element = this._elementTypesDictionary[type].Where(typeCandidate => ElementInfoUtils.GetFamilyAndTypeName(typeCandidate, false) == valueOfEHCell.Family_And_Type).FirstOrDefault();
              if (element != null)
                elementType = element as ElementType;
            }
          }
          catch
          {
          }
        }
        if (elementType == null)
        {
          ViewUtils.HideElement(view, legendComponents[legendComponentIndex]);
        }
        else
        {
          Element element = legendComponents[legendComponentIndex];
          int startBlockView = this.DynamicLegend.StartBlockViews[index];
          ParameterUtilsAc.SetParameterValue(element, BuiltInParameter.LEGEND_COMPONENT, elementType.Id);
          // A stored view value of 0 leaves the copied component's view parameter as it is.
          if (startBlockView != 0)
          {
            if (elementType.Category.Id.IntOrLong() == (long)BuiltInCategory.OST_Doors || elementType.Category.Id.IntOrLong() == (long)BuiltInCategory.OST_Windows)
            {
              // For doors and windows whose start-block view is -7 or -6, the value is chosen per
              // row: a swing-direction cell equal to the first parameter value gives -7, any other
              // value gives -6. A "varies" cell or a missing column keeps the start-block value.
              if (startBlockView == -7 || startBlockView == -6)
              {
                string sourceParameterName = null;
                string firstParameterValue = null;
                this.DynamicLegend.GetSwingDirectionParameterValue(columns, this._legendDetailItemName, ref sourceParameterName, ref firstParameterValue);
                if (sourceParameterName != null && firstParameterValue != null && row.DataGridView.Columns.Contains(sourceParameterName) && row.Cells[sourceParameterName].Value.ToString() != Ac.Mui.Localization.GetString("globalCaptionVaries"))
                {
                  if (row.Cells[sourceParameterName].Value.ToString() == firstParameterValue)
                    startBlockView = -7;
                  else
                    startBlockView = -6;
                }
              }
            }
            ParameterUtilsAc.SetParameterValue(element, BuiltInParameter.LEGEND_COMPONENT_VIEW, startBlockView);
          }
        }
        ++legendComponentIndex;
      }
    }

    /// <summary>
    /// Fills each copied detail item for the row with the start-block destination parameters, each
    /// item in its own sub-transaction. An item is hidden when the row has no element info, no type
    /// is found, there are no destination parameters, or setting a parameter fails. currentIndex
    /// advances once per start-block item in every case.
    /// </summary>
    private void SetLegendDetailItem(
      View view,
      int countStartBlockDetailItems,
      DataGridViewRow dr,
      List<Element> detailItems,
      ref int currentIndex,
      List<ParameterInfo> detailItemsSBParameterInfo)
    {
      ElementInfoCS valueOfEHCell = dr.Cells["AGAElementHid"].Value as ElementInfoCS;
      // The cell list is used only to test whether the grid has a column for a given parameter
      // name.
      List<DataGridViewCell> cells = new List<DataGridViewCell>();
      for (int cellIndex = 0; cellIndex < dr.Cells.Count; ++cellIndex)
        cells.Add(dr.Cells[cellIndex]);
      for (int index = 0; index < countStartBlockDetailItems; ++index)
      {
        if (valueOfEHCell == null)
        {
          ViewUtils.HideElement(view, detailItems[currentIndex]);
        }
        else
        {
          ElementType elementType = null;
          if (!valueOfEHCell.ReadOnly)
          {
            elementType = valueOfEHCell.Element as ElementType;
          }
          else
          {
            FamilySymbol familySymbol = CollectorUtils.GetFamilySymbolBySymbolNameFamilyNameAndCategory(this.DbDocument, valueOfEHCell.Type, valueOfEHCell.Family, valueOfEHCell.Element.Category);
            if (familySymbol != null)
              elementType = familySymbol;
          }
          if (elementType == null)
          {
            ViewUtils.HideElement(view, detailItems[currentIndex]);
          }
          else
          {
            if (detailItemsSBParameterInfo == null || detailItemsSBParameterInfo != null && detailItemsSBParameterInfo.Count == 0)
            {
              ViewUtils.HideElement(view, detailItems[currentIndex]);
            }
            else
            {
              SubTransaction subTransaction = new SubTransaction(this.DbDocument);
              subTransaction.Start();
              bool succeeded = true;
              Element element = detailItems[currentIndex];
              foreach (ParameterInfo parameterInfo in detailItemsSBParameterInfo)
              {
                try
                {
                  if (parameterInfo.StorageType == StorageType.Double)
                  {
                    // In an imperial document, a formatted column for the parameter is preferred
                    // and set as a display string. Otherwise the unformatted cell is parsed and
                    // converted to API units, or, when there is no such column, the value is read
                    // directly from the row's element.
                    if (this.DbDocument.DisplayUnitSystem == DisplayUnit.IMPERIAL)
                    {
                      string name = GlobalConstantsDL.FormatedFieldPrefix + parameterInfo.Name;
                      if (dr.DataGridView.Columns.Contains(name))
                      {
                        ParameterUtilsAc.SetParameterValueString(element, parameterInfo.Name, dr.Cells[name].Value.ToString());
                        continue;
                      }
                    }
                    double result = 0.0;
                    if (cells.Any(c => c.OwningColumn.Name == parameterInfo.Name))
                    {
                      if (double.TryParse(dr.Cells[parameterInfo.Name].Value.ToString(), out result))
                      {
                        double apiValue = UnitsToApiConversionExtensionMethods.Parameter_DUT_ToApi(result, parameterInfo.P);
                        ParameterUtilsAc.SetParameterValue(element, parameterInfo.Name, apiValue);
                      }
                    }
                    else
                    {
                      ElementInfoCS rowElementInfo = dr.Cells["AGAElementHid"].Value as ElementInfoCS;
                      if (rowElementInfo != null)
                      {
                        double? valueNullable = ParameterUtilsAc.GetParameterValueAsDoubleNullable(rowElementInfo.Element, parameterInfo.Name);
                        if (valueNullable.HasValue)
                          ParameterUtilsAc.SetParameterValue(element, parameterInfo.Name, (object) valueNullable.Value);
                      }
                    }
                  }
                  else
                  {
                    // Non-double parameters are set with the column's data type from
                    // _allElementsDataTable, which ArrayRows loads.
                    System.Type dataType = this._allElementsDataTable.Columns[parameterInfo.Name].DataType;
                    ParameterUtilsAc.SetParameterValue(element, parameterInfo.Name, dr.Cells[parameterInfo.Name].Value, dataType);
                  }
                }
                catch
                {
                  // Hiding comes after the rollback, so the rollback does not undo it. The
                  // remaining parameters of this item are skipped.
                  subTransaction.RollBack();
                  ViewUtils.HideElement(view, detailItems[currentIndex]);
                  succeeded = false;
                  break;
                }
              }
              try
              {
                if (element != null)
                {
                  // Regeneration and frame correction run whether or not the parameters were set,
                  // and errors there are ignored.
                  this.DbDocument.Regenerate();
                  this.CorrectFramePosition(view, element);
                }
              }
              catch
              {
              }
              if (succeeded)
                subTransaction.Commit();
            }
          }
        }
        ++currentIndex;
      }
    }

    /// <summary>
    /// Moves a frame detail item so its bottom centre meets the bottom centre of the single legend
    /// component under it. Both bottoms are first raised by their "Sill Height" value when one
    /// exists. Any exception, or anything other than exactly one legend component at the frame's
    /// centre, leaves the item where it is.
    /// </summary>
    private void CorrectFramePosition(View view, Element frameDetailItem)
    {
      try
      {
        BoundingBoxXYZ boundingBox = frameDetailItem.get_BoundingBox(view);
        object parameterValue = ParameterUtilsAc.GetParameterValue(frameDetailItem, "Sill Height");
        boundingBox.Min = new XYZ(boundingBox.Min.X, boundingBox.Min.Y + (parameterValue == null ? 0.0 : (double) parameterValue), boundingBox.Min.Z);
        XYZ center = (boundingBox.Min + boundingBox.Max) / 2.0;
        // Finds the elements owned by the view whose bounding box contains the frame's adjusted
        // centre.
        IList<Element> elements = new FilteredElementCollector(this.DbDocument).OwnedByView(view.Id).WherePasses(new BoundingBoxContainsPointFilter(center)).ToElements();
        if (elements == null || elements.Count != 1 || elements[0].Category == null || !(elements[0].Category.Id != null) || elements[0].Category.Id.IntOrLong() != (long)BuiltInCategory.OST_LegendComponents)
          return;
        center = new XYZ(center.X, boundingBox.Min.Y, center.Z);
        BoundingBoxXYZ componentBoundingBox = elements[0].get_BoundingBox(view);
        parameterValue = ParameterUtilsAc.GetParameterValue(elements[0], "Sill Height");
        componentBoundingBox.Min = new XYZ(componentBoundingBox.Min.X, componentBoundingBox.Min.Y + (parameterValue == null ? 0.0 : (double) parameterValue), componentBoundingBox.Min.Z);
        XYZ componentCenter = (componentBoundingBox.Min + componentBoundingBox.Max) / 2.0;
        XYZ componentBottomCenter = new XYZ(componentCenter.X, componentBoundingBox.Min.Y, componentCenter.Z);
        if (PointUtils.IsTwoPointsEqual(center, componentBottomCenter))
          return;
        // Example: frame bottom centre (2, 1, 0) and component bottom centre (2, 1.5, 0) give an
        // offset of (0, 0.5, 0), which lifts the frame.
        XYZ offset = componentBottomCenter - center;
        TransformationUtils.Move(this.DbDocument, frameDetailItem, offset);
      }
      catch
      {
      }
    }
  }
}
