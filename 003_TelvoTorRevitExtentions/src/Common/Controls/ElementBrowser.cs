/*
 * Shows Revit elements as a table in a BidBrowser grid, with the columns taken from a parameter
 * list saved in an application-data settings file. Init must run first: it reads that list, or the
 * default columns, into _selectedParametersInfoList and selectedParameters. InitNew then passes
 * them to ElementsToDataTable to build _dataTable. When no elements are given, InitNew first asks
 * the user for categories and gathers their elements from all documents. After each binding,
 * hidden columns are switched off and headers are localized through allParameters, and the empty
 * virtual handlers are hooks a subclass can override.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using TelvoTor.ElementExtentions;
using TelvoTor.Revit.Extentions.BID;
using TelvoTor.Revit.Extentions.Utilities;
using TelvoTor.Utilities.AppDomainUtils;

namespace TelvoTor.Revit.Extentions.Common.Controls
{
    /// <summary>
    /// A browser of elements: a BidBrowser over a table of the elements and their parameters, with
    /// the user's choice of columns kept in a settings file.
    /// </summary>
    public class ElementBrowser : UserControl
    {
        public BidBrowser bidBrowser;
        public Panel pnDynamicSection;
        protected ToolStripMenuItem miCopy;
        protected ToolStripMenuItem miCalculateValue;
        protected ToolStripMenuItem miPaste;

        protected UIApplication uiApp;
        /// <summary>
        /// InitNew replaces this with the caller's set, so the browser and the caller then hold one
        /// and the same set object.
        /// </summary>
        protected HashSet<ElementInfoCS> selectedElements = new HashSet<ElementInfoCS>();
        /// <summary>
        /// Holds the categories chosen at the last category prompt; they are preselected the next
        /// time the prompt opens, so a repeated empty-selection InitNew starts from the earlier
        /// choice.
        /// </summary>
        protected List<Category> _selectedCategories = new List<Category>();
        protected List<ElementInfoCS> _allElements = new List<ElementInfoCS>();
        /// <summary>
        /// Passed by ref to the table builder in InitNew; keyed by column name, it supplies the
        /// localization code for each grid header.
        /// </summary>
        protected Dictionary<string, ParameterInfo> allParameters = new Dictionary<string, ParameterInfo>();
        protected Dictionary<string, ParameterInfo> commonParameters = new Dictionary<string, ParameterInfo>();
        /// <summary>
        /// Passed to the table builder; after every binding, any grid column whose DataPropertyName
        /// is in this set is made invisible.
        /// </summary>
        protected HashSet<string> hiddenColumns = new HashSet<string>();
        /// <summary>
        /// Stays null until Init runs; InitNew and LoadSelectedParameters rely on it.
        /// </summary>
        protected List<ParameterInfo> _selectedParametersInfoList;
        protected List<string> groupingParameters = new List<string>();
        protected List<string> selectedParameters = new List<string>();
        protected BidBrowserControler controler = new ElementInfoControler();
        protected DataTable _dataTable;
        /// <summary>
        /// Set by Init, so the load and save methods work on the same file that Init read.
        /// </summary>
        private string _parametersFileName;

        public ElementBrowser()
        {
            bidBrowser = new BidBrowser { Name = "bidBrowser", Dock = DockStyle.Fill };
            // The bottom panel starts with zero height, so it takes no room until a height is
            // given.
            pnDynamicSection = new Panel { Name = "pnDynamicSection", Dock = DockStyle.Bottom, Height = 0 };
            miCopy = new ToolStripMenuItem("Copy") { Name = "miCopy" };
            miCalculateValue = new ToolStripMenuItem("Calculate value") { Name = "miCalculateValue" };
            miPaste = new ToolStripMenuItem("Paste") { Name = "miPaste" };
            bidBrowser.GridContextMenu.Items.AddRange(new ToolStripItem[] { miCopy, miCalculateValue, miPaste });
            // Copy puts the current cell's value on the clipboard as text; a missing cell or a
            // null value becomes an empty string first.
            miCopy.Click += (s, e) => Clipboard.SetText(Convert.ToString(bidBrowser.dataGridView.CurrentCell?.Value ?? ""));
            Controls.Add(bidBrowser);
            Controls.Add(pnDynamicSection);

            bidBrowser.TreeAfterSelect += bidBrowser_TreeAfterSelect;
            bidBrowser.AfterConfigure += bidBrowser_AfterConfigure;
            bidBrowser.btGeneric.Click += GenericButton_Click;
            bidBrowser.GenericButton1.Click += GenericButton1_Click;
            // The header and visibility pass runs both when the data source changes and when
            // binding completes; running it again only sets the same values.
            bidBrowser.dataGridView.DataSourceChanged += DataGridView_DataSourceChanged;
            bidBrowser.dataGridView.DataBindingComplete += (s, e) => DataGridView_DataSourceChanged(s, e);
            bidBrowser.dataGridView.CellFormatting += DataGridView_CellFormatting;
        }

        /// <summary>Reads the user's columns from the settings file; without one the default columns are taken.</summary>
        public virtual void Init(string specifiedParametersFileName)
        {
            _parametersFileName = specifiedParametersFileName;
            var list = (List<ParameterInfo>)ApplicationData.DeserializeXml(typeof(List<ParameterInfo>), specifiedParametersFileName);
            if (list == null || list.Count == 0)
            {
                // A missing file and an empty list are handled alike; the defaults ignore the list
                // passed in.
                list = DefaultColumnsInitialization(list);
            }

            _selectedParametersInfoList = list;
            // Keeps the names in list order; the defaults, for example, give Category, Family,
            // Type and then the quantity column's name.
            selectedParameters = list.Select(p => p.Name).ToList();
        }

        /// <summary>Category, Family, Type and the number of elements.</summary>
        public virtual List<ParameterInfo> DefaultColumnsInitialization(List<ParameterInfo> list)
        {
            return new List<ParameterInfo>
            {
                new ParameterInfo("Category", StorageType.String, "globalCaptionCategory"),
                new ParameterInfo("Family", StorageType.String, "globalCaptionFamily"),
                new ParameterInfo("Type", StorageType.String, "globalCaptionType"),
                ParameterInfo.GetQuantityParameterInfo(),
            };
        }

        /// <summary>
        /// Returns false when there are no elements and the user cancels the category prompt; uiApp
        /// and selectedElements are already replaced by then, but the table and grid stay
        /// untouched.
        /// </summary>
        public virtual bool InitNew(UIApplication uiApp, List<Document> allDocuments, List<ElementInfoCS> elements, HashSet<ElementInfoCS> selectedElements)
        {
            this.uiApp = uiApp;
            this.selectedElements = selectedElements;
            if (elements.Count == 0 && !InitFromEmptySelection(allDocuments, ref elements))
            {
                return false;
            }

            _allElements = elements;
            // allParameters, commonParameters and groupingParameters go in by ref, so the builder
            // can replace them; the grid must only be set up after this table exists.
            _dataTable = new ElementsToDataTable(false).BuildTableBySelectedParametersWithAllParametersExtraction(
                elements, _selectedParametersInfoList, hiddenColumns, new HashSet<string>(), ref allParameters, ref commonParameters,
                allDocuments, true, true, ref groupingParameters);
            bidBrowser.Init(uiApp, _dataTable, selectedParameters, controler);
            return true;
        }

        /// <summary>Lets the user choose categories and takes their elements.</summary>
        protected virtual bool InitFromEmptySelection(List<Document> allDocuments, ref List<ElementInfoCS> elements)
        {
            // Several categories may be chosen, and the previous choice is preselected.
            var categories = new ModifyElementsCategories(new DocumentContainer(uiApp, false, true)) { MultiSelect = true, PreselectedCategories = _selectedCategories };
            if (!categories.PromptSelectCategory())
            {
                return false;
            }

            // Elements of every chosen category are appended to one new list, which reaches
            // InitNew through ref; a category with no elements adds nothing, so the list can be
            // empty while this still returns true.
            _selectedCategories = categories.SelectedCategories;
            elements = new List<ElementInfoCS>();
            foreach (var category in _selectedCategories)
            {
                ElementInfoCS.GetCategoryElementInfoCS(allDocuments, category, ref elements);
            }

            return true;
        }

        public List<ParameterInfo> LoadSelectedParameters()
        {
            // Reads the file again on each call; when that gives null, the list from Init is
            // returned instead.
            return (List<ParameterInfo>)ApplicationData.DeserializeXml(typeof(List<ParameterInfo>), _parametersFileName) ?? _selectedParametersInfoList;
        }

        public void SaveSelectedParameters(List<ParameterInfo> parameters)
        {
            SaveSelectedParameters(parameters, _parametersFileName);
        }

        public static void SaveSelectedParameters(List<ParameterInfo> parameters, string fileName)
        {
            ApplicationData.SerializeXml(parameters, fileName);
        }

        /// <summary>The elements of the rows the grid shows now.</summary>
        public HashSet<ElementInfoCS> GetCurrentGridViewRows()
        {
            // Each shown row is mapped back to the element held in its ElementColumn; unbound rows
            // and rows without an element are dropped, and the set removes duplicates.
            return new HashSet<ElementInfoCS>(bidBrowser.dataGridView.Rows.Cast<DataGridViewRow>()
                .Select(r => (r.DataBoundItem as DataRowView)?.Row[ElementsToDataTable.ElementColumn] as ElementInfoCS)
                .Where(e => e != null));
        }

        /// <summary>Gives the table an (empty) column for each chosen parameter it lacks, so the grid can show them all.</summary>
        public void AddSpecialColumns()
        {
            // Does nothing until InitNew has built _dataTable; for example, a chosen parameter
            // that no element carries still gets its own empty column.
            foreach (var name in selectedParameters.Where(n => _dataTable != null && !_dataTable.Columns.Contains(n)))
            {
                _dataTable.Columns.Add(name);
            }
        }

        protected virtual void bidBrowser_TreeAfterSelect(object sender, EventArgs args)
        {
        }

        protected virtual void bidBrowser_AfterConfigure(object sender, EventArgs e)
        {
        }

        protected virtual void GenericButton_Click(object sender, EventArgs e)
        {
        }

        protected virtual void GenericButton1_Click(object sender, EventArgs e)
        {
        }

        protected virtual void DataGridView_DataSourceChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewColumn column in bidBrowser.dataGridView.Columns)
            {
                // The hidden check comes first, so a hidden column keeps its header untouched.
                if (hiddenColumns.Contains(column.DataPropertyName))
                {
                    column.Visible = false;
                }
                else if (allParameters.TryGetValue(column.DataPropertyName, out var info) && !string.IsNullOrEmpty(info.mlCode))
                {
                    // The current header text is the fallback when the code has no localized
                    // string.
                    column.HeaderText = Ac.Mui.Localization.GetString(info.mlCode, column.HeaderText);
                }
            }
        }

        public virtual void DataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }
    }
}
