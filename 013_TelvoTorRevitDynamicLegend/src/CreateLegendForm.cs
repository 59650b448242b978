/*
 * Hosts the legend editing dialog, with an element browser grid on the left and a LegendControl
 * panel on the right, both bound to a shared Legend that holds the column and row blocks. Picking
 * columns, picking rows and adjusting the view are not done in this form: those buttons set
 * ExitCode and close, and the caller reads ExitCode and Legend afterwards to continue. A caller
 * builds it with the Revit application and the legend, then opens it through the ShowDialog
 * overload that fills the browser. RefreshForm keeps button states in step with whether column and
 * row blocks already hold elements.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using TelvoTor.ElementExtentions;
using TelvoTor.Revit.Extentions.Common.Controls;
using TelvoTor.Revit.DynamicLegend.Interfaces;
using TelvoTor.Revit.Extentions.Common.Interfaces;
using TelvoTor.Revit.Extentions.Common.FormSettings;
using TelvoTor.Revit.Extentions.Utilities;
using TelvoTor.Revit.DynamicLegend.Properties;

namespace TelvoTor.Revit.DynamicLegend
{
    /// <summary>
    /// CreateLegendForm
    /// </summary>
    internal partial class CreateLegendForm : System.Windows.Forms.Form, ILegendCaller, IBidBrowserForm, IF1Help
    {
        /// <summary>
        /// Tells the caller why the dialog closed when the dialog result alone cannot. OK and
        /// Cancel leave it unchanged; Adjust View, Pick Columns and Pick Rows set it.
        /// </summary>
        public ExitCodeEnum ExitCode;
        /// <summary>
        /// The legend being edited. It is the caller's own object, so changes made through this
        /// form are visible to the caller.
        /// </summary>
        public Legend Legend;
        /// <summary>
        /// Raised from the Shown handler so a caller can act once the window is visible.
        /// </summary>
        public event EventHandler FormAfterShown;

        /// <summary>
        /// Set by the browser-filling ShowDialog overload just before the window opens.
        /// </summary>
        public bool IsLoaded;

        /// <summary>
        /// CreateLegendForm
        /// </summary>
        public CreateLegendForm()
        {
            InitializeComponent();
            // Runtime-only setup, skipped when the form is hosted in the Windows Forms designer.
            if (!this.DesignMode)
            {
                // Base width is 864, widened to 980 for ru or de packages. The language check
                // reads CurrentComponent, which triggers its static loading if it has not yet run.
                this.Width = 864;
                if (CurrentComponent.InstalledComponent.Package.Language == "ru" || CurrentComponent.InstalledComponent.Package.Language == "de")
                    this.Width = 980;

                try
                {
                    // Any exception from hiding this browser button is ignored.
                    elementBrowser.bidBrowser.buttonDrawTable.Visible = false;
                }
                catch { }

                this.HelpRequested += new HelpEventHandler(this.OpenHelp);
                // Localized texts are applied to the form and, separately, to the embedded
                // browser; saved form settings are then read back.
                Ac.Mui.Localization.SetControlsText(this);
                Ac.Mui.Localization.SetControlsText(this.elementBrowser.bidBrowser);
                FormSettingsManager.LoadFormData(this);
            }
        }
        /// <summary>
        /// Reset to false by RefreshForm and set to true by the next tree selection; SetRowFilter
        /// passes it on to the row filter.
        /// </summary>
        public bool ClearSelect = false;
        
        

        private void CheckBoxUsePages_CheckedChanged(object sender, EventArgs e)
        {
            RefreshForm();
        }

        UIApplication _uiApp;
        Autodesk.Revit.DB.Document _dbDocument;

        /// <summary>
        /// The parameterless constructor runs first for layout and localization. The Revit document
        /// is then taken from the active UI document.
        /// </summary>
        public CreateLegendForm(UIApplication uiApp, Legend legend)
            : this()
        {
            this.Legend = legend;

            _uiApp = uiApp;
            _dbDocument = _uiApp.ActiveUIDocument.Document;

            // Loads the browser's parameter configuration from the legend parameters file, which
            // must happen before the selection is read below.
            elementBrowser.Init(ElementInfoControlerDl.ParametersFileName);

            // A legend with no stored parameter selection starts from a copy of the browser's
            // current selection. An existing list is kept as it is.
            if (this.Legend.DynamicLegend.SelectedParameters == null)
            {
                List<ParameterInfo> pinfo = elementBrowser.GetSelectedParametersInfoList();
                this.Legend.DynamicLegend.SelectedParameters = new List<ParameterInfo>();

                foreach (ParameterInfo p in pinfo)
                {
                    this.Legend.DynamicLegend.SelectedParameters.Add(p);
                }
            }

            // The legend panel gets this form as its ILegendCaller before RefreshForm sets its
            // buttons.
            this.legendControl.Init(this);

            RefreshForm();
        }

        /// <summary>
        /// RefreshForm
        /// </summary>
        public void RefreshForm()
        {
            // Row picking is enabled only once a columns block has elements. A button's Tag holds
            // GlobalConstantsDL.Destroy while its block has elements, and null otherwise.
            this.legendControl.buttonPickRows.Enabled = false;
            if (this.Legend.DynamicLegend.ColumnsBlock.UIDs.Count > 0)
            {
                this.legendControl.buttonPickColumns.Tag = GlobalConstantsDL.Destroy;
                this.legendControl.buttonPickColumns.Text = Ac.Mui.Localization.GetString("LegendControl_DestroyColumns");
                this.legendControl.buttonPickRows.Enabled = true;
            }
            else
            {
                this.legendControl.buttonPickColumns.Tag = null;
                this.legendControl.buttonPickColumns.Text = Ac.Mui.Localization.GetString("LegendControl_buttonPickColumns");
            }
            // While a rows block exists, grand totals, row numbers, grouping and the generic
            // browser buttons are disabled; without one they are enabled again.
            if (this.Legend.DynamicLegend.RowsBlock.UIDs.Count > 0)
            {
                this.legendControl.buttonPickRows.Tag = GlobalConstantsDL.Destroy;
                this.legendControl.buttonPickRows.Text = Ac.Mui.Localization.GetString("LegendControl_DestroyRows");
                this.legendControl.checkBoxAddGrandTotals.Enabled = false;
                this.legendControl.checkBoxAddRowNumber.Enabled = false;
                elementBrowser.bidBrowser.GenericButton1.Enabled = false;
                elementBrowser.bidBrowser.buttonConfigureGrouping.Enabled = false;
                elementBrowser.ButtonConfigureGroupingEnabled = false;
                elementBrowser.bidBrowser.btGeneric.Enabled = false;
            }
            else
            {
                this.legendControl.buttonPickRows.Tag = null;
                this.legendControl.buttonPickRows.Text = Ac.Mui.Localization.GetString("LegendControl_buttonPickRows");
                this.legendControl.checkBoxAddGrandTotals.Enabled = true;
                this.legendControl.checkBoxAddRowNumber.Enabled = true;
                elementBrowser.bidBrowser.GenericButton1.Enabled = true;
                elementBrowser.bidBrowser.buttonConfigureGrouping.Enabled = true;
                elementBrowser.ButtonConfigureGroupingEnabled = true;
                elementBrowser.bidBrowser.btGeneric.Enabled = true;
            }

            SetNumberOfRows();

            // Partial extraction overrides the rows branch above and keeps GenericButton1
            // disabled.
            if (this.Legend.DataExtraction == Legend.DataExtractionType.Partial)
                elementBrowser.bidBrowser.GenericButton1.Enabled = false;

            ClearSelect = false;
            elementBrowser.bidBrowser.TreeAfterSelect += new EventHandler(bidBrowser_TreeAfterSelect);
        }

        /// <summary>
        /// Unsubscribes itself when it runs, then records that a tree selection has happened.
        /// </summary>
        void bidBrowser_TreeAfterSelect(object sender, EventArgs args)
        {
            elementBrowser.bidBrowser.TreeAfterSelect -= bidBrowser_TreeAfterSelect;
            ClearSelect = true;
        }

        /// <summary>
        /// ShowDialog
        /// </summary>
        /// <param name="refreshForm"></param>
        /// <returns></returns>
        public DialogResult ShowDialog(bool refreshForm)
        {
            // Lets a caller reopen the dialog with button states recomputed from the current
            // legend.
            if (refreshForm)
                RefreshForm();

            return this.ShowDialog();
        }

        /// <summary>
        /// Fills the browser with the given documents and elements. If that fails, Cancel is
        /// returned and the window is never shown.
        /// </summary>
        public DialogResult ShowDialog(List<Document> allDocuments, List<ElementInfoCS> elements, HashSet<ElementInfoCS> selectedElements)
        {
            if (!elementBrowser.Init(_uiApp, allDocuments, elements, selectedElements, this))
                return DialogResult.Cancel;

            try
            {
                // If the stored rows per page cannot be shown or the page count fails, the box
                // falls back to 0.
                legendControl.textBoxRowsPerPage.Text = this.Legend.DynamicLegend.RowsPerPage.ToString();
                legendControl.SetPageCount();
            }
            catch
            {
                legendControl.textBoxRowsPerPage.Text = "0";
            }

            Ac.Mui.Localization.SetControlsText(this);
            IsLoaded = true;
            return this.ShowDialog();
        }
        /// <summary>
        /// Closing reasons that need follow-up by the caller. Undefined is 0 and the others are
        /// spaced 1, 10, 15 and 20.
        /// </summary>
        internal enum ExitCodeEnum
        {
            Undefined,
            AdjustView = 1,
            PickColumns = 10,
            PickRows = 15,
            RefreshData = 20,
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Returns Cancel as the dialog result, so callers must check ExitCode to tell this apart
        /// from a real cancel.
        /// </summary>
        private void buttonAdjustView_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            ExitCode = ExitCodeEnum.AdjustView;
            this.Close();
        }

        internal DataGridView GetDataGridView()
        {
            return elementBrowser.bidBrowser.dataGridView;
        }

        /// <summary>
        /// Accepts columns only when the legend yields a list of at most 200. It then saves the
        /// browser's parameter selection into the legend and closes with PickColumns. A null list
        /// or 201 columns shows the limit message and keeps the form open. Close without a
        /// DialogResult makes ShowDialog return Cancel.
        /// </summary>
        internal void ButtonPickColumns_Click()
        {
            List<DataGridViewColumn> columns = this.Legend.GetColumns(elementBrowser.bidBrowser.dataGridView);

            if (columns != null && columns.Count <= 200)
            {
                this.Legend.DynamicLegend.SelectedParameters = elementBrowser.LoadSelectedParameters();

                ExitCode = ExitCodeEnum.PickColumns;
                this.Close();
            }
            else
            {
                MessageBox.Show(Ac.Mui.Localization.GetString("messageNoMoreThan200Parameters"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Blocks row picking only when the grid has 200 or more rows and rows per page is 0 or
        /// above 199. For example, 250 rows with 50 per page passes, while 250 rows with 0 per page
        /// shows the message.
        /// </summary>
        internal void ButtonPickRows_Click()
        {
            if (this.legendControl != null)
            {
                int rpp = this.Legend.DynamicLegend.RowsPerPage;
                if (elementBrowser.bidBrowser.dataGridView.RowCount > 199)
                {

                    if (rpp == 0 || rpp > 199)
                    {
                        MessageBox.Show(Ac.Mui.Localization.GetString("messageNoMoreThan200RowsPerPage"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
            }

            ExitCode = ExitCodeEnum.PickRows;
            this.Close();
        }

        /// <summary>
        /// Shows the grid's row count in the legend panel and recomputes its page count.
        /// </summary>
        public void SetNumberOfRows()
        {
            this.legendControl.labelNumberOfRowsValue.Text = elementBrowser.bidBrowser.dataGridView.RowCount.ToString();
            this.legendControl.SetPageCount();
        }

        /// <summary>
        /// Rebuilds the legend columns after the parameter selection changes; a null argument keeps
        /// the stored selection. With no selected column UID, or if the sub-transaction cannot
        /// start, only the form is refreshed.
        /// </summary>
        public void RefreshColumnsElements(List<ParameterInfo> _selectedParametersInfoList)
        {
            if (_selectedParametersInfoList != null)
                this.Legend.DynamicLegend.SelectedParameters = _selectedParametersInfoList;

            // Getting Selected UID's and preping them for deletion
            if (this.Legend.DynamicLegend.Columns.SelectedUID == null)
            {
                RefreshForm();
                return;
            }

            // Deleting and rebuilding run inside a SubTransaction, which Revit allows only while a
            // transaction is already open on the document.
            SubTransaction subTransaction = new SubTransaction(_dbDocument);
            if (subTransaction.Start() != TransactionStatus.Started)
            {
                RefreshForm();
                return;
            }

            //************************************************************
            // Deleting elements  
            //
            this.Legend.DynamicLegend.ColumnsBlock.DeleteElements(_dbDocument, this.Legend.DynamicLegend.StartBlock, this.Legend.DynamicLegend.Columns, false);
            //

            //************************************************************
            // Adding Columns
            //
            this.Legend.SetLegendBlockSelectedElements();
            // New columns are built from the current grid contents, after the legend blocks
            // receive the selected elements.
            this.Legend.RegenerateCollumns(GetDataGridView());

            ElementInfoControlerDl infoControler = new ElementInfoControlerDl();

            TelvoTor.Revit.Extentions.Common.Controls.DataSerializations.ElementFilter elementFilter;
            TelvoTor.Revit.Extentions.Common.Controls.DataSerializations.ElementFilterSelected elementFilterSelected;
            ((BidBrowserControler)infoControler).GetFilter(out elementFilter, out elementFilterSelected);
            // The group fields stored in the legend come from the selected part of the browser's
            // saved filter.
            List<string> fields = elementFilter.DeserializeSelected().Fields;

            this.Legend.DynamicLegend.GroupFields = fields;

            RefreshForm();

            // Committed after RefreshForm. The document is then regenerated so the changed
            // elements update.
            subTransaction.Commit();

            _dbDocument.Regenerate();
        }

        public void SetRowFilter(TreeNode node)
        {
            // Passes ClearSelect so the shared utility knows whether a tree selection has happened
            // since the last refresh.
            TelvoTor.Revit.Extentions.Utilities.Utilities.SetRowFilter(elementBrowser, node, ClearSelect);
        }

        /// <summary>
        /// Collects tags from the node up to the root, but not including it. For a node two levels
        /// deep, it adds the node's tag and then its parent's.
        /// </summary>
        void SetRowFilter(TreeNode node, ref List<BidBrowserTreeViewTag> fields)
        {
            if (node.Parent != null)
            {
                fields.Add(node.Tag as BidBrowserTreeViewTag);
                SetRowFilter(node.Parent, ref fields);
            }
        }

        private void FormCreateLegend_Shown(object sender, EventArgs e)
        {
            if (FormAfterShown != null)
                FormAfterShown(sender, e);
        }

        /// <summary>
        /// Form settings are saved here on close and read back through FormSettingsManager on load.
        /// </summary>
        private void FormCreateLegend_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormSettingsManager.SaveFormData(this);
        }

        private void FormCreateLegend_Load(object sender, EventArgs e)
        {
            FormSettingsManager.LoadFormData(this);
        }

        public void OpenHelp(object sender, HelpEventArgs hlpevent)
        {
            // F1 help is opened through the shared app domain configuration.
            TelvoTor.Utilities.AppDomainUtils.ConfigAppDomain.ShowHelp();
        }
    }
}
