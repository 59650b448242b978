using Autodesk.Revit.DB;
using TelvoTor.ElementExtentions;
using TelvoTor.ElementUtils;
using TelvoTor.Utilities.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace TelvoTor.Revit.DynamicLegend
{
    internal partial class LegendControl : UserControl
    {
        #region Fields
        private CreateLegendForm _form;
        internal Legend _legend;
        #endregion

        #region Constructor
        public LegendControl()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                // localize controls
                Ac.Mui.Localization.SetControlsText(this);
            }
        }
        #endregion

        #region EventHandlers
        private void buttonPickColumns_Click(object sender, EventArgs e)
        {
            // A null Tag means pick mode; a Tag equal to GlobalConstantsDL.Destroy means delete
            // mode; any other Tag makes the click do nothing.
            if (buttonPickColumns.Tag == null)
            {
                _form.ButtonPickColumns_Click();
                return;
            }
            if (buttonPickColumns.Tag.ToString() == GlobalConstantsDL.Destroy)
            {
                _legend.DeleteColumns();
                _form.RefreshForm();
                return;
            }
        }
        public void buttonPickRows_Click(object sender, EventArgs e)
        {
            if (buttonPickRows.Tag == null)
            {
                _form.ButtonPickRows_Click();
                return;
            }
            if (buttonPickRows.Tag.ToString() == GlobalConstantsDL.Destroy)
            {
                _legend.DeleteRows();
                _form.RefreshForm();
                return;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Must run before any handler fires, since every handler reads _form. Setting
        /// SelectedValue, SelectedIndex and Checked below raises change events, which write to the
        /// legend only once _form.IsLoaded is true.
        /// </summary>
        public void Init(CreateLegendForm form)
        {
             _form = form;
            _legend = _form.Legend;
            // The categories must be bound before a category is selected, and GetFamilySymbols
            // below reads that selection, so this order is required.
            SetCategoriesDataSource();
            comboBoxLegenComponentViews.DataSource = Legend.GetLegenComponentViews();
            comboBoxLegenComponentViews.ValueMember = "Value";
            comboBoxLegenComponentViews.DisplayMember = "Name";
            Element paramElement = null;
            try
            {
                if (_legend.DynamicLegend.Categories != null)
                {
                    // traditional dynamic legend
                    List<Element> components = _legend.DynamicLegend.GetLegendComponents(_legend.DynamicLegend.StartBlock);

                    // update controls with legend components data
                    try
                    {
                        // With no components, the block group is disabled and the first category
                        // is shown; an empty category list makes SelectedIndex = 0 throw, which
                        // the catch absorbs.
                        if (components.Count == 0)
                        {
                            // no components exist
                            groupBoxLegendBlockData.Enabled = false;
                            comboBoxCategories.SelectedIndex = 0;
                        }
                        else
                        {
                             // set category (from first element), all legend components will have the same category and type
                            groupBoxLegendBlockData.Enabled = true;
                            // The category comes from the type the first component references;
                            // this element is reused below to pick the matching element type.
                            paramElement = components[0].GetParameterValueAsElement(BuiltInParameter.LEGEND_COMPONENT);
                            long catId = paramElement.Category.Id.IntOrLong();
                            // The combo's "Id" values are ints, so the id is matched as one.
                            comboBoxCategories.SelectedValue = (int)catId;
                        }
                    }
                    catch
                    {
                        // continue if unable to proceed with setting selected index
                    }

                    try
                    {
                        // With several components, each keeps its own view type in
                        // SetSelectedLegendElements, so one combo value cannot represent them.
                        if (components.Count > 1)
                        {
                            // more then one components exist
                            comboBoxLegenComponentViews.Enabled = false;
                        }
                        else if (components.Count == 1)
                        {
                            // set view type combo using proper view type as data source
                            int viewType = (int)components[0].GetParameterValue(BuiltInParameter.LEGEND_COMPONENT_VIEW);
                            // Matched against the "Value" member bound above; an unmatched value
                            // leaves the selection unchanged.
                            comboBoxLegenComponentViews.SelectedValue = viewType;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
                // continue if unable to process legend
            }

            // collect data for Element Types
            GetFamilySymbols();

            // set selected Type, if any for category
            try
            {
                if (paramElement != null)
                {
                    // Compared with the "Name" column (the type names); the first row with that name is selected.
                    string symbolName = paramElement.GetParameterValue(BuiltInParameter.ALL_MODEL_TYPE_NAME).ToString();
                    for (int i = 0; i < comboBoxElementTypes.Items.Count; i++)
                    {
                        // gather data for family symbols
                        if ((comboBoxElementTypes.Items[i] as DataRowView)["Name"].ToString() == symbolName)
                        {
                            comboBoxElementTypes.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }

            // set row number
            try
            {
                checkBoxAddRowNumber.Checked = _legend.DynamicLegend.AddRowNumber;
            }
            catch
            {
            }

            // set grand totals
            try
            {
                checkBoxAddGrandTotals.Checked = _legend.DynamicLegend.AddGrandTotals;
            }
            catch
            {
            }

        }

        /// <summary>
        /// Set data source for Categories combo box
        /// </summary>
        public void SetCategoriesDataSource()
        {
            // When null, the combo keeps whatever source it had before.
            DataTable categories = _legend.GetCategories();
            if (categories != null)
            {
                // Binding the table makes the combo show its DefaultView, so this sort sets the
                // display order.
                categories.DefaultView.Sort = "Name";
                comboBoxCategories.DataSource = categories;
                comboBoxCategories.ValueMember = "Id";
                comboBoxCategories.DisplayMember = "Name";
            }
        }

        /// <summary>
        /// Populate FamilyType combobox accordingly to currently selected Category
        /// </summary>
        private void GetFamilySymbols()
        {
            try
            {
                if (comboBoxCategories != null && comboBoxCategories.SelectedValue != null)
                {
                    // The unboxing cast needs the selected "Id" value to be a boxed int; any other
                    // type throws and the previous type list stays.
                    DataTable types = _legend.GetElementTypesData((int)comboBoxCategories.SelectedValue);
                    comboBoxElementTypes.DataSource = types.DefaultView;
                    comboBoxElementTypes.DisplayMember = "Name";
                    comboBoxElementTypes.ValueMember = "AGAElementHid";
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Controls' EventHandlers
        private void comboBoxCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while the form is loading so that filling the controls does not rewrite the
            // legend components.
            if (_form.IsLoaded)
            {
                // set selected legend components category&type
                SetSelectedLegendElements();
                // update element types combo box
                GetFamilySymbols();
            }
        }

        private void comboBoxElementTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_form.IsLoaded)
            {
                // set selected legend components category&type
                SetSelectedLegendElements();
            }
        }

        /// <summary>
        /// Set to legend components category and family as in selected controls
        /// </summary>
        private void SetSelectedLegendElements()
        {
            SubTransaction transaction = null;
            try
            {
                // A SubTransaction can only be started inside an open Transaction on the same
                // document, so this must run while the form holds one.
                transaction = new SubTransaction(_legend.DbDocument);
                transaction.Start();

                // Null when the selected item is not an ElementType; the first use below then
                // throws and the catch rolls the whole update back.
                ElementType selectedSymbol = comboBoxElementTypes.SelectedValue as ElementType;

                List<Element> legendComponents = _legend.DynamicLegend.GetLegendComponents(_legend.DynamicLegend.StartBlock);

                List<Element> detailItems = _legend.GetDetailItems(_legend.DynamicLegend.StartBlock);

                // set selected symbol (category and type) to legend components
                foreach (Element element in legendComponents)
                {
                    // capture view type
                    int viewType = element.GetParameterValueAsInteger(BuiltInParameter.LEGEND_COMPONENT_VIEW, 0);
                    // set component type (type determines category)
                    element.SetParameterValue(BuiltInParameter.LEGEND_COMPONENT, selectedSymbol.Id);
                    // set view type
                    if (viewType != 0)
                    {
                        // existing View Type sohuld be set, otherwise default will be set after Symbol set
                        element.SetParameterValue(BuiltInParameter.LEGEND_COMPONENT_VIEW, viewType);
                    }
                }

                // set view type if only one legen component in blocl
                if (legendComponents.Count == 1)
                {
                    // With a single component, the view type from the combo replaces the one
                    // restored in the loop above.
                    int viewType = (int)comboBoxLegenComponentViews.SelectedValue;
                    // set view type
                    legendComponents[0].SetParameterValue(BuiltInParameter.LEGEND_COMPONENT_VIEW, viewType);
                }

                // copy parameters from Symbol to all detail items
                foreach (Element  element in detailItems)
                {
                    selectedSymbol.CopyAllInstanceOrTypeParameters(element);
                }

                // The sub-transaction is passed on so the regeneration happens within it.
                _legend.RegenerateView(transaction);
            }
            catch
            {
                // The sub-transaction is closed so the form's transaction can still commit.
                if (transaction != null && transaction.GetStatus() == TransactionStatus.Started)
                    transaction.RollBack();
            }
        }

        private void buttonSelectCategory_Click(object sender, EventArgs e)
        {
            // Off for the whole dialog so that rebinding the categories combo does not trigger
            // component updates; it is restored even when the dialog is cancelled.
            _form.IsLoaded = false;
            DataTable allCategories = comboBoxCategories.DataSource as DataTable;
            // A copy is passed so that changes made by the dialog do not alter the combo's own
            // table.
            SelectCategoryDL selectCategoryForm = new SelectCategoryDL(_legend.DbDocument, allCategories.Copy(), true);
            selectCategoryForm.ShowDialog();
            if (selectCategoryForm.DialogResult == DialogResult.OK)
            {
                // set data with selected elements
                _legend.DynamicLegend.Categories = new List<Serialization.CategoryDL>();
                // The category list is replaced, not extended: only categories picked in this
                // dialog remain.
                foreach (Category category in selectCategoryForm.GetSelectedCategories().Values)
                {
                    _legend.DynamicLegend.AddCategory(category);
                }
                // set data to categories combo box
                SetCategoriesDataSource();

                // update the browser
                List<ElementInfoCS> elements = selectCategoryForm.GetSelectedCategoriesElements();
                _form.elementBrowser.InitData(elements, null);
            }
            selectCategoryForm.Dispose();
            _form.IsLoaded = true;
        }

        private void textBoxRowsPerPage_TextChanged(object sender, EventArgs e)
        {
            if (_form.IsLoaded)
            {
                // Runs on every keystroke with the raw text, so partial or non-numeric input
                // reaches SetRowsPerPage.
                _legend.DynamicLegend.SetRowsPerPage(textBoxRowsPerPage.Text);
                _form.SetNumberOfRows();
            }
        }

        /// <summary>
        /// Update page count
        /// </summary>
        public void SetPageCount()
        {
            try
            {
                Legend.LegendPagesDataExtractionType extractionType = Legend.LegendPagesDataExtractionType.Undefined;
                // The extraction type is reported back through ref and decides below whether rows
                // per page can be edited.
                Legend.LegendPagesData data = _legend.GetPagesData(ref extractionType);
                // With null data the page label and text box keep their previous state.
                if (data != null)
                {
                    labelNumberOfPagesValue.Text = data.Pages.Count.ToString();
                    // disable Rows per Page if no split is possible
                    if (extractionType == Legend.LegendPagesDataExtractionType.ParameterList)
                    {
                        textBoxRowsPerPage.Enabled = false;
                    }
                    else
                    {
                        textBoxRowsPerPage.Enabled = true;
                    }
                }
            }
            catch
            {
                // continue
            }
        }

        public int GetPageCount()
        {
            try
            {
                Legend.LegendPagesDataExtractionType extractionType = Legend.LegendPagesDataExtractionType.Undefined;
                Legend.LegendPagesData data = _legend.GetPagesData(ref extractionType);
                if (data != null)
                {
                    return data.Pages.Count;
                }
            }
            catch
            {
                // continue
            }
            // Returned when no page data is available or extraction throws, so callers always get
            // at least one page.
            return 1;
        }

        private void checkBoxAddRowNumber_CheckedChanged(object sender, EventArgs e)
        {
            if (_form.IsLoaded)
            {
                _legend.DynamicLegend.AddRowNumber = checkBoxAddRowNumber.Checked;
                // Row numbers change the column set, so the columns are rebuilt.
                _form.RefreshColumnsElements(null);
            }
        }

        private void checkBoxAddGrandTotals_CheckedChanged(object sender, EventArgs e)
        {
            if (_form.IsLoaded)
            {
                _legend.DynamicLegend.AddGrandTotals = checkBoxAddGrandTotals.Checked;
                _form.RefreshColumnsElements(null);
            }
        }
        #endregion
    }
}
