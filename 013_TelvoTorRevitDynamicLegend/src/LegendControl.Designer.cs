using Autodesk.Revit.DB;
using TelvoTor.Utilities.Extensions;

namespace TelvoTor.Revit.DynamicLegend
{
    partial class LegendControl
    {
        #region CreateProperties
        public System.Windows.Forms.Button buttonPickColumns;
        public System.Windows.Forms.TextBox textBoxRowsPerPage;
        public System.Windows.Forms.Button buttonPickRows;
        public System.Windows.Forms.ComboBox comboBoxCategories;
        public System.Windows.Forms.CheckBox checkBoxAddRowNumber;
        public System.Windows.Forms.CheckBox checkBoxAddGrandTotals;
        #endregion

        ///// <summary> 
        ///// Required designer variable.
        ///// </summary>
        private System.ComponentModel.IContainer components = null;

        ///// <summary> 
        ///// Clean up any resources being used.
        ///// </summary>
        ///// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region CreateInitializeComponent
        private void InitializeComponent()
        {
            this.buttonPickColumns = new System.Windows.Forms.Button();
            this.buttonPickRows = new System.Windows.Forms.Button();
            this.comboBoxCategories = new System.Windows.Forms.ComboBox();
            this.labelCategory = new System.Windows.Forms.Label();
            this.comboBoxElementTypes = new System.Windows.Forms.ComboBox();
            this.labelElementTypes = new System.Windows.Forms.Label();
            this.comboBoxLegenComponentViews = new System.Windows.Forms.ComboBox();
            this.labelLegenComponentViews = new System.Windows.Forms.Label();
            this.checkBoxAddRowNumber = new System.Windows.Forms.CheckBox();
            this.checkBoxAddGrandTotals = new System.Windows.Forms.CheckBox();
            this.groupBoxLegendBlockData = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxLegendPageData = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxRowsPerPage = new System.Windows.Forms.TextBox();
            this.labelNumberOfPagesValue = new System.Windows.Forms.Label();
            this.labelNumberOfRows = new System.Windows.Forms.Label();
            this.labelNumberOfRowsValue = new System.Windows.Forms.Label();
            this.labelNumberOfPages = new System.Windows.Forms.Label();
            this.labelRowsPerPage = new System.Windows.Forms.Label();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxLegendBlockData.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBoxLegendPageData.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonPickColumns
            // 
            this.buttonPickColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPickColumns.Location = new System.Drawing.Point(3, 332);
            this.buttonPickColumns.MinimumSize = new System.Drawing.Size(80, 0);
            this.buttonPickColumns.Name = "buttonPickColumns";
            this.buttonPickColumns.Size = new System.Drawing.Size(170, 23);
            this.buttonPickColumns.TabIndex = 100;
            this.buttonPickColumns.Text = "Pick Columns";
            this.buttonPickColumns.UseVisualStyleBackColor = true;
            this.buttonPickColumns.Click += new System.EventHandler(this.buttonPickColumns_Click);
            // 
            // buttonPickRows
            // 
            this.buttonPickRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPickRows.Location = new System.Drawing.Point(3, 361);
            this.buttonPickRows.MinimumSize = new System.Drawing.Size(80, 0);
            this.buttonPickRows.Name = "buttonPickRows";
            this.buttonPickRows.Size = new System.Drawing.Size(170, 23);
            this.buttonPickRows.TabIndex = 200;
            this.buttonPickRows.Text = "Pick Rows";
            this.buttonPickRows.UseVisualStyleBackColor = true;
            this.buttonPickRows.Click += new System.EventHandler(this.buttonPickRows_Click);
            // 
            // comboBoxCategories
            // 
            this.comboBoxCategories.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxCategories.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCategories.FormattingEnabled = true;
            this.comboBoxCategories.Location = new System.Drawing.Point(3, 16);
            this.comboBoxCategories.Name = "comboBoxCategories";
            this.comboBoxCategories.Size = new System.Drawing.Size(170, 21);
            this.comboBoxCategories.TabIndex = 201;
            this.comboBoxCategories.SelectedIndexChanged += new System.EventHandler(this.comboBoxCategories_SelectedIndexChanged);
            // 
            // labelCategory
            // 
            this.labelCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.labelCategory.AutoSize = true;
            this.labelCategory.Location = new System.Drawing.Point(3, 0);
            this.labelCategory.Name = "labelCategory";
            this.labelCategory.Size = new System.Drawing.Size(49, 13);
            this.labelCategory.TabIndex = 202;
            this.labelCategory.Text = "Category";
            // 
            // comboBoxElementTypes
            // 
            this.comboBoxElementTypes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxElementTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxElementTypes.FormattingEnabled = true;
            this.comboBoxElementTypes.Location = new System.Drawing.Point(3, 64);
            this.comboBoxElementTypes.Name = "comboBoxElementTypes";
            this.comboBoxElementTypes.Size = new System.Drawing.Size(170, 21);
            this.comboBoxElementTypes.TabIndex = 201;
            this.comboBoxElementTypes.SelectedIndexChanged += new System.EventHandler(this.comboBoxElementTypes_SelectedIndexChanged);
            // 
            // labelElementTypes
            // 
            this.labelElementTypes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelElementTypes.AutoSize = true;
            this.labelElementTypes.Location = new System.Drawing.Point(3, 48);
            this.labelElementTypes.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.labelElementTypes.Name = "labelElementTypes";
            this.labelElementTypes.Size = new System.Drawing.Size(77, 13);
            this.labelElementTypes.TabIndex = 202;
            this.labelElementTypes.Text = "Element Types";
            // 
            // comboBoxLegenComponentViews
            // 
            this.comboBoxLegenComponentViews.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxLegenComponentViews.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLegenComponentViews.FormattingEnabled = true;
            this.comboBoxLegenComponentViews.Location = new System.Drawing.Point(3, 112);
            this.comboBoxLegenComponentViews.Name = "comboBoxLegenComponentViews";
            this.comboBoxLegenComponentViews.Size = new System.Drawing.Size(170, 21);
            this.comboBoxLegenComponentViews.TabIndex = 201;
            this.comboBoxLegenComponentViews.SelectedIndexChanged += new System.EventHandler(this.comboBoxElementTypes_SelectedIndexChanged);
            // 
            // labelLegenComponentViews
            // 
            this.labelLegenComponentViews.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLegenComponentViews.AutoSize = true;
            this.labelLegenComponentViews.Location = new System.Drawing.Point(3, 96);
            this.labelLegenComponentViews.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.labelLegenComponentViews.Name = "labelLegenComponentViews";
            this.labelLegenComponentViews.Size = new System.Drawing.Size(125, 13);
            this.labelLegenComponentViews.TabIndex = 202;
            this.labelLegenComponentViews.Text = "Legen Component Views";
            // 
            // checkBoxAddRowNumber
            // 
            this.checkBoxAddRowNumber.AutoSize = true;
            this.checkBoxAddRowNumber.Location = new System.Drawing.Point(3, 181);
            this.checkBoxAddRowNumber.Name = "checkBoxAddRowNumber";
            this.checkBoxAddRowNumber.Size = new System.Drawing.Size(110, 17);
            this.checkBoxAddRowNumber.TabIndex = 204;
            this.checkBoxAddRowNumber.Text = "Add Row Number";
            this.checkBoxAddRowNumber.UseVisualStyleBackColor = true;
            this.checkBoxAddRowNumber.CheckedChanged += new System.EventHandler(this.checkBoxAddRowNumber_CheckedChanged);
            // 
            // checkBoxAddGrandTotals
            // 
            this.checkBoxAddGrandTotals.AutoSize = true;
            this.checkBoxAddGrandTotals.Location = new System.Drawing.Point(3, 204);
            this.checkBoxAddGrandTotals.Name = "checkBoxAddGrandTotals";
            this.checkBoxAddGrandTotals.Size = new System.Drawing.Size(109, 17);
            this.checkBoxAddGrandTotals.TabIndex = 204;
            this.checkBoxAddGrandTotals.Text = "Add Grand Totals";
            this.checkBoxAddGrandTotals.UseVisualStyleBackColor = true;
            this.checkBoxAddGrandTotals.CheckedChanged += new System.EventHandler(this.checkBoxAddGrandTotals_CheckedChanged);
            // 
            // groupBoxLegendBlockData
            // 
            this.groupBoxLegendBlockData.AutoSize = true;
            this.groupBoxLegendBlockData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxLegendBlockData.Controls.Add(this.tableLayoutPanel2);
            this.groupBoxLegendBlockData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxLegendBlockData.Location = new System.Drawing.Point(3, 3);
            this.groupBoxLegendBlockData.Name = "groupBoxLegendBlockData";
            this.groupBoxLegendBlockData.Padding = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.groupBoxLegendBlockData.Size = new System.Drawing.Size(184, 172);
            this.groupBoxLegendBlockData.TabIndex = 204;
            this.groupBoxLegendBlockData.TabStop = false;
            this.groupBoxLegendBlockData.Text = "Legend Block Data";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.comboBoxLegenComponentViews, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.comboBoxCategories, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelLegenComponentViews, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.labelCategory, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.comboBoxElementTypes, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelElementTypes, 0, 2);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 17);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 6;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(176, 136);
            this.tableLayoutPanel2.TabIndex = 205;
            // 
            // groupBoxLegendPageData
            // 
            this.groupBoxLegendPageData.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxLegendPageData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxLegendPageData.Location = new System.Drawing.Point(3, 227);
            this.groupBoxLegendPageData.Name = "groupBoxLegendPageData";
            this.groupBoxLegendPageData.Size = new System.Drawing.Size(184, 99);
            this.groupBoxLegendPageData.TabIndex = 204;
            this.groupBoxLegendPageData.TabStop = false;
            this.groupBoxLegendPageData.Text = "Legend Page\nData";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.textBoxRowsPerPage, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelNumberOfPagesValue, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelNumberOfRows, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelNumberOfRowsValue, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelNumberOfPages, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelRowsPerPage, 0, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(130, 75);
            this.tableLayoutPanel1.TabIndex = 204;
            // 
            // textBoxRowsPerPage
            // 
            this.textBoxRowsPerPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxRowsPerPage.Location = new System.Drawing.Point(92, 53);
            this.textBoxRowsPerPage.Name = "textBoxRowsPerPage";
            this.textBoxRowsPerPage.Size = new System.Drawing.Size(35, 20);
            this.textBoxRowsPerPage.TabIndex = 203;
            this.textBoxRowsPerPage.TextChanged += new System.EventHandler(this.textBoxRowsPerPage_TextChanged);
            // 
            // labelNumberOfPagesValue
            // 
            this.labelNumberOfPagesValue.AutoSize = true;
            this.labelNumberOfPagesValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNumberOfPagesValue.Location = new System.Drawing.Point(92, 25);
            this.labelNumberOfPagesValue.Name = "labelNumberOfPagesValue";
            this.labelNumberOfPagesValue.Size = new System.Drawing.Size(35, 25);
            this.labelNumberOfPagesValue.TabIndex = 202;
            this.labelNumberOfPagesValue.Text = "N/A";
            this.labelNumberOfPagesValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNumberOfRows
            // 
            this.labelNumberOfRows.AutoSize = true;
            this.labelNumberOfRows.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNumberOfRows.Location = new System.Drawing.Point(0, 0);
            this.labelNumberOfRows.Margin = new System.Windows.Forms.Padding(0);
            this.labelNumberOfRows.Name = "labelNumberOfRows";
            this.labelNumberOfRows.Size = new System.Drawing.Size(89, 25);
            this.labelNumberOfRows.TabIndex = 202;
            this.labelNumberOfRows.Text = "Number of Rows";
            this.labelNumberOfRows.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNumberOfRowsValue
            // 
            this.labelNumberOfRowsValue.AutoSize = true;
            this.labelNumberOfRowsValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNumberOfRowsValue.Location = new System.Drawing.Point(92, 0);
            this.labelNumberOfRowsValue.Name = "labelNumberOfRowsValue";
            this.labelNumberOfRowsValue.Size = new System.Drawing.Size(35, 25);
            this.labelNumberOfRowsValue.TabIndex = 202;
            this.labelNumberOfRowsValue.Text = "N/A";
            this.labelNumberOfRowsValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNumberOfPages
            // 
            this.labelNumberOfPages.AutoSize = true;
            this.labelNumberOfPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNumberOfPages.Location = new System.Drawing.Point(0, 25);
            this.labelNumberOfPages.Margin = new System.Windows.Forms.Padding(0);
            this.labelNumberOfPages.Name = "labelNumberOfPages";
            this.labelNumberOfPages.Size = new System.Drawing.Size(89, 25);
            this.labelNumberOfPages.TabIndex = 202;
            this.labelNumberOfPages.Text = "Number of Pages";
            this.labelNumberOfPages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRowsPerPage
            // 
            this.labelRowsPerPage.AutoSize = true;
            this.labelRowsPerPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelRowsPerPage.Location = new System.Drawing.Point(0, 50);
            this.labelRowsPerPage.Margin = new System.Windows.Forms.Padding(0);
            this.labelRowsPerPage.Name = "labelRowsPerPage";
            this.labelRowsPerPage.Size = new System.Drawing.Size(89, 25);
            this.labelRowsPerPage.TabIndex = 202;
            this.labelRowsPerPage.Text = "Rows per Page";
            this.labelRowsPerPage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.AutoSize = true;
            this.tableLayoutMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.ColumnCount = 1;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.Controls.Add(this.checkBoxAddRowNumber, 0, 1);
            this.tableLayoutMain.Controls.Add(this.groupBoxLegendBlockData, 0, 0);
            this.tableLayoutMain.Controls.Add(this.buttonPickRows, 0, 5);
            this.tableLayoutMain.Controls.Add(this.checkBoxAddGrandTotals, 0, 2);
            this.tableLayoutMain.Controls.Add(this.buttonPickColumns, 0, 4);
            this.tableLayoutMain.Controls.Add(this.groupBoxLegendPageData, 0, 3);
            this.tableLayoutMain.Location = new System.Drawing.Point(6, 3);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 6;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.Size = new System.Drawing.Size(190, 387);
            this.tableLayoutMain.TabIndex = 204;
            // 
            // LegendControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutMain);
            this.Name = "LegendControl";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.Size = new System.Drawing.Size(202, 393);
            this.groupBoxLegendBlockData.ResumeLayout(false);
            this.groupBoxLegendBlockData.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBoxLegendPageData.ResumeLayout(false);
            this.groupBoxLegendPageData.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        protected System.Windows.Forms.ComboBox comboBoxElementTypes;
        private System.Windows.Forms.Label labelCategory;
        private System.Windows.Forms.Label labelElementTypes;
        protected System.Windows.Forms.ComboBox comboBoxLegenComponentViews;
        private System.Windows.Forms.Label labelLegenComponentViews;
        private System.Windows.Forms.Label labelRowsPerPage;
        private System.Windows.Forms.Label labelNumberOfRows;
        public System.Windows.Forms.Label labelNumberOfRowsValue;
        private System.Windows.Forms.GroupBox groupBoxLegendBlockData;
        public System.Windows.Forms.Label labelNumberOfPagesValue;
        private System.Windows.Forms.Label labelNumberOfPages;
        private System.Windows.Forms.GroupBox groupBoxLegendPageData;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    }
}
