/*
 * Builds extra legend pages in a Revit view from a template legend. ArrayNewPage aligns the view's
 * legend components and detail items with the template, arrays them once per data grid row, fills
 * their values and records every element's unique id in a new serialized page. The
 * DeleteRedundantElements overloads project elements onto the array direction and delete text
 * notes, tag symbols and detail curves that lie past the last useful row. The tag helpers
 * recognise legend annotation symbols by a family name prefix and write their string parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using TelvoTor.Geometry;
using TelvoTor.Utilities.Extensions;
using View = Autodesk.Revit.DB.View;

namespace TelvoTor.Revit.DynamicLegend
{
public partial class Legend
{
/// <summary>
/// Returns the input list unchanged when it is empty or only one copy is asked for. Otherwise it
/// arrays the whole set count times in the given direction, with no association, and returns the
/// new elements kept in _arrayedElements. For any direction other than Right or Down the switch
/// does nothing, and the field's current value is returned.
/// </summary>
private List<Element> ArrayElements(List<Element> elementSet, int count, double length, Global.ArrayDirection arrayDirection, View view)
{
try
{
if (elementSet.Count == 0 || count == 1)
{
return elementSet;
}
switch (arrayDirection)
{
case Global.ArrayDirection.Right:
// Right steps along +X by length and Down along −Y, as the picked line runs.
_arrayedElements = ElementUtils.TransformationUtils.ArrayWithoutAssociate(DbDocument, elementSet, count, false, new XYZ(length, 0.0, 0.0), view);
break;
case Global.ArrayDirection.Down:
_arrayedElements = ElementUtils.TransformationUtils.ArrayWithoutAssociate(DbDocument, elementSet, count, false, new XYZ(0.0, length * -1.0, 0.0), view);
break;
}
return _arrayedElements;
}
catch (Exception ex)
{
UtilitiesDynamicLegend.ShowMessage("message003");
throw ex;
}
}
/// <summary>
/// Acts only on an annotation symbol whose type's family name starts with _legendFamilyNameShort.
/// It reaches the family name through the type element found by the instance's type parameter, and
/// returns false for anything else.
/// </summary>
private bool SetAnnotationSymbol(Element element, string value)
{
if (element is AnnotationSymbol)
{
var typeParameter = ElementUtils.ParameterUtilsAc.GetParameter(element, BuiltInParameter.ELEM_TYPE_PARAM);
if (typeParameter != null)
{
var familyNameParameter = ElementUtils.ParameterUtilsAc.GetParameter(ElementUtils.CollectorUtils.GetElement(DbDocument, typeParameter.AsElementId()), BuiltInParameter.SYMBOL_FAMILY_NAME_PARAM);
if (familyNameParameter != null)
{
// PadRight keeps Substring from throwing on names shorter than the prefix. For example, with
// prefix "AB", the name "A" pads to "A  " and gives "A ", which fails the check. The name "ABC"
// gives "AB", which passes.
if (familyNameParameter.AsString().PadRight(_legendFamilyNameShort.Length + 1).Substring(0, _legendFamilyNameShort.Length) == _legendFamilyNameShort)
{
foreach (var item in ElementUtils.ParameterUtilsAc.ParametersSet(element))
{
var elementParameter = item as Parameter;
if (elementParameter != null && elementParameter.StorageType == StorageType.String)
{
// Only the first string parameter found is written, and Set's result is returned at once. Any
// later string parameters keep their old values.
return elementParameter.Set(value);
}
}
}
}
}
}
return false;
}
/// <summary>
/// Collects the RowsBlock elements that pass the same legend family prefix test as
/// SetAnnotationSymbol, keeping only those that expose at least one string parameter.
/// </summary>
private List<AnnotationSymbol> GetRowsBlockAnnotationSymbols()
{
List<AnnotationSymbol> annotationSymbols = new List<AnnotationSymbol>();
foreach (var item in DynamicLegend.RowsBlock.UIDs)
{
Element element = ElementUtils.CollectorUtils.GetElement(DbDocument, item);
if (element is AnnotationSymbol)
{
var typeParameter = ElementUtils.ParameterUtilsAc.GetParameter(element, BuiltInParameter.ELEM_TYPE_PARAM);
if (typeParameter != null)
{
var familyNameParameter = ElementUtils.ParameterUtilsAc.GetParameter(ElementUtils.CollectorUtils.GetElement(DbDocument, typeParameter.AsElementId()), BuiltInParameter.SYMBOL_FAMILY_NAME_PARAM);
if (familyNameParameter != null)
{
if (familyNameParameter.AsString().PadRight(_legendFamilyNameShort.Length + 1).Substring(0, _legendFamilyNameShort.Length) == _legendFamilyNameShort)
{
// A symbol with a string parameter is added once.
foreach (var parameter in ElementUtils.ParameterUtilsAc.ParametersSet(element))
{
var elementParameter = parameter as Parameter;
if (elementParameter != null && elementParameter.StorageType == StorageType.String)
{
annotationSymbols.Add(element as AnnotationSymbol);
break;
}
}
}
}
}
}
}
return annotationSymbols;
}
/// <summary>
/// Unlike SetAnnotationSymbol, this writes the localized empty caption into every string parameter
/// of each matching selected symbol.
/// </summary>
private void SetTagsEmpty()
{
var textEmpty = Ac.Mui.Localization.GetString("globalCaptionEmpty");
foreach (var element in _legendBlockSelectedElements)
{
try
{
if (element is AnnotationSymbol)
{
var typeParameter = ElementUtils.ParameterUtilsAc.GetParameter(element, BuiltInParameter.ELEM_TYPE_PARAM);
if (typeParameter != null)
{
var familyNameParameter = ElementUtils.ParameterUtilsAc.GetParameter(ElementUtils.CollectorUtils.GetElement(DbDocument, typeParameter.AsElementId()), BuiltInParameter.SYMBOL_FAMILY_NAME_PARAM);
if (familyNameParameter != null)
{
if (familyNameParameter.AsString().PadRight(_legendFamilyNameShort.Length + 1).Substring(0, _legendFamilyNameShort.Length) == _legendFamilyNameShort)
{
foreach (var item in ElementUtils.ParameterUtilsAc.ParametersSet(element))
{
var elementParameter = item as Parameter;
if (elementParameter != null && elementParameter.StorageType == StorageType.String)
{
elementParameter.Set(textEmpty);
}
}
}
}
}
}
}
catch (Exception)
{
// A failure on one element is ignored, so the rest of the selection is still cleared.
continue;
}
}
}
/// <summary>
/// Clears tags in a stored section by the named legend parameter, using the section's own prefix
/// lookup instead of the type and family test.
/// </summary>
private void SetTagsEmpty(Serialization.DynamicLegendSection section)
{
var textEmpty = Ac.Mui.Localization.GetString("globalCaptionEmpty");
foreach (AnnotationSymbol item in DynamicLegend.GetAnnotationSymbols(section, _legendFamilyNameShort))
{
ElementUtils.ParameterUtilsAc.SetParameterValue(item, GlobalConstantsDL.DynamicLegend_ParameterName, textEmpty);
}
}
/// <summary>
/// Family instances, walls, floors and roofs are accepted. In the ceilings category only non-type
/// elements pass, because HostObjAttributes there is a ceiling type. A null element fails both
/// branches and returns false.
/// </summary>
private bool IsTypeSupported(Element oElement)
{
if (oElement is FamilyInstance || oElement is Wall || oElement is Floor || oElement is RoofBase)
{
return true;
}
else if (oElement != null && oElement.Category != null && oElement.Category.Id.IntOrLong() == (long)BuiltInCategory.OST_Ceilings)
{
if (oElement is HostObjAttributes)
{
return false;
}
return true;
}
return false;
}
/// <summary>
/// Returns false without changing anything unless the view holds exactly one legend component or
/// raster data exists. On success it adds a Page holding the view's ids to DynamicLegend.Pages. The
/// rows list must not be empty, because rows[0] is read when the template has detail items.
/// </summary>
private bool ArrayNewPage(View view, double length, Global.ArrayDirection arrayDirection, DataGridView dataGridView, List<DataGridViewRow> rows, List<DataGridViewColumn> columns, Dictionary<string, double> totals, Dictionary<string, double> totalsPage, bool writeGrandTotal, ref int rowNumber, int pageIndex)
{
var legendComponents = GetLegendComponents(view);
if (legendComponents.Count != 1 && DynamicLegend.RasterData == null)
{
return false;
}
AnnotationSymbol legendComponentsAnnotationSymbol = null;
List<Dimension> dimensions = null;
var detailItems = GetDetailItems(view, ref dimensions);
List<Element> copyElements = new List<Element>();
var legendComponentsStartBlock = DynamicLegend.GetLegendComponents(DynamicLegend.StartBlock);
var detailItemsStartBlock = GetDetailItems(DynamicLegend.StartBlock);
// When the template start block has no detail items, the view's detail items are deleted and read
// again, so none of them are copied into the page rows.
if (detailItemsStartBlock.Count == 0 && detailItems.Count > 0)
{
ElementSet eset = new ElementSet();
foreach (var item in detailItems)
{
eset.Insert(item);
}
ElementUtils.DocumentUtils.DeleteElement(DbDocument, eset);
detailItems = GetDetailItems(view, ref dimensions);
}
// Legend components get the same treatment: if the template has none, the view's own are deleted
// and the list is rebuilt.
if (legendComponentsStartBlock.Count == 0 && legendComponents.Count > 0)
{
ElementSet eset = new ElementSet();
foreach (var item in legendComponents)
{
eset.Insert(item);
}
ElementUtils.DocumentUtils.DeleteElement(DbDocument, eset);
legendComponents = GetLegendComponents(view);
}
if (DynamicLegend.Pages == null)
{
DynamicLegend.Pages = new List<Serialization.Page>();
}
//Create page and DynamicLegend data
var page = new Serialization.Page();
// PageNameIndex is one-based, so pageIndex 0 is stored as 1.
page.PageNameIndex = pageIndex + 1;
page.ViewName = view.Name;
page.ViewUid = view.UniqueId;
page.DynamicLegend = new Serialization.DynamicLegend();
page.DynamicLegend.StartBlock = new Serialization.DynamicLegendSection();
page.DynamicLegend.RowsBlock = new Serialization.DynamicLegendSection();
if (legendComponents.Count == 1)
{
page.DynamicLegend.AddSectionUid(page.DynamicLegend.StartBlock, legendComponents[0].UniqueId);
}
//Create rows
List<Element> createdElements = new List<Element>();
// This makes one component per template component. For example, a template with 3 components and a
// view with 1 gives arrayCount 2. The view's component is then arrayed 3 times, 1 unit apart along
// X. Array results with no category are dropped.
int arrayCount = legendComponentsStartBlock.Count - legendComponents.Count;
if (arrayCount > 0)
{
foreach (var item in ElementUtils.TransformationUtils.ArrayWithoutAssociate(view, new List<Element>() { legendComponents[0] }, arrayCount + 1, false, new XYZ(1.0, 0.0, 0.0)))
{
if (item.Category != null)
{
createdElements.Add(item);
}
}
}
else if (legendComponents.Count == 1)
{
createdElements.Add(legendComponents[0]);
}
SubTransaction subTransaction = new SubTransaction(view.Document);
subTransaction.Start();
// Template component i is paired with created element i, so createdElements must hold at least as
// many items as the template. Each pair gets its parameters copied and joins copyElements for the
// row array.
for (int i = 0; i < legendComponentsStartBlock.Count; i++)
{
var legendComponent = legendComponentsStartBlock[i];
var createdElement = createdElements[i];
TransferLegendComponentParams(legendComponent, createdElement);
page.DynamicLegend.RowsBlock.AddUid(createdElement.UniqueId);
copyElements.Add(createdElement);
}
// detail Items
if (detailItems != null)
{
// A detail item is carried into the page only when exactly one remains in the view. It and every
// dimension are recorded in both the rows block and the start block.
if (detailItems.Count == 1)
{
createdElements.Add(detailItems[0]);
page.DynamicLegend.RowsBlock.AddUid(detailItems[0].UniqueId);
page.DynamicLegend.StartBlock.AddUid(detailItems[0].UniqueId);
copyElements.Add(detailItems[0]);
}
if (dimensions != null)
{
foreach (var dimension in dimensions)
{
createdElements.Add(dimension);
page.DynamicLegend.RowsBlock.AddUid(dimension.UniqueId);
page.DynamicLegend.StartBlock.AddUid(dimension.UniqueId);
copyElements.Add(dimension);
}
}
}
// Committing and regenerating here brings the new elements' bounding boxes up to date before they
// are moved.
subTransaction.Commit();
view.Document.Regenerate();
// move elements into new positions defined from template first page of DynamicLegend
subTransaction = new SubTransaction(view.Document);
subTransaction.Start();
// Each created component is moved so its bounding box midpoint lands on the template location
// stored at the same index. Gaps of 0.001 or less are left unmoved.
for (int i = 0; i < legendComponentsStartBlock.Count; i++)
{
var legendComponent = createdElements[i];
var bb = legendComponent.get_BoundingBox(view);
var legendComponentsLocationsXYZ = DynamicLegend.LegendComponentsLocations[i].GetXYZ();
var bbMid = Geometry.BoundingBoxUtils.GetBoundingBoxMidPoint(bb);
if (legendComponentsLocationsXYZ.DistanceTo(bbMid) > 0.001)
{
var offset = legendComponentsLocationsXYZ - bbMid;
ElementUtils.TransformationUtils.Move(DbDocument, legendComponent, offset);
}
}
if (detailItems != null)
{
// The page view keeps at most one detail item, however many the template holds.
for (int i = 0; i < detailItemsStartBlock.Count && i < detailItems.Count; i++)
{
var detailItem = detailItems[i];
var bb = detailItem.get_BoundingBox(view);
var detailItemLocation = DynamicLegend.DetailItemsLocations[i].GetXYZ();
var bbMid = Geometry.BoundingBoxUtils.GetBoundingBoxMidPoint(bb);
if (detailItemLocation.DistanceTo(bbMid) > 0.001)
{
var offset = detailItemLocation - bbMid;
ElementUtils.TransformationUtils.Move(DbDocument, detailItem, offset);
}
}
}
subTransaction.Commit();
view.Document.Regenerate();
//array
subTransaction = new SubTransaction(view.Document);
subTransaction.Start();
// Each element gathered above is arrayed once per data row, and every arrayed copy's unique id
// joins the page rows block.
int rowCount = rows.Count;
var itemsStep = ArrayElements(copyElements, rowCount, length, arrayDirection, view);
foreach (var item in itemsStep)
{
page.DynamicLegend.RowsBlock.AddUid(item.UniqueId);
}
// This fills the new rows from the grid and the totals. It may set
// legendComponentsAnnotationSymbol, which later decides whether trailing elements get trimmed.
SetSectionElementsInNewLegend(view, DynamicLegend.RowsBlock, ref page.DynamicLegend.RowsBlock, dataGridView, rows, columns, totals, totalsPage, writeGrandTotal, ref rowNumber, ref legendComponentsAnnotationSymbol);
var legendComponentsRowsBlock = DynamicLegend.GetLegendComponents(page.DynamicLegend.RowsBlock);
var detailItemsRowsBlock = GetDetailItems(page.DynamicLegend.RowsBlock);
var detailItemsTemplateRowsBlock = GetDetailItems(DynamicLegend.StartBlock);
List<TelvoTor.ElementExtentions.ParameterInfo> detailItemsParameters = null;
int templateDetailItemsCount = 0;
if (detailItemsTemplateRowsBlock != null)
{
templateDetailItemsCount = detailItemsTemplateRowsBlock.Count;
detailItemsParameters = GetDetailItemsDestinationParameters(detailItemsTemplateRowsBlock, rows[0].DataGridView);
}
// Both counters are passed by reference, so each row continues from the index the previous row
// left off at.
int counterComponents = 0;
int counterDetIt = 0;
foreach (DataGridViewRow row in rows)
{
if (legendComponentsRowsBlock.Count > 0)
{
SetLegendComponetsComponent(view, columns, legendComponentsStartBlock.Count, row, legendComponentsRowsBlock, ref counterComponents);
if (templateDetailItemsCount > 0)
{
// A row of the page holds the one detail item its view kept, however many the template holds.
SetLegendDetailItem(view, Math.Min(detailItemsTemplateRowsBlock.Count, detailItems.Count), row, detailItemsRowsBlock, ref counterDetIt, detailItemsParameters);
}
}
else if (DynamicLegend.RasterData != null)
{
ProceedRaster(view, row, length, arrayDirection, page.DynamicLegend.RowsBlock, ref counterComponents);
}
}
subTransaction.Commit();
view.Document.Regenerate();
// Trimming runs only when filling the section produced an annotation symbol to measure from.
if (legendComponentsAnnotationSymbol != null)
{
List<Element> elements = page.DynamicLegend.RowsBlock.GetElements(DbDocument);
DeleteRedundantElements(view, arrayDirection, elements, ref legendComponentsAnnotationSymbol);
}
// data serialization
DynamicLegend.Pages.Add(page);
// The record written into the view is a fresh legend holding only page data, and that data names
// the field _view rather than the view argument.
Serialization.DynamicLegend dynamicLegend = new Serialization.DynamicLegend();
dynamicLegend.PageData = new Serialization.PageData(_view.Name, _view.UniqueId);
dynamicLegend.Serialize(view);
return true;
}
/// <summary>
/// Projects each element's bounding box minimum onto an unbound line through the origin along the
/// array direction. Detail curves also add their maximum, so each curve has two entries. Text notes
/// and symbols past maxLength, and curves past maxLengthLine, are then deleted. Nothing happens
/// when the direction has no vector.
/// </summary>
private void DeleteRedundantElements(View view, Global.ArrayDirection arrayDirection, List<Element> elements, double maxLength, double maxLengthLine)
{
var directionVector = GetArrayDirectionVector(arrayDirection);
if (directionVector != null)
{
List<ElementData> ed = new List<ElementData>();
var line = LineUtils.NewLineUnbound(new XYZ(0.0, 0.0, 0.0), directionVector);
foreach (var element in elements)
{
var bb = element.get_BoundingBox(view);
var pj = ProjectionUtils.GetPointProjected(line, bb.Min);
ed.Add(new ElementData(pj, element));
if (element is DetailCurve)
{
var pj1 = ProjectionUtils.GetPointProjected(line, bb.Max);
ed.Add(new ElementData(pj1, element));
}
}
DeleteRedundantElementsByFirstElement(typeof(TextNote), ed, maxLength);
DeleteRedundantElementsByFirstElement(typeof(AnnotationSymbol), ed, maxLength);
DeleteRedundantDetailCurve(ed, maxLengthLine, line);
}
}
/// <summary>
/// Here the cut-off length comes from where redundantAS sits relative to the first annotation
/// symbol, rather than being passed in. Elements whose bounding box cannot be read are skipped.
/// </summary>
private void DeleteRedundantElements(View view, Global.ArrayDirection arrayDirection, List<Element> elements, ref AnnotationSymbol redundantAS)
{
var directionVector = GetArrayDirectionVector(arrayDirection);
if (directionVector != null)
{
List<ElementData> ed = new List<ElementData>();
var line = LineUtils.NewLineUnbound(new XYZ(0.0, 0.0, 0.0), directionVector);
foreach (var element in elements)
{
try
{
var bb = element.get_BoundingBox(view);
var pj = ProjectionUtils.GetPointProjected(line, bb.Min);
ed.Add(new ElementData(pj, element));
if (element is DetailCurve)
{
var pj1 = ProjectionUtils.GetPointProjected(line, bb.Max);
ed.Add(new ElementData(pj1, element));
}
}
catch (Exception)
{
continue;
}
}
// detect
var source = ed.Where(o => o.Element.GetType() == typeof(AnnotationSymbol)).Select(o => o.Point).First();
var bbNewAnnotationSymbol = redundantAS.get_BoundingBox(view);
var bbNewAnnotationSymbolMin = ProjectionUtils.GetPointProjected(line, bbNewAnnotationSymbol.Min);
var detailLine = ElementUtils.CollectorUtils.GetElement(DbDocument, DynamicLegend.Rows.SelectedUID) as DetailLine;
if (detailLine != null)
{
var curveDetailLine = Geometry.LocationUtils.GetLocationCurveCurve(detailLine);
var length = source.DistanceTo(bbNewAnnotationSymbolMin) - curveDetailLine.Length / 2;
DeleteRedundantElementsByFirstElement(typeof(TextNote), ed, length);
DeleteRedundantElementsByFirstElement(typeof(AnnotationSymbol), ed, length);
DeleteRedundantDetailCurve(ed, length + curveDetailLine.Length, line);
}
}
}
/// <summary>
/// Measures from the first tag symbol whose legend parameter still holds the empty caption, and
/// trims everything past it. It returns early when the rows selection is not a detail line.
/// </summary>
private void DeleteRedundantElements(View view, Serialization.DynamicLegendSection sectionRows, Serialization.DynamicLegendSection sectionRowsBlock)
{
var textEmpty = Ac.Mui.Localization.GetString("globalCaptionEmpty");
var dDetailLine = ElementUtils.CollectorUtils.GetElement(DbDocument, sectionRows.SelectedUID) as DetailLine;
if (dDetailLine == null)
{
return;
}
var arrayDirection = GetArrayDirection(view, dDetailLine);
List<Element> elements = sectionRowsBlock.GetElements(DbDocument);
var directionVector = GetArrayDirectionVector(arrayDirection);
if (directionVector != null)
{
List<ElementData> ed = new List<ElementData>();
var line = LineUtils.NewLineUnbound(new XYZ(0.0, 0.0, 0.0), directionVector);
foreach (var element in elements)
{
var bb = element.get_BoundingBox(view);
if (bb != null)
{
var pj = ProjectionUtils.GetPointProjected(line, bb.Min);
ed.Add(new ElementData(pj, element));
if (element is DetailCurve)
{
var pj1 = ProjectionUtils.GetPointProjected(line, bb.Max);
ed.Add(new ElementData(pj1, element));
}
}
}
// detect
var source = ed.Where(o => o.Element.GetType() == typeof(AnnotationSymbol)).Select(o => o.Point).First();
// The query is deferred, so Count() and First() below each run it again and read the parameters
// again. Symbols without a location point are left out.
var emptySymbols = from item in
             (from data in ed
              select new
              {
                  o = data,
                  text = ElementUtils.ParameterUtilsAc.GetParameterValueString(data.Element, GlobalConstantsDL.DynamicLegend_ParameterName),
              })
         let lp = Geometry.LocationUtils.GetLocationPointPoint(item.o.Element)
         let locationProjected = lp == null ? null : ProjectionUtils.GetPointProjected(line, lp)
         where item.o.Element.GetType() == typeof(AnnotationSymbol) && locationProjected != null && item.text == textEmpty
         select new
         {
             e = item.o,
             lp = locationProjected
         };
if (ed != null && emptySymbols != null && emptySymbols.Count() > 0)
{
var curveDetailLine = Geometry.LocationUtils.GetLocationCurveCurve(dDetailLine);
// Half the rows line length is taken off the distance from the first symbol to the first empty
// symbol. Curves get one full line length more than text and symbols.
var length = emptySymbols.First().lp.DistanceTo(source) - curveDetailLine.Length / 2;
DeleteRedundantElementsByFirstElement(typeof(TextNote), ed, length);
DeleteRedundantElementsByFirstElement(typeof(AnnotationSymbol), ed, length);
DeleteRedundantDetailCurve(ed, length + curveDetailLine.Length, line);
}
}
}
/// <summary>
/// Distances are measured from the rows line start point, projected onto the same direction line.
/// Because a curve has entries for both its minimum and maximum, one end beyond maxLength is enough
/// for the curve to be deleted.
/// </summary>
private void DeleteRedundantDetailCurve(List<ElementData> ed, double maxLength, Line line)
{
var startPoint = GetRowsDetailLineStartPoint();
startPoint = ProjectionUtils.GetPointProjected(line, startPoint);
var curvesToRemove = ed.Where(o => o.Element is DetailCurve && o.Point.DistanceTo(startPoint) > maxLength).Select(o => o.Element);
ElementSet eset = new ElementSet();
foreach (var item in curvesToRemove)
{
eset.Insert(item);
}
ElementUtils.DocumentUtils.DeleteElement(DbDocument, eset);
}
/// <summary>
/// Gives the rows detail line's bounding box minimum for Down and its maximum for Up, both read in
/// _view. It returns null for other directions, when the selection is not a detail line, or when
/// reading the box throws.
/// </summary>
private XYZ GetRowsDetailLineStartPoint()
{
var rowsLineElement = ElementUtils.CollectorUtils.GetElement(DbDocument, DynamicLegend.Rows.SelectedUID);
var dLine = rowsLineElement as DetailLine;
if (dLine == null)
{
return null;
}
var arrayDirection = GetArrayDirection(_view, dLine);
try
{
switch (arrayDirection)
{
case Global.ArrayDirection.Down:
return dLine.get_BoundingBox(_view).Min;
case Global.ArrayDirection.Up:
return dLine.get_BoundingBox(_view).Max;
}
}
catch
{
}
return null;
}
}
}
