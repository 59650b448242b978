/*
 * Lets the user pick Revit elements, or whole categories when no elements are given, and groups
 * them into rows for a dynamic legend. InitNew resolves the categories and calls InitData, which
 * builds one flat row per element in _allElementsTable with type id and nest level columns.
 * Agregate then groups those rows by the fields that the controler reports, filling each group's
 * quantity, parameter values and shared type into the "Groups" table bound to bidBrowser. The
 * configure, parameter-selection and category buttons all rebuild from _allElementsTable by
 * calling Agregate again. Agregate, RunGeneric and the browser rely on the ElementInfoControlerDl
 * that Init(string) assigns to controler, and GetValue and AddColumn rely on the unit settings
 * that InitData reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TelvoTor.ElementExtentions;
using TelvoTor.ElementUtils;
using TelvoTor.Revit.DynamicLegend.Interfaces;
using TelvoTor.Revit.DynamicLegend.Serialization;
using TelvoTor.Revit.Extentions.BID;
using TelvoTor.Revit.Extentions.Common;
using TelvoTor.Revit.Extentions.Common.Controls;
using TelvoTor.Revit.Extentions.Common.Controls.DataSerializations;
using TelvoTor.Revit.Extentions.Utilities;
using TelvoTor.Revit.UnitUtilities;
using TelvoTor.Utilities;
using TelvoTor.Utilities.Extensions;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using DataGridView = System.Windows.Forms.DataGridView;
using ElementFilter = TelvoTor.Revit.Extentions.Common.Controls.DataSerializations.ElementFilter;
using ElementId = Autodesk.Revit.DB.ElementId;

namespace TelvoTor.Revit.DynamicLegend
{
	/// <summary>
	/// Element browser for the legend form; it keeps the ungrouped element table and rebuilds the
	/// grouped grid from it whenever grouping or parameter selection changes.
	/// </summary>
	internal class ElementBrowserDL : ElementBrowser
	{
		/// <summary>
		/// Documents searched for elements; the first one also supplies the display units.
		/// </summary>
		private List<Autodesk.Revit.DB.Document> _allDocuments;
		/// <summary>
		/// Ungrouped source table, one row per element; Agregate and the parameter dialog both read
		/// it, and the dialog may replace it through ref.
		/// </summary>
		private DataTable _allElementsTable;
		/// <summary>
		/// Copied onto the grouping button after each Agregate, so set it before aggregation runs.
		/// </summary>
		public  bool      ButtonConfigureGroupingEnabled = true;
		/// <summary>
		/// Ensures the grid context menu is generated only once, even though Agregate runs many
		/// times.
		/// </summary>
		private bool      _isMenuGenerated;

		private CreateLegendForm _form;

		/// <summary>
		/// Read from the first document in InitData; with _displayUnitType4Length it decides
		/// whether length values get a formatted companion column.
		/// </summary>
		private DisplayUnit _displayUnitSystem;
		private ForgeTypeId _displayUnitType4Length = new ForgeTypeId();

		public ElementBrowserDL()
		{ }

		/// <summary>
		/// Stores the legend form before initialising, because InitFromEmptySelection and the
		/// tree-select handler use _form.
		/// </summary>
		public bool Init(UIApplication uiApp, List<Autodesk.Revit.DB.Document> allDocuments, List<ElementInfoCS> elements,
						 HashSet<ElementInfoCS> selectedElements, CreateLegendForm form)
		{
			_form = form;

			if (InitNew(uiApp, allDocuments, elements, selectedElements))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// With no elements it prompts for categories, and returns false if that prompt is
		/// cancelled; otherwise it takes categories from the given elements, then builds all data.
		/// </summary>
		public override bool InitNew(UIApplication uiApp, List<Autodesk.Revit.DB.Document> allDocuments, List<ElementInfoCS> elements,
		                             HashSet<ElementInfoCS> selectedElements)
		{
			this.uiApp = uiApp;

			this.selectedElements = selectedElements;

			_allDocuments = allDocuments;

			_selectedCategories = new List<Category>();

			allParameters       = new Dictionary<string, ParameterInfo>();
			hiddenColumns       = new HashSet<string>();
			// Copies allParameters, which was just emptied, so commonParameters also starts empty.
			commonParameters    = new Dictionary<string, ParameterInfo>(allParameters);

			if (elements.Count == 0)
			{
				if (!InitFromEmptySelection(allDocuments, ref elements))
				{
					return false;
				}
			}
			else
			{
				// Collects the distinct non-zero category ids of the elements; elements without a
				// category are dropped here.
				var categories = elements.Select(eli => new { elem = eli.Element })
				                         .Select(a => new { a.elem, cat = a.elem.Category == null ? null : a.elem.Category })
				                         .Select(a => new { a, code = a.cat == null ? 0 : a.elem.Category.Id.IntOrLong() })
				                         .Where(a => a.a.cat != null && a.code != 0)
				                         .Select(a => a.code)
				                         .Distinct();

				_selectedCategories = new List<Category>();

				foreach (long e in categories)
				{
					// The category id is cast to BuiltInCategory and resolved in the active
					// document's categories, so these ids are expected to be built-in ones.
					var builtIn = (BuiltInCategory)e;
					var cat     = uiApp.ActiveUIDocument.Document.Settings.Categories[builtIn];
					
					_selectedCategories.Add(cat);
				}
			}

			_allElements = elements;
			// Routes grid sorting through the numeric sort utility in bidBrowser_SortDataEvent.
			bidBrowser.SortDataEvent += bidBrowser_SortDataEvent;

			return InitData(elements, allDocuments);
		}

		private void bidBrowser_SortDataEvent(object sender, BidBrowserSortDataEventArgs e)
		{
			TelvoTor.Revit.Extentions.Utilities.Utilities.SortDataNumeric(this, e);
		}
		private bool CheckData(DataTable dt, string fieldName)
		{
			dt.Columns.Add("tmpSort_" + fieldName, typeof(double));

			foreach (DataRow dr in dt.Rows)
			{
				if (!(dr[fieldName] is DBNull))
				{
					if (!StringUtils.IsNumeric(dr[fieldName].ToString()))
					{
						return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Builds the flat element table and groups it. A null allDocuments keeps the documents
		/// from earlier; those must hold at least one document, because units are read from index
		/// 0.
		/// </summary>
		public bool InitData(List<ElementInfoCS> elements, 
                             List<Autodesk.Revit.DB.Document> allDocuments)
		{
			ProgressUtilities.ShowProgress(Ac.Mui.Localization.GetString("messageReadingProject"), true);

			if (allDocuments != null)
			{
				_allDocuments = allDocuments;
			}

			allParameters       = new Dictionary<string, ParameterInfo>();
			hiddenColumns       = new HashSet<string>();
			commonParameters    = new Dictionary<string, ParameterInfo>(allParameters);

			_displayUnitSystem      = _allDocuments[0].DisplayUnitSystem;
			var formatOptions       = _allDocuments[0].GetUnits().GetFormatOptions(SpecTypeId.Length);
			_displayUnitType4Length = formatOptions.GetUnitTypeId();

			var elementsToDataTable = new ElementsToDataTable(false);

			GC.Collect();
            // Fills allParameters, commonParameters and groupingParameters through ref while
            // building one row per element for the selected parameters.
            _allElementsTable = elementsToDataTable.BuildTableBySelectedParametersWithAllParametersExtraction(
				elements,
				_selectedParametersInfoList,
				hiddenColumns,
				new HashSet<string>(),
				ref allParameters,
				ref commonParameters, _allDocuments, true, true, ref groupingParameters);

			_allElementsTable.TableName = "Main";

			GC.Collect();

			// res_ElementTypeFullId lets Agregate check whether a group shares one type;
			// res_NestLevel stores each element's nesting depth.
			_allElementsTable.Columns.Add("res_ElementTypeFullId");
			_allElementsTable.Columns.Add("res_NestLevel", typeof (int));

			foreach (DataRow dr in _allElementsTable.Rows)
			{
				try
				{
					// Each row carries its ElementInfoCS in the AGAElementHid column. If getting
					// the type or nest level throws, the row keeps DBNull in both new columns.
					var eli = dr["AGAElementHid"] as ElementInfoCS;
					//< Get element type
					ElementInfoCS eliType = new ElementInfoCS(eli.Element.GetObjectTypeAsElement(), false);
					//< Normalize ElementType external Ids
					eliType.SetFullId();
					dr["res_ElementTypeFullId"] = eliType.FullId;
					dr["res_NestLevel"]         = eli.Element.GetNestLevel();
				}
				catch {/*if not Subcomponents than skip*/}
			}

			Agregate(_allElementsTable);

			ProgressUtilities.Hide();

			return true;
		}

		private void SetNumberOfRows()
		{
			var cf = FindForm() as ILegendCaller;

			if (cf != null) cf.SetNumberOfRows();
		}

		/// <summary>
		/// Groups the element table into "Groups" and binds the result to bidBrowser; if no
		/// grouping table can be made it returns without changing the grid.
		/// </summary>
		private void Agregate(DataTable dtAllElements)
        {
            GC.Collect();

			// Allows one recovery pass: the first failure deletes the controler's stored files and
			// retries; a second failure gives up.
			var  deleteRepeated = false;
			//< this repeated try is becouse Thread file sometimes can be binded and raised an exception

			DataTable dataTable = null;
			var       strSort   = "";
			string[]  fields    = null;

			while (true)
			{
				dataTable = null;
				strSort   = "";

				fields = (controler as BidBrowserControler).GetFilterSelectedFields(out strSort);

				// An empty sort string means no grouping fields were read; the code below then
				// deletes the stored files once and loops again.
				if (strSort != "")
				{
					try
					{
						dtAllElements.DefaultView.Sort = strSort;
						// ToTable with distinct=true keeps one row for each distinct combination
						// of the grouping fields, so each row is one group.
						dataTable                      = dtAllElements.DefaultView.ToTable(true, fields);
					}
					catch (Exception)
					{
						if (!deleteRepeated)
						{
							var elementInfoControler = controler as ElementInfoControlerDl;

							if (elementInfoControler != null)
							{
								elementInfoControler.DeleteFile();
								deleteRepeated = true;
								continue;
							}
						}
					
						return;
					}
				}

				if (dataTable != null)
					break;
				
				if (deleteRepeated)
					break;
				
				// Reached only when no table was built on the first pass: both the filter file and
				// the grouping file are deleted and the loop runs once more.
				var controlerDl = controler as ElementInfoControlerDl;

				if (controlerDl != null)
				{
					controlerDl.DeleteFile();
					controlerDl.DeleteGroupingFile();
					deleteRepeated = true;
				}
				else
					break;
			}

			
			if (dataTable == null)
				return;

			dataTable.TableName = "Groups";
			// The parameters chosen for display; each gets a column in the groups table and a
			// value per group below.
			var sels = LoadSelectedParameters();

			dataTable.Columns.Add("res_Quantity", typeof(int));

			if (!allParameters.ContainsKey("res_Quantity"))
				allParameters.Add("res_Quantity", ParameterInfo.GetQuantityParameterInfo());
				
			if (!allParameters.ContainsKey("res_NestLevel"))
				allParameters.Add("res_NestLevel", new ParameterInfo("res_NestLevel", StorageType.Integer, "globalCaptionNestLevel"));
				
			if (!dataTable.Columns.Contains("AGAElementHid"))
				dataTable.Columns.Add("AGAElementHid", typeof (ElementInfoCS));

			foreach (var pi in sels)
			{
				if (!dataTable.Columns.Contains(pi.Name))
				{
					AddColumn(ref dataTable, pi);
				}
			}

			DataView    dv    = null;
			DataTable   dtVal = null;
			var         variesCaption  = Ac.Mui.Localization.GetString("globalCaptionVaries");

			foreach (DataRow dr in dataTable.Rows)
			{
				var filter = "";
				foreach (var field in fields)
				{
					// Builds an equality filter that selects the element rows of this group, one
					// clause per grouping field.
					filter = filter + " AND " + DataSetUtilities.GetString4RowFilter(field, dr[field]);
				}

				// Drops the leading " AND " (5 characters); for fields Type and Level, " AND
				// Type=… AND Level=…" becomes "Type=… AND Level=…".
				filter = filter.Substring(5);
				
				dv     = new DataView(dtAllElements, filter, "", DataViewRowState.CurrentRows);

				// Quantity is the number of element rows in the group.
				dr["res_Quantity"] = dv.Count;

				foreach (var pi in sels)
				{
					if (dv.Table.Columns.Contains(pi.Name))
					{
						// Parameters flagged "Total" are summed over the group; rows whose value
						// cannot be read or converted are left out of the sum.
						if (ElementExtentions.StorageClasses.KeyValue.GetItemValueAsBoolean(pi.KeyValueList, "Total"))
						{
							//< If parameter value must be a sum
							var total = 0.0;

							foreach (DataRowView drv in dv)
							{
								try
								{
									var eli = drv.Row["AGAElementHid"] as ElementInfoCS;
									total    = total + Convert.ToDouble(GetValue(eli.Element, pi.Name, drv[pi.Name]));
								}
								catch
								{ }
							}

							// Element is null here, so GetValue only formats the summed length
							// into the companion column, if one exists.
							dr[pi.Name] = GetValue(null, pi.Name, total, dr);
						}
						else
						{
							// If all elements in the group share one value, that value is shown
							// and resolved through the first element; if not, the localized
							// "varies" caption is shown.
							dtVal = dv.ToTable(true, new[] { pi.Name });

							if (dtVal.Rows.Count == 1)
							{
								var eli = dv[0]["AGAElementHid"] as ElementInfoCS;
								dr[pi.Name] = GetValue(eli.Element, pi.Name, dtVal.Rows[0][pi.Name], dr);
							}
							else
							{
								dr[pi.Name] = GetValue(null, pi.Name, variesCaption, dr);
							}
						}
					}
				}

				// When every element in the group has the same type, the group row points at that
				// type element, so a group row stands for a type.
				dtVal = dv.ToTable(true, new[] { "res_ElementTypeFullId" });

				if (dtVal.Rows.Count == 1)
				{
					var eT = ElementInfoUtils.GetObjectTypeAsElementType((dv[0]["AGAElementHid"] as ElementInfoCS).Element);

					if (eT != null)
					{
						// Types from a document other than the active one are wrapped as
						// read-only.
						if (DocumentUtils.IsActiveUIDocument(uiApp, eT.Document))
							dr["AGAElementHid"] = new ElementInfoCS(eT, true);
						else
						{
							try
							{
								var readOnlyTypeInfo = new ElementInfoCS(eT, true);
								if (readOnlyTypeInfo != null)
								{
									readOnlyTypeInfo.ReadOnly = true;
									dr["AGAElementHid"] = readOnlyTypeInfo;
								}
							}
							catch {}
						}
					}
				}
			}

			_dataTable = dataTable;
			
			if (_dataTable == null)
				return;

			// Adds each formatted companion column next to its parameter so the browser shows
			// both.
			selectedParameters = CorrectSelectedParameters(_dataTable, selectedParameters);

			bidBrowser.Init(uiApp,
		                    _dataTable,
		                    selectedParameters, (BidBrowserControler)controler);

			bidBrowser.buttonConfigureGrouping.Enabled = ButtonConfigureGroupingEnabled;
			bidBrowser.dataGridView.ReadOnly = true;

			var elementManager = new BidBrowserElementManagerDL(bidBrowser, "AGAElementHid", uiApp, pnDynamicSection);

			if(!_isMenuGenerated)
			{
				elementManager.GenerateMenuDl();
				_isMenuGenerated = true;
			}


			GC.Collect();
		}

		/// <summary>
		/// Removes duplicates and puts the formatted column right after its parameter when the
		/// table has it; ["Width","Width"] becomes ["Width", prefix+"Width"] if that column exists.
		/// </summary>
		private List<string> CorrectSelectedParameters(DataTable dataTable, List<string> selectedParameters)
		{
			var result = new List<string>();

			foreach (var parName in selectedParameters)
			{
				if (!result.Contains(parName))
				{
					result.Add(parName);
					var extraPar = GlobalConstantsDL.FormatedFieldPrefix + parName;

					if (dataTable.Columns.Contains(extraPar))
					{
						result.Add(extraPar);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Adds a text column for the parameter, plus a formatted companion column for lengths when
		/// the project shows imperial fractional lengths.
		/// </summary>
		private void AddColumn(ref DataTable dtGroups, ParameterInfo pi)
		{
			dtGroups.Columns.Add(pi.Name);

			if (_displayUnitSystem == DisplayUnit.IMPERIAL)
			{
				if (_displayUnitType4Length == UnitTypeId.FeetFractionalInches ||
				    _displayUnitType4Length == UnitTypeId.FractionalInches)
				{
					try
					{
						// A parameter missing from allParameters throws here, and the catch then
						// leaves the column without a companion.
						if (allParameters[pi.Name].ParameterType == SpecTypeId.Length)
						{
							dtGroups.Columns.Add(GlobalConstantsDL.FormatedFieldPrefix + pi.Name);
						}
					}
					catch
					{ }
				}
			}
		}

		/// <summary>
		/// Returns the value to store for a parameter and, for lengths shown in imperial fractions,
		/// also writes the formatted text into the companion column of dr. Any exception returns
		/// the input value unchanged.
		/// </summary>
		private object GetValue(Element element, string parameterName, object value, DataRow dr = null)
		{
			try
			{
				if (_displayUnitSystem == DisplayUnit.IMPERIAL)
				{
					if (_displayUnitType4Length == UnitTypeId.FeetFractionalInches ||
					    _displayUnitType4Length == UnitTypeId.FractionalInches)
					{
						var parameterType = allParameters[parameterName].ParameterType;

						if (parameterType == SpecTypeId.Length)
						{
							// With no element, the given value is used: a double is formatted, and
							// any other value such as the "varies" caption is copied into the
							// companion column as text.
							if (element == null)
							{
								var parNameExtra = GlobalConstantsDL.FormatedFieldPrefix + parameterName;

								if (dr.Table.Columns.Contains(parNameExtra))
								{
									if (value is double)
									{
										double lengthValue = (double)value;

										if (dr != null)
										{
											if (dr.Table.Columns.Contains(parNameExtra))
											{
												var longDimensionAsString = MyUnit.ConvertLengthFromApiToVisibleStringValue(lengthValue, _allDocuments[0]);

												if (!string.IsNullOrEmpty(longDimensionAsString))
												{
													dr[parNameExtra] = longDimensionAsString;
												}
											}
										}

										return lengthValue;
									}
									else
									{
										dr[parNameExtra] = value.ToString();
									}
								}
							}
							else
							{
								// With an element, the length is read from the element, instance
								// or type, and returned in place of the given value.
								var elementLength = (double)ParameterUtilsAc.GetParameterValueInstaceOrType(element, parameterName);

								if (dr != null)
								{
									var parNameExtra = GlobalConstantsDL.FormatedFieldPrefix + parameterName;

									if (dr.Table.Columns.Contains(parNameExtra))
									{
										var longDimensionAsString = MyUnit.ConvertLengthFromApiToVisibleStringValue(elementLength, _allDocuments[0]);

										if (!string.IsNullOrEmpty(longDimensionAsString))
										{
											dr[parNameExtra] = longDimensionAsString;
										}
									}
								}

								return elementLength;
							}
						}
					}
				}
			}
			catch
			{}

			return value;
		}

		private bool GetAGAElementHid(DataRow dataRow)
		{
			return true;
		}

		/// <summary>
		/// Runs once after the tree is first selected: it restores the legend's saved row filter,
		/// cell filter and sort, then unsubscribes itself.
		/// </summary>
		protected override void bidBrowser_TreeAfterSelect(object sender, EventArgs args)
		{
			var cF = FindForm() as CreateLegendForm;

			if (cF != null)
			{
				if (cF.Legend.DynamicLegend.RowFilter != null &&
				    cF.Legend.DynamicLegend.RowFilterGrid != null &&
				    cF.Legend.DynamicLegend.Sort != null)
				{
					bidBrowser.RowFilter = cF.Legend.DynamicLegend.RowFilter;
					bidBrowser.SetData();

					bidBrowser.RowFilterGrid = cF.Legend.DynamicLegend.RowFilterGrid;
					bidBrowser.FilterByCells(bidBrowser.RowFilterGrid);

					// Sort entries naming columns that are no longer in the table are removed from
					// the saved sort before it is applied.
					var missingColumns = DataSetUtilities.GetMissingColumns(bidBrowser._dataTable, cF.Legend.DynamicLegend.Sort);

					if (missingColumns.Count > 0)
					{
						foreach (var s in missingColumns)
						{
							cF.Legend.DynamicLegend.Sort.Remove(s);
						}
					}

					bidBrowser.Sort = cF.Legend.DynamicLegend.Sort;
					
					if (bidBrowser.Sort.Count > 0)
					{
						bidBrowser.SortDataGridView(bidBrowser.Sort);
					}
				}
			}
			bidBrowser.TreeAfterSelect -= bidBrowser_TreeAfterSelect;

			bidBrowser.DataSettingsStarted = false;

			// Clears the elements chosen at start and tells the form to clear its selection.
			selectedElements.Clear();

			_form.ClearSelect = true;
		}

		public override void DataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
		}

		/// <summary>
		/// After grouping is reconfigured, the groups are rebuilt and the form refreshes its
		/// columns with a null list.
		/// </summary>
		protected override void bidBrowser_AfterConfigure(object sender, EventArgs e)
		{
			Agregate(_allElementsTable);
			var cf = FindForm() as ILegendCaller;

			if (cf != null)
			{
				cf.RefreshColumnsElements(null);
			}
		}

		/// <summary>
		/// If base initialisation throws, the parameters file is deleted and it is tried again
		/// once; if it fails again, it returns before the menus are hidden and before controler is
		/// replaced.
		/// </summary>
		public override void Init(string specifiedParametersFileName)
		{
			var fileDeleted = false;
			while (true)
			{
				try
				{
					base.Init(specifiedParametersFileName);
					break;
				}
				catch
				{
					if (!fileDeleted)
					{
                        TelvoTor.Utilities.AppDomainUtils.ApplicationData.DeleteFile(specifiedParametersFileName);
						fileDeleted = true;
					}
					else
						return;
				}
			}

			
			// Hides the value-editing and copy/paste menu items, since the grouped grid is
			// read-only.
			bidBrowser.GridContextMenu.Items["menuItemChangeValue"].Visible = false;
			bidBrowser.DataUpdate += bidBrowser_DataUpdate;

			miCopy.Visible               = false;
			miCalculateValue.Visible     = false;
			miPaste.Visible              = false;

			// These items are looked up by name and may be missing; each lookup is guarded on its
			// own so one failure does not skip the rest.
			try
			{
				bidBrowser.GridContextMenu.Items["toolStripSeparator1"].Visible = false;
			}
			catch
			{ }

			try
			{
				bidBrowser.GridContextMenu.Items["toolStripSeparator3"].Visible = false;
			}
			catch
			{ }

			try
			{
				bidBrowser.GridContextMenu.Items["menuItemCopyValue"].Visible = false;
			}
			catch
			{ }

			// Agregate and RunGeneric cast controler to ElementInfoControlerDl for its file and
			// filter methods, so this assignment comes after base.Init.
			controler = new ElementInfoControlerDl();
		}

		

		private void bidBrowser_DataUpdate(object sender, EventArgs e)
		{}

		/// <summary>
		/// Grid UI state is collected before the dialog and restored after a rebuild, so an OK
		/// rebuild keeps it.
		/// </summary>
		protected override void GenericButton_Click(object sender, EventArgs e)
		{
			var needRefreshData = false;

			bidBrowser.CollectUiData();

			RunGeneric(ref needRefreshData);

			if (needRefreshData)
			{
				Agregate(_allElementsTable);
				if (_selectedParametersInfoList != null)
				{
					var cf = FindForm() as ILegendCaller;

					if (cf != null)
					{
						cf.RefreshColumnsElements(_selectedParametersInfoList);
					}
				}

				bidBrowser.SetUiData();
			}
		}

		private void RunGeneric(ref bool needRefreshData)
		{
			// A cancelled dialog keeps the parameters chosen before.
			var selectedParametersBefore = _selectedParametersInfoList;
			_selectedParametersInfoList = null;
			// Rows shown now are kept so the grid can be filtered back to them after
			// reinitialising.
			HashSet<ElementInfoCS> selectedElementsFromCurrentGridView = GetCurrentGridViewRows();

			var form = new SelectElementsFormDL(allParameters, commonParameters, LoadSelectedParameters(), ref _allElementsTable);

			var dgvkeyPressEvent = new DgvUtils();
			dgvkeyPressEvent.KeyFieldName = "Description";
			form.dgAvailable.KeyPress += dgvkeyPressEvent.DataGridView_SetCurrentCell;
			form.ShowDialog();

			if (form.DialogResult == DialogResult.OK)
			{
				needRefreshData = true;

				foreach (ParameterInfo parameterInfo in form.SelectedParameters)
				{
					// The quantity parameter is always flagged "Total".
					if (parameterInfo.Name == "res_Quantity")
					{
						var kv = parameterInfo.KeyValueList;
						ElementExtentions.StorageClasses.KeyValue.AddItem(ref kv, "Total", true.ToString());
					}
				}
				SaveSelectedParameters(form.SelectedParameters);

				_selectedParametersInfoList = form.SelectedParameters;
						
				// Adds columns for newly chosen parameters to the element table before it is
				// grouped again.
				ElementsToDataTable.AddMissingValues(_selectedParametersInfoList, ref _allElementsTable);
         
				selectedParameters = new List<string>(form.SelectedParameters.Select(x => x.Name));

				AddSpecialColumns();
							
				bidBrowser.Init(uiApp, _dataTable, selectedParameters, (BidBrowserControler)controler);

				if (selectedElementsFromCurrentGridView != null && selectedElementsFromCurrentGridView.Count > 0)
				{
					try
					{
						bidBrowser.FilterRows(a => selectedElementsFromCurrentGridView.Contains((ElementInfoCS) ((DataRow) a)["AGAElementHid"]));
					}
					catch { }
				}

				var controlerDl = controler as ElementInfoControlerDl;

				if (controlerDl != null)
				{
					// Grouping fields whose parameters were deselected are removed, and the
					// remaining fields are saved back.
					var removed = controlerDl.CheckFilterSelected4Delete(form.SelectedParameters);

					if (removed.Count > 0)
					{
						string sortString;
						var fields = (controler as BidBrowserControler).GetFilterSelectedFields(out sortString);
						var remain = new List<string>();

						foreach (var field in fields)
						{
							if (!removed.Contains(field))
							{
								remain.Add(field);
							}
						}

						ElementInfoControlerDl.SerializeSelected(remain);
					}
				}
			}
			else
			{
				_selectedParametersInfoList = selectedParametersBefore;
			}

			form.Dispose();
		}

		/// <summary>
		/// After new data is bound, the form's row count is updated and the legend's tree-select
		/// logic runs on the browser.
		/// </summary>
		protected override void DataGridView_DataSourceChanged(object sender, EventArgs e)
		{
			base.DataGridView_DataSourceChanged(sender, e);

			SetNumberOfRows();

			Legend.bidBrowserTreeAfterSelect4Browser(bidBrowser);
		}

		/// <summary>
		/// The list argument is ignored; the columns come from the filter stored by a new
		/// controler, and are remembered as the current selection.
		/// </summary>
		public override List<ParameterInfo> DefaultColumnsInitialization(List<ParameterInfo> list)
		{
			ElementFilter filter         = null;
			ElementFilterSelected filterS = null;
			List<ParameterInfo> pi         = null;

			ElementInfoControlerDl controlerNew = new ElementInfoControlerDl();

			controlerNew.GetFilter(out filter, out filterS, out pi);

			_selectedParametersInfoList = pi;

			return pi;
		}

		public DataTable GetAllElements()
		{
			return _allElementsTable;
		}

		public List<ParameterInfo> GetSelectedParametersInfoList()
		{
			return _selectedParametersInfoList;
		}

		/// <summary>
		/// Asks for categories again; if confirmed, the element data is rebuilt and the grid UI
		/// state restored.
		/// </summary>
		protected override void GenericButton1_Click(object sender, EventArgs e)
		{
			bidBrowser.CollectUiData();

			if (InitFromEmptySelection(_allDocuments, ref _allElements))
			{
				bidBrowser.SetUiData();
			}
		}

		/// <summary>
		/// Gathers elements from all documents in the legend's categories, asks the user to pick
		/// categories, and on confirmation replaces elements and rebuilds the data. On cancel it
		/// returns false and elements is left unchanged.
		/// </summary>
		protected override bool InitFromEmptySelection(List<Autodesk.Revit.DB.Document> allDocuments, 
													 ref List<ElementInfoCS> elements)
		{
			GC.Collect();

			// IsLoaded is false while categories are being changed and is set back to true on both
			// exit paths.
			_form.IsLoaded = false;
			var dtCats = _form.legendControl.comboBoxCategories.DataSource;

			HashSet<long> catIds;
			var catNames    = new Dictionary<string, Category>();
			var catElements = new List<Autodesk.Revit.DB.Element>();

			catIds = Legend.GetAllLegendCategories(_form.Legend.DbDocument);

			foreach (var doc in allDocuments)
			{
				var col = new FilteredElementCollector(doc);
				// Only instance elements that do not belong to a single view are considered.
				var catObjects = col.WhereElementIsNotElementType()
				                    .WhereElementIsViewIndependent()
				                    .ToElements();

				foreach (var elem in catObjects)
				{
					if (elem != null)
					{
						if (elem.Category != null)
						{
							if (catIds.Contains((elem.Category.Id.IntOrLong())))
							{
								if (!catNames.ContainsKey(elem.Category.Name))
								{
									catNames.Add(elem.Category.Name, elem.Category);
								}

								catElements.Add(elem);
							}
						}
					}
				}
			}

			// Orders the found categories by name.
			catNames = (from kv in catNames
				        orderby kv.Key
			            select kv).ToDictionary(k => k.Key, k => k.Value);

			var cat = new DataTable();
			cat.Columns.Add("CategoryElement", typeof (Category));
			cat.Columns.Add("Category", typeof (string));

			foreach (var kv in catNames)
			{
				cat.Rows.Add(kv.Value, kv.Key);
			}

			GC.Collect();

			// Categories already chosen are preselected, and several may be picked.
			var categorySelection = new ModifyElementsCategories(new DocumentContainer(uiApp, false, true));

			categorySelection.CategoryIds           = catIds;
			categorySelection.PreselectedCategories = _selectedCategories;
			categorySelection.MultiSelect           = true;

			var result     = categorySelection.PromptSelectCategory();
			var categories = categorySelection.SelectedCategories;

			if (result)
			{
				// The legend's category list, the selected categories and the element list are
				// rebuilt from the new choice.
				_form.Legend.DynamicLegend.Categories = new List<CategoryDL>();
				_selectedCategories = new List<Category>();
				elements            = new List<ElementInfoCS>();
				
				foreach (var category in categories)
				{
					// A category whose elements cannot be gathered or added is skipped without
					// stopping the others.
					try
					{
						_selectedCategories.Add(category);
						ElementInfoCS.GetCategoryElementInfoCS(allDocuments, category, ref elements);
						_form.Legend.DynamicLegend.AddCategory(category);
					}
					catch{}
				}

				_form.legendControl.SetCategoriesDataSource();

				InitData(elements, allDocuments);
				_form.IsLoaded = true;
				return true;
			}

			_form.IsLoaded = true;
			return false;
		}
	}
}
