/*
 * Builds and maintains a dynamic legend in a Revit legend view; this part of the partial class
 * covers data gathering, user picks, validation and cleanup. Elements are gathered into the
 * _allElements and _selectedElements collections: all instances of the stored categories (Full),
 * or only instances of family types the user picks in a dialog (Partial), chosen by
 * SetPreselectedFamiliesDataExtraction before GetElements runs. Picking helpers obtain a detail
 * line or a window selection; CheckPickRowsSelection records picked rows and checks them against
 * the column block. ProceedRaster places scaled images along the array line, and DeleteColumns
 * resets every section. Nearly all state lives in the shared DynamicLegend object, whose sections
 * hold element UniqueIds.
 */
namespace TelvoTor.Revit.DynamicLegend
{
   using Autodesk.Revit.DB;
   using Autodesk.Revit.UI;
   using Autodesk.Revit.UI.Selection;
   using TelvoTor.ElementExtentions;
   using TelvoTor.ElementUtils;
   using TelvoTor.ElementUtils.SelectionFilter;
   using TelvoTor.Geometry;
   using TelvoTor.Licensing;
   using TelvoTor.ProgressBar;
   using TelvoTor.Revit.Extentions;
   using TelvoTor.Utilities;
   using TelvoTor.Utilities.Extensions;
   using Ac.Gui;
   using Ac.Mui;
   using System;
   using System.Collections.Generic;
   using System.Data;
   using System.Drawing;
   using System.IO;
   using System.Linq;
   using System.Windows.Forms;
   using View = Autodesk.Revit.DB.View;

   public partial class Legend
   {
      #region methods

      /// <summary>
      /// Returns a fixed seven-row table for a combo box: the integer Value column is what the
      /// caller stores, and the Name column is a localized caption. Rows keep the order they are
      /// added in, so the list shows floor plan, four elevations, section, then ceiling plan.
      /// </summary>
      public static DataTable GetLegenComponentViews()
      {
         DataTable result = new DataTable("LegenComponentViews");
         result.Columns.Add("Value", typeof(int));
         result.Columns.Add("Name");

         result.Rows.Add(new object[] { -8, Localization.GetString("comboBoxItemLegenComponentViews_FloorPlan") });
         result.Rows.Add(new object[] { -7, Localization.GetString("comboBoxItemLegenComponentViews_ElevationFront") });
         result.Rows.Add(new object[] { -6, Localization.GetString("comboBoxItemLegenComponentViews_ElevationBack") });
         result.Rows.Add(new object[] { -10, Localization.GetString("comboBoxItemLegenComponentViews_ElevationLeft") });
         result.Rows.Add(new object[] { -9, Localization.GetString("comboBoxItemLegenComponentViews_ElevationRight") });
         result.Rows.Add(new object[] { -5, Localization.GetString("comboBoxItemLegenComponentViews_Section") });
         result.Rows.Add(new object[] { -4, Localization.GetString("comboBoxItemLegenComponentViews_CeilingPlan") });

         return result;
      }

      /// <summary>
      /// Collects the elements of one category through CollectorUtils.GetAllCategories, which fills
      /// the list passed by ref. Each row holds the element object and its type-name parameter. An
      /// element that throws while its row is filled is skipped, and any other failure makes the
      /// method return null.
      /// </summary>
      public DataTable GetElementTypesData(int categoryIdValue)
      {
         try
         {
            HashSet<long> categoryIds = new HashSet<long>();
            categoryIds.Add(categoryIdValue);
            List<Element> elements = null;
            CollectorUtils.GetAllCategories(categoryIds, DbDocument, true, true, ref elements);
            DataTable result = new DataTable("Symbols");
            result.Columns.Add("AGAElementHid", typeof(Element));
            result.Columns.Add("Name");
            result.Columns.Add("IsInGroups", typeof(bool));
            foreach (Element element in elements)
            {
               try
               {
                  DataRow row = result.NewRow();
                  row["AGAElementHid"] = element;
                  string eName = element.Name;
                  row["Name"] = ParameterUtilsAc.GetParameterValue(element, BuiltInParameter.ALL_MODEL_TYPE_NAME);
                  result.Rows.Add(row);
               }
               catch
               {
               }
            }
            // Only the DefaultView is sorted by Name; the Rows collection keeps collection order,
            // so callers must bind to DefaultView to see sorted names.
            result.DefaultView.Sort = "Name";
            return result;
         }
         catch
         {
            return null;
         }
      }

      /// <summary>
      /// Removes the legend's column elements from the document and resets all four sections
      /// (Columns, ColumnsBlock, Rows, RowsBlock) to empty UID lists. Rows are deleted first, and
      /// only when RowsBlock holds UIDs.
      /// </summary>
      public void DeleteColumns()
      {
         if (DynamicLegend.RowsBlock != null && DynamicLegend.RowsBlock.UIDs.Count > 0)
         {
            DeleteRows();
         }
         // StartBlock is passed along with ColumnsBlock so that DeleteElements can tell which
         // elements belong to the start block.
         DynamicLegend.DeleteElements(DbDocument, DynamicLegend.ColumnsBlock, DynamicLegend.StartBlock);
         // Each section gets a fresh UIDs list, because later code calls Add and Contains on UIDs
         // without null checks.
         DynamicLegend.Columns = new Serialization.DynamicLegendSection();
         DynamicLegend.Columns.UIDs = new List<string>();
         DynamicLegend.ColumnsBlock = new Serialization.DynamicLegendSection();
         DynamicLegend.ColumnsBlock.UIDs = new List<string>();
         DynamicLegend.Rows = new Serialization.DynamicLegendSection();
         DynamicLegend.Rows.UIDs = new List<string>();
         DynamicLegend.RowsBlock = new Serialization.DynamicLegendSection();
         DynamicLegend.RowsBlock.UIDs = new List<string>();
         DynamicLegend.SetNull(_view);
         UiDocument.RefreshActiveView();
      }

      /// <summary>
      /// Rebuilds the columns from the detail line whose UniqueId is stored in Columns.SelectedUID.
      /// If that element is missing or is not a DetailLine, the cast gives null. The vertical and
      /// zero defaults are only starting values: SetPickedLineData receives them by ref and derives
      /// the real direction and length from the line, with no button.
      /// </summary>
      public void RegenerateCollumns(DataGridView dataGridView)
      {
         DetailLine line = CollectorUtils.GetElement(DbDocument, DynamicLegend.Columns.SelectedUID) as DetailLine;
         Global.ArrayDirection direction = Global.ArrayDirection.vertical;
         double length = 0;
         SetPickedLineData(ref line, null, ref length, ref direction);
         RegenerateCollumns(line, dataGridView, direction, length);
      }

      /// <summary>
      /// Does nothing for a null line. Otherwise it stores the line's UniqueId as the selected UID
      /// so later regenerations find it, then arrays the column elements along the given direction
      /// and length.
      /// </summary>
      public void RegenerateCollumns(DetailLine line, DataGridView dataGridView, Global.ArrayDirection arrayDirection, double length)
      {
         if (line != null)
         {
            DynamicLegend.Columns.SelectedUID = line.UniqueId;
            List<Element> elementset = DynamicLegend.Columns.GetElementsAsElementSet(DbDocument);
            ArrayColumns(dataGridView, arrayDirection, length, elementset);
         }

      }

      /// <summary>
      /// SetPagesData fills the _legendPagesData and _legendPagesDataExtractionType fields, and
      /// this method hands both out. If SetPagesData throws, it returns null and leaves type
      /// unchanged.
      /// </summary>
      public LegendPagesData GetPagesData(ref LegendPagesDataExtractionType type)
      {
         try
         {
            SetPagesData();
            type = _legendPagesDataExtractionType;
            return _legendPagesData;
         }
         catch (Exception)
         {
         }
         return null;
      }

      /// <summary>
      /// Places one raster image. With a grid row, the file is chosen per element and shifted along
      /// the array direction. Without a row, the single image file in RasterData is used.
      /// rasterObjectNum counts placements and is advanced even when nothing is placed or an
      /// exception is swallowed, so each image stays aligned with its row index.
      /// </summary>
      void ProceedRaster(View view, DataGridViewRow dr, double length, Global.ArrayDirection arrayDirection, Serialization.DynamicLegendSection section, ref int rasterObjectNum)
      {
         try
         {
            Serialization.RasterData rasterData = DynamicLegend.RasterData;
            ElementInfoCS elementInfo = null;
            string rasterDataFileName = null;
            XYZ offset = null;
            if (dr != null)
            {
               // The row's AGAElementHid cell must hold an ElementInfoCS. Any other value leaves
               // elementInfo null, and the next line throws into the catch, which still advances
               // the counter.
               elementInfo = dr.Cells["AGAElementHid"].Value as ElementInfoCS;
               rasterDataFileName = rasterData.GetFileName(elementInfo.Element);
               offset = GetArrayDirectionVector(arrayDirection) * length;
            }
            else
            {
               rasterDataFileName = rasterData.FullFilePath;
            }
            if (!string.IsNullOrEmpty(rasterDataFileName))
            {
               XYZ location = rasterData.LocationPoint.GetXYZ();
               if (offset != null)
               {
                  // Example: a length of 2 and rasterObjectNum 3 put the image 6 units from the
                  // stored location point along the unit vector of arrayDirection.
                  location = (rasterData.LocationPoint.GetXYZ() + offset * rasterObjectNum);
               }
               Element rasterImage = CreateRasterImage(view, rasterDataFileName, location);
               ParameterUtilsAc.SetParameterValue(rasterImage, BuiltInParameter.IMAGE_PARAM_COLOR_MODE, 0);
               // IMAGE_LINKED is written as false before both desired sizes are set and is only
               // set to MaintainAspectRatio afterwards, so width and height are written with the
               // flag off.
               ParameterUtilsAc.SetParameterValue(rasterImage, BuiltInParameter.IMAGE_LINKED, false);
               Element imageType = rasterImage.GetObjectTypeAsElement(null);
               double nativeWidth = (Double)ParameterUtilsAc.GetParameterValue(imageType, BuiltInParameter.RASTER_SHEETWIDTH);
               double nativeHeigth = (Double)ParameterUtilsAc.GetParameterValue(imageType, BuiltInParameter.RASTER_SHEETHEIGHT);
               // The desired size is the type's native sheet size times each scale; for example, a
               // native width of 0.5 with a horizontal scale of 2 gives 1.0.
               double desiredWidth = nativeWidth * rasterData.ScaleHorizontal;
               double desiredHeight = nativeHeigth * rasterData.ScaleVertical;
               ParameterUtilsAc.SetParameterValue(rasterImage, BuiltInParameter.RASTER_BOTTOM_DESIRED_WIDTH, desiredWidth);
               ParameterUtilsAc.SetParameterValue(rasterImage, BuiltInParameter.RASTER_BOTTOM_DESIRED_HEIGHT, desiredHeight);
               ParameterUtilsAc.SetParameterValue(rasterImage, BuiltInParameter.IMAGE_LINKED, rasterData.MaintainAspectRatio);
               // With a section, the image's UniqueId joins that section. Without one, it is
               // stored as the single RasterData.UID that CheckPickRowsSelection later looks for.
               if (section != null)
               {
                  section.AddUid(rasterImage.UniqueId);
               }
               else
               {
                  rasterData.UID = rasterImage.UniqueId;
               }
            }
         }
         catch (Exception)
         {
         }
         rasterObjectNum++;
      }

      Element CreateRasterImage(View view, string fullFileName, XYZ location)
      {
         // ImageTypeSource.Import embeds the file in the document instead of linking it, and false
         // asks for an absolute path. The instance is then placed in the given view at the
         // location.
         ImageType imageType = ImageType.Create(DbDocument, new ImageTypeOptions(fullFileName, false, ImageTypeSource.Import));
         return ImageInstance.Create(DbDocument, view, imageType.Id, new ImagePlacementOptions() { Location = location });
      }

      /// <summary>
      /// For every grid column that has a companion named with FormatedFieldPrefix in front of its
      /// name, the raw column is hidden. The formatted one is shown under the raw column's header
      /// text, so users see formatted values under the usual caption.
      /// </summary>
      public static void bidBrowserTreeAfterSelect4Browser(TelvoTor.Revit.Extentions.Common.Controls.BidBrowser bidBrowser)
      {
         if (bidBrowser != null)
         {
            foreach (DataGridViewColumn column in bidBrowser.dataGridView.Columns)
            {
               string formattedColumnName = GlobalConstantsDL.FormatedFieldPrefix + column.Name;
               if (bidBrowser.dataGridView.Columns.Contains(formattedColumnName))
               {
                  column.Visible = false;
                  bidBrowser.dataGridView.Columns[formattedColumnName].Visible = true;
                  bidBrowser.dataGridView.Columns[formattedColumnName].HeaderText = column.HeaderText;
               }
            }
         }
      }
      /// <summary>
      /// Records a window selection as the legend rows and returns false when the selection holds
      /// fewer legend components, annotation symbols or detail items than the column block. These
      /// side effects happen before the counts are compared, so even a false return leaves them in
      /// place: Rows gains the picked UIDs, ColumnsBlock gains text notes, and the raster image is
      /// deleted.
      /// </summary>
      bool CheckPickRowsSelection(List<Element> elementSet)
      {
         try
         {
            string imgUID = null;
            Element eImg = null;
            if (DynamicLegend.RasterData != null)
            {
               try
               {
                  // The stored image UID is only trusted while the image file still exists;
                  // otherwise the image element is treated as an ordinary row.
                  if (File.Exists(DynamicLegend.RasterData.FullFilePath))
                  {
                     imgUID = DynamicLegend.RasterData.UID;
                  }
               }
               catch { }
            }
            List<Element> exImgList = new List<Element>();
            foreach (Element eRow in elementSet)
            {
               // The previously placed raster image is taken out of StartBlock and out of the
               // caller's list, then deleted from the document, so it is neither treated as a row
               // nor counted below.
               if (imgUID != null && imgUID == eRow.UniqueId)
               {
                  exImgList.Add(eRow);
                  DynamicLegend.StartBlock.UIDs.Remove(eRow.UniqueId);
                  eImg = eRow;
               }
               else
               {
                  DynamicLegend.Rows.AddUid(eRow.UniqueId);
                  // Text notes in the row selection are also added to ColumnsBlock once each;
                  // Contains prevents duplicate UIDs.
                  if (eRow != null && eRow is TextNote && !DynamicLegend.ColumnsBlock.UIDs.Contains(eRow.UniqueId))
                  {
                     DynamicLegend.ColumnsBlock.UIDs.Add(eRow.UniqueId);
                  }
               }
            }
            if (!CollectionUtils.IsNullOrEmptyIList(exImgList))
            {
               exImgList.ForEach(x => { elementSet.Remove(x); });
               exImgList = null;
            }
            if (eImg != null)
            {
               DocumentUtils.DeleteElement(DbDocument, eImg);
            }
            List<Element> lcColumnBlock = DynamicLegend.GetLegendComponents(DynamicLegend.ColumnsBlock);
            List<Element> lcRowsBlock = DynamicLegend.GetLegendComponents(elementSet);
            // Each kind of element is compared by count. For example, two legend components in the
            // column block against one in the selection return false.
            if (lcColumnBlock.Count > lcRowsBlock.Count)
            {
               return false;
            }
            var dcAnnsymColumnBlock = DynamicLegend.GetAnnotationSymbols(DynamicLegend.ColumnsBlock, _legendFamilyNameShort);
            var dcAnnsymRowsBlock = DynamicLegend.GetAnnotationSymbols(elementSet, _legendFamilyNameShort);
            if (dcAnnsymColumnBlock.Count > dcAnnsymRowsBlock.Count)
            {
               return false;
            }
            List<Element> dcDiListColumnBlock = DynamicLegend.GetDetailItems(DynamicLegend.ColumnsBlock, _legendDetailItemName);
            List<Element> dcDiListRowsBlock = DynamicLegend.GetDetailItems(elementSet, _legendDetailItemName);
            if (dcDiListColumnBlock.Count > dcDiListRowsBlock.Count)
            {
               return false;
            }
            return true;
         }
         catch { }
         return false;
      }

      /// <summary>
      /// Returns legend views, keyed and sorted by name, whose elements are only legend components,
      /// detail items, dimensions or elements without a category. An element of any other category
      /// excludes the view.
      /// </summary>
      SortedDictionary<string, Element> GetEmptyViews(bool needLC, bool needDI)
      {
         long idcLC = (long)BuiltInCategory.OST_LegendComponents;// -2000575;
         long idcDI = (long)BuiltInCategory.OST_DetailComponents;// -2002000;
         FilteredElementCollector colView = new FilteredElementCollector(DbDocument);
         colView.OfCategory(BuiltInCategory.OST_Views);
         SortedDictionary<string, Element> sdView = new SortedDictionary<string, Element>();
         // Only views whose ViewType is Legend are examined; the tuple steps just pair each view
         // with its name.
         foreach ((string nameFull, View view) in colView.Cast<View>().Select(v => (v, nameFull: v.Name)).Where(a => a.v.ViewType == ViewType.Legend).Select(a => (a.nameFull, view: a.v)))
         {
            int cLC = 0;
            int cDI = 0;
            int cDim = 0;
            bool OtherCats = true;
            ElementId viewid = view.Id;
            List<Element> colViewElements = null;
            try
            {
               colViewElements = new FilteredElementCollector(DbDocument, viewid).WhereElementIsNotElementType().ToList<Element>();
            }
            catch (Exception)
            {
               // A view whose elements cannot be collected is treated as having no elements, so it
               // passes unless needLC or needDI is set.
               colViewElements = new List<Element>();
            }
            foreach (Element e in colViewElements)
            {
               if (e.Category != null)
               {
                  if (e.Category.Id.IntOrLong() == idcLC)
                  {
                     cLC++;
                  }
                  else if (e.Category.Id.IntOrLong() == idcDI)
                  {
                     FamilyInstance fi = e as FamilyInstance;
                     if (fi != null)
                     {
                        // Only detail items whose family name matches _legendDetailItemName from
                        // the left are counted. Other detail components neither count nor exclude
                        // the view.
                        if (fi.Symbol.Family.Name.CompareByLeft(_legendDetailItemName))
                        {
                           cDI++;
                        }
                     }
                  }
                  else if (e is Dimension)
                  {
                     cDim++;
                  }
                  else
                  {
                     OtherCats = false;
                     break;
                  }
               }
            }
            // The counts must be exactly one. For example, a view with one legend component and
            // two dimensions passes with needLC set, but a view with two legend components does
            // not.
            if (needLC && (cLC != 1)) { continue; }
            if (needDI && (cDI != 1)) { continue; }
            if (!OtherCats) { continue; }
            sdView.Add(view.Name, view);
         }
         return sdView;

      }

      /// <summary>
      /// Clears the current selection, then runs a window selection with a localized prompt and
      /// returns the selected elements. It returns null when the user does not complete the
      /// selection or anything throws.
      /// </summary>
      List<Element> WindowSelect()
      {
         try
         {
            ElementUtils.SelectionUtils.ClearSelection(UiDocument);
            if (ElementUtils.SelectionUtils.WindowSelect(UiDocument, Localization.GetString("globalCaptionSelectElements")))
            {
               return SelectionUtils.GetSelectionElements(UiDocument);
            }
         }
         catch
         {
         }
         return null;
      }

      /// <summary>
      /// Prompts for a single element, filtered to the Lines category. If the prompt is cancelled
      /// or the element is not a DetailLine, such as a model line, it returns null. Otherwise
      /// SetPickedLineData writes the line's length and array direction back through the ref
      /// parameters, with the button passed along.
      /// </summary>
      DetailLine PickLine(Button button, ref TelvoTor.Global.ArrayDirection arrayDirection, ref double length)
      {
         try
         {
            ElementUtils.SelectionUtils.ClearSelection(UiDocument);
            bool iscanceled = false;
            Element element = ElementUtils.SelectionUtils.PromptUserToSelectInModel(_uiApp, ObjectType.Element, new ElementUtils.SelectionFilter.ElementCategoryFilter(new BuiltInCategory[] { BuiltInCategory.OST_Lines }, false, null), Localization.GetString("messagePickLine"), ref iscanceled);


            if (!iscanceled)
            {
               DetailLine detailLine = element as DetailLine;
               if (detailLine != null)
               {
                  SetPickedLineData(ref detailLine, button, ref length, ref arrayDirection);
                  return detailLine;
               }
            }
         }
         catch
         {
         }
         return null;
      }

      /// <summary>
      /// Full extraction always reports success; Partial reports what GetElementsPartial returns;
      /// any other mode gives false.
      /// </summary>
      bool GetElements()
      {
         switch (DataExtraction)
         {
            case DataExtractionType.Full:
               GetElementsFull();
               return true;
            case DataExtractionType.Partial:
               return GetElementsPartial();
            default:
               return false;
         }

      }

      /// <summary>
      /// Fills the element collections from family types the user picks. In auto-update mode it
      /// refreshes the existing collections without asking and returns true. Otherwise it returns
      /// true only when the dialog ends with OK, even if no row is selected.
      /// </summary>
      bool GetElementsPartial()
      {
         if (_autoUpdate)
         {
            System.GC.Collect();
            UpdateElementInfoCS2Collections();
            System.GC.Collect();
            return true;
         }

         // When the start block has a legend component, its type's category replaces the stored
         // categories. The method then requires exactly one category; with no component and two
         // stored categories, for example, it returns false.
         List<Element> componentTypes = DynamicLegend.GetLegendComponentsComponents(DynamicLegend.StartBlock);
         if (componentTypes.Count > 0)
         {
            Element componentType = componentTypes[0];
            if (componentType.Category != null)
            {
               DynamicLegend.Categories = new List<Serialization.CategoryDL>();
               DynamicLegend.AddCategory(componentType.Category);
            }
         }
         if (DynamicLegend.Categories.Count != 1)
         {
            return false;
         }
         ElementId catId = CollectorUtils.GetCategory(DbDocument, DynamicLegend.Categories[0].Id).Id;
         SortedDictionary<string, ElementType> typesByName = new SortedDictionary<string, ElementType>();
         foreach (Document doc in _allDocuments)
         {
            System.GC.Collect();
            FilteredElementCollector collector = new FilteredElementCollector(doc);
            collector.OfCategoryId(catId).WhereElementIsNotElementType();
            foreach (Element element in collector)
            {
               ElementType et = element.GetObjectTypeAsElementType();
               string typeName = ParameterUtilsAc.GetParameterValueString(et, BuiltInParameter.ALL_MODEL_TYPE_NAME);
               // Types are keyed by type name over all documents, so a name seen first in an
               // earlier document in _allDocuments hides same-named types in later ones. The
               // SortedDictionary lists the names alphabetically.
               if (!string.IsNullOrEmpty(typeName) && !typesByName.ContainsKey(typeName))
               {
                  typesByName.Add(typeName, et);
               }
            }
         }
         System.GC.Collect();
         DataTable dt = new DataTable();
         dt.Columns.Add("Element", typeof(ElementType));
         dt.Columns.Add("FamilyType");
         dt.Columns.Add("Document", typeof(Document));
         foreach (var kp in typesByName)
         {
            dt.Rows.Add(new object[] { kp.Value, kp.Key, kp.Value.Document });
         }
         System.GC.Collect();
         string msg4ListWindow = Localization.GetString("globalCaptionSelectFamilyType");
         string familyTypeCaption = Localization.GetString("globalCaptionFamilyType");
         // The form shows only the FamilyType column; Element and Document stay in the table,
         // hidden, so the selected rows still carry the type object.
         TelvoTor.Revit.Extentions.Common.Forms.FormShowData typeForm = new TelvoTor.Revit.Extentions.Common.Forms.FormShowData(dt.DefaultView, msg4ListWindow, DataGridViewSelectionMode.FullRowSelect, new bool[] { false, true, false }, new int[] { 10, 500, 10 }, new string[] { "Element", familyTypeCaption, "Document" });

         // Subscribing before ShowDialog lets the handler preselect the rows picked last time once
         // the grid is shown.
         typeForm.ShowDataAfterShown += new System.EventHandler(FormShowData_FormAfterShown);
         typeForm.ShowDialog();
         if (typeForm.DialogResult == DialogResult.OK)
         {
            DataGridViewSelectedRowCollection selectedRows = typeForm.dataGrid.SelectedRows;
            if (selectedRows != null)
            {
               // The previous choice is replaced by the rows selected now. Each pair of type
               // UniqueId and document path is stored once.
               DynamicLegend.PreselectedFamilies = new List<TelvoTor.ElementExtentions.StorageClasses.KeyValue>();
               foreach (DataGridViewRow dr in selectedRows)
               {
                  try
                  {
                     if (dr.Cells["Element"].Value is ElementType et)
                     {
                        TelvoTor.ElementExtentions.StorageClasses.KeyValue.AddItemIfBothUnique(ref DynamicLegend.PreselectedFamilies, et.UniqueId, et.Document.PathName);
                        string fullETid = et.GetFullId();
                        FilteredElementCollector instanceCollector = new FilteredElementCollector(et.Document);
                        // Types of system families (wall or floor types, say) are no FamilySymbol;
                        // their instances are collected too.
                        if (et is ElementType)
                        {
                           FamilySymbolFilter fsf = et is FamilySymbol fs ? new FamilySymbolFilter(fs.Family.Id) : null;
                           instanceCollector.OfCategoryId(et.Category.Id).WhereElementIsNotElementType();
                           // Instances are matched by comparing each instance's full type id with
                           // the selected type's full id within that type's category and document.
                           foreach (Element element in instanceCollector.Select(x => (x, x.GetObjectTypeAsElementType().GetFullId())).Where(xy => xy.Item2 == fullETid).Select(y => y.x))
                           {
                              AddElementInfoCS2Collections(element);
                           }
                        }
                     }
                  }
                  catch (Exception)
                  {
                  }
               }
            }

            return true;
         }
         return false;
      }


      /// <summary>
      /// Selects the grid rows whose type UniqueId and document path match a stored preselected
      /// pair, so the dialog reopens with the earlier choice.
      /// </summary>
      void FormShowData_FormAfterShown(object sender, EventArgs e)
      {
         if (sender is TelvoTor.Revit.Extentions.Common.Forms.FormShowData fsd)
         {
            if (DynamicLegend.PreselectedFamilies != null && DynamicLegend.PreselectedFamilies.Count > 0)
            {
               foreach (DataGridViewRow row in fsd.dataGrid.Rows)
               {
                  if (row.Cells["Element"].Value is ElementType et)
                  {
                     if (TelvoTor.ElementExtentions.StorageClasses.KeyValue.GetItem(DynamicLegend.PreselectedFamilies, et.UniqueId, et.Document.PathName) != null)
                     {
                        row.Selected = true;
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Partial extraction is chosen only when the saved legend has preselected families;
      /// otherwise Full extraction is used.
      /// </summary>
      void SetPreselectedFamiliesDataExtraction(Serialization.DynamicLegend dl)
      {
         DataExtraction = DataExtractionType.Full;
         if (dl.PreselectedFamilies != null && dl.PreselectedFamilies.Count > 0)
         {
            DataExtraction = DataExtractionType.Partial;
         }
      }


      /// <summary>
      /// Double-clicking a LastAutoUpdate cell shows its full text in a message box titled with the
      /// column header. Clicks that throw, such as on the header row, are ignored.
      /// </summary>
      void ShowData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
      {
         try
         {
            DataGridView dgv = sender as DataGridView;
            if (dgv != null)
            {
               if (dgv.Columns[e.ColumnIndex].Name == "LastAutoUpdate")
               {
                  MessageBox.Show(dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), dgv.Columns[e.ColumnIndex].HeaderText);
               }
            }
         }
         catch
         {
         }
      }

      /// <summary>
      /// Form Load Eventhandler to update dynamic legends cell styles and column layout/behavior
      /// </summary>
      /// <param name="sender">Show data form containing the data table</param>
      /// <param name="e">Not needed at this time.</param>
      void UpdateLegend_FormShowData(object sender, EventArgs e)
      {
         TelvoTor.Revit.Extentions.Common.Forms.FormShowData fsd = sender as TelvoTor.Revit.Extentions.Common.Forms.FormShowData;
         if (fsd != null)
         {
            // The grid is editable, but every column is then made read-only except Select, so only
            // that column can be changed.
            fsd.dataGrid.ReadOnly = false;
            fsd.dataGrid.RowHeadersVisible = false;
            foreach (var column in fsd.dataGrid.Columns)
            {
               (column as DataGridViewColumn).ReadOnly = true;
            }
            fsd.dataGrid.Columns["Select"].ReadOnly = false;
            fsd._msg.Visible = false;
            foreach (DataGridViewRow dataGridViewRow in fsd.dataGrid.Rows)
            {
               try
               {
                  // A row whose DynamicLegend cell does not hold a legend throws here, and that
                  // row's update cell is left as it is.
                  Serialization.DynamicLegend dlp = dataGridViewRow.Cells["DynamicLegend"].Value as Serialization.DynamicLegend;
                  if (dlp.LastUpdate == null)
                  {
                     dataGridViewRow.Cells["LastAutoUpdate"].Value = Localization.GetString("globalCaptionNoUpdate");
                  }
                  else
                  {
                     dataGridViewRow.Cells["LastAutoUpdate"].Value = dlp.LastUpdate.ToString();
                     // Rows whose last update carries the code F get a red background in their
                     // LastAutoUpdate cell.
                     if (dlp.LastUpdate.Code == "F")
                     {
                        dataGridViewRow.Cells["LastAutoUpdate"].Style.BackColor = System.Drawing.Color.Red;
                     }
                  }
               }
               catch (Exception)
               {

               }
            }
         }
      }

      /// <summary>
      /// Adds every instance of every stored category from every document in _allDocuments, with no
      /// type filtering.
      /// </summary>
      void GetElementsFull()
      {
         foreach (Serialization.CategoryDL cdl in DynamicLegend.Categories)
         {
            ElementId catId = CollectorUtils.GetCategory(DbDocument, cdl.Id).Id;
            foreach (Document doc in _allDocuments)
            {
               FilteredElementCollector collector = new FilteredElementCollector(doc);
               collector.OfCategoryId(catId).WhereElementIsNotElementType();
               foreach (Element element in collector)
               {
                  AddElementInfoCS2Collections(element);
               }
            }
         }
      }

      /// <summary>
      /// Wraps an element and adds it to both the full list and the selected list, so every
      /// collected element starts out selected. Elements whose document path differs from the host
      /// document's are marked read-only.
      /// </summary>
      void AddElementInfoCS2Collections(Element element)
      {
         ElementInfoCS eics = new ElementInfoCS(element, true);
         if (DbDocument.PathName != element.Document.PathName)
         {
            eics.ReadOnly = true;
         }
         _allElements.Add(eics);
         _selectedElements.Add(eics);
      }


      /// <summary>
      /// Scans the elements for the first one whose LEGEND_COMPONENT parameter resolves to an
      /// element in the document. It returns that type and passes back the legend component through
      /// the ref parameter. Elements without the parameter are skipped. With no match or an
      /// exception, both the result and legendComponent are null.
      /// </summary>
      Element GetLegendComponentElement(Document document, List<Element> elements, ref Element legendComponent)
      {
         try
         {
            legendComponent = null;
            foreach (Element lc in elements)
            {
               Parameter componentParameter = ParameterUtilsAc.GetParameter(lc, BuiltInParameter.LEGEND_COMPONENT);
               if (componentParameter != null)
               {
                  Element componentType = CollectorUtils.GetElement(document, componentParameter.AsElementId());
                  if (componentType != null)
                  {
                     legendComponent = lc;
                     return componentType;
                  }
               }
            }
         }
         catch
         { }
         legendComponent = null;
         return null;
      }

      #endregion
   }
}
