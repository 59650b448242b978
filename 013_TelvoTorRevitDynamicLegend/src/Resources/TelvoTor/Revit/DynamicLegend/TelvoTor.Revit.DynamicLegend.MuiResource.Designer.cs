namespace TelvoTor.Revit.DynamicLegend.Resources.TelvoTor.Revit.DynamicLegend
{
    [global::System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    internal class Ac_Revit_DynamicLegend_MuiResource
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Ac_Revit_DynamicLegend_MuiResource()
        {
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("TelvoTor.Revit.DynamicLegend.Resources.TelvoTor.Revit.DynamicLegend.TelvoTor.Revit.DynamicLegend.MuiResource", typeof(Ac_Revit_DynamicLegend_MuiResource).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string bidBrowser_btGeneric { get { return ResourceManager.GetString("bidBrowser_btGeneric", resourceCulture); } }
        internal static string bidBrowser_btGeneric1 { get { return ResourceManager.GetString("bidBrowser_btGeneric1", resourceCulture); } }
        internal static string buttonAdjustView { get { return ResourceManager.GetString("buttonAdjustView", resourceCulture); } }
        internal static string buttonCancel { get { return ResourceManager.GetString("buttonCancel", resourceCulture); } }
        internal static string buttonConfigureGrouping { get { return ResourceManager.GetString("buttonConfigureGrouping", resourceCulture); } }
        internal static string buttonDrawTable { get { return ResourceManager.GetString("buttonDrawTable", resourceCulture); } }
        internal static string buttonExport2Excel { get { return ResourceManager.GetString("buttonExport2Excel", resourceCulture); } }
        internal static string buttonOK { get { return ResourceManager.GetString("buttonOK", resourceCulture); } }
        internal static string checkBoxAddGrandTotals { get { return ResourceManager.GetString("checkBoxAddGrandTotals", resourceCulture); } }
        internal static string columnHeaderLastAutoUpdate { get { return ResourceManager.GetString("columnHeaderLastAutoUpdate", resourceCulture); } }
        internal static string columnHeaderLegendName { get { return ResourceManager.GetString("columnHeaderLegendName", resourceCulture); } }
        internal static string columnHeaderLegendsFound { get { return ResourceManager.GetString("columnHeaderLegendsFound", resourceCulture); } }
        internal static string columnHeaderLegendsLast { get { return ResourceManager.GetString("columnHeaderLegendsLast", resourceCulture); } }
        internal static string columnHeaderSelect { get { return ResourceManager.GetString("columnHeaderSelect", resourceCulture); } }
        internal static string comboBoxItemLegenComponentViews_CeilingPlan { get { return ResourceManager.GetString("comboBoxItemLegenComponentViews_CeilingPlan", resourceCulture); } }
        internal static string comboBoxItemLegenComponentViews_ElevationBack { get { return ResourceManager.GetString("comboBoxItemLegenComponentViews_ElevationBack", resourceCulture); } }
        internal static string comboBoxItemLegenComponentViews_ElevationFront { get { return ResourceManager.GetString("comboBoxItemLegenComponentViews_ElevationFront", resourceCulture); } }
        internal static string comboBoxItemLegenComponentViews_ElevationLeft { get { return ResourceManager.GetString("comboBoxItemLegenComponentViews_ElevationLeft", resourceCulture); } }
        internal static string comboBoxItemLegenComponentViews_ElevationRight { get { return ResourceManager.GetString("comboBoxItemLegenComponentViews_ElevationRight", resourceCulture); } }
        internal static string comboBoxItemLegenComponentViews_FloorPlan { get { return ResourceManager.GetString("comboBoxItemLegenComponentViews_FloorPlan", resourceCulture); } }
        internal static string comboBoxItemLegenComponentViews_Section { get { return ResourceManager.GetString("comboBoxItemLegenComponentViews_Section", resourceCulture); } }
        internal static string commandAbout { get { return ResourceManager.GetString("commandAbout", resourceCulture); } }
        internal static string commandCreateDynamicLegendPreselectedTypes { get { return ResourceManager.GetString("commandCreateDynamicLegendPreselectedTypes", resourceCulture); } }
        internal static string commandCreateEditDynamicLegend { get { return ResourceManager.GetString("commandCreateEditDynamicLegend", resourceCulture); } }
        internal static string commandDuplicateWithDetailing { get { return ResourceManager.GetString("commandDuplicateWithDetailing", resourceCulture); } }
        internal static string commandHelp { get { return ResourceManager.GetString("commandHelp", resourceCulture); } }
        internal static string commandLegendUpdate { get { return ResourceManager.GetString("commandLegendUpdate", resourceCulture); } }
        internal static string commandLoadExampleTags { get { return ResourceManager.GetString("commandLoadExampleTags", resourceCulture); } }
        internal static string commandUpdate { get { return ResourceManager.GetString("commandUpdate", resourceCulture); } }
        internal static string CreateLegendForm { get { return ResourceManager.GetString("CreateLegendForm", resourceCulture); } }
        internal static string globalCaptionCategory { get { return ResourceManager.GetString("globalCaptionCategory", resourceCulture); } }
        internal static string globalCaptionDepartment { get { return ResourceManager.GetString("globalCaptionDepartment", resourceCulture); } }
        internal static string globalCaptionEmpty { get { return ResourceManager.GetString("globalCaptionEmpty", resourceCulture); } }
        internal static string globalCaptionFamilyType { get { return ResourceManager.GetString("globalCaptionFamilyType", resourceCulture); } }
        internal static string globalCaptionHide { get { return ResourceManager.GetString("globalCaptionHide", resourceCulture); } }
        internal static string globalCaptionHorizontalRight { get { return ResourceManager.GetString("globalCaptionHorizontalRight", resourceCulture); } }
        internal static string globalCaptionItemsLeft { get { return ResourceManager.GetString("globalCaptionItemsLeft", resourceCulture); } }
        internal static string globalCaptionNoUpdate { get { return ResourceManager.GetString("globalCaptionNoUpdate", resourceCulture); } }
        internal static string globalCaptionPage { get { return ResourceManager.GetString("globalCaptionPage", resourceCulture); } }
        internal static string globalCaptionRowNumber { get { return ResourceManager.GetString("globalCaptionRowNumber", resourceCulture); } }
        internal static string globalCaptionSelectCategories { get { return ResourceManager.GetString("globalCaptionSelectCategories", resourceCulture); } }
        internal static string globalCaptionSelectElements { get { return ResourceManager.GetString("globalCaptionSelectElements", resourceCulture); } }
        internal static string globalCaptionSelectFamilyType { get { return ResourceManager.GetString("globalCaptionSelectFamilyType", resourceCulture); } }
        internal static string globalCaptionSelectViews { get { return ResourceManager.GetString("globalCaptionSelectViews", resourceCulture); } }
        internal static string globalCaptionSuccess { get { return ResourceManager.GetString("globalCaptionSuccess", resourceCulture); } }
        internal static string globalCaptionTotal { get { return ResourceManager.GetString("globalCaptionTotal", resourceCulture); } }
        internal static string globalCaptionVaries { get { return ResourceManager.GetString("globalCaptionVaries", resourceCulture); } }
        internal static string globalCaptionVerticalDown { get { return ResourceManager.GetString("globalCaptionVerticalDown", resourceCulture); } }
        internal static string globalCaptionViewName { get { return ResourceManager.GetString("globalCaptionViewName", resourceCulture); } }
        internal static string globalCaptionWarning { get { return ResourceManager.GetString("globalCaptionWarning", resourceCulture); } }
        internal static string labelAboutText { get { return ResourceManager.GetString("labelAboutText", resourceCulture); } }
        internal static string labelCreateModify { get { return ResourceManager.GetString("labelCreateModify", resourceCulture); } }
        internal static string labelLibrary { get { return ResourceManager.GetString("labelLibrary", resourceCulture); } }
        internal static string LegendControl_buttonPickColumns { get { return ResourceManager.GetString("LegendControl_buttonPickColumns", resourceCulture); } }
        internal static string LegendControl_buttonPickRows { get { return ResourceManager.GetString("LegendControl_buttonPickRows", resourceCulture); } }
        internal static string LegendControl_buttonSelectCategory { get { return ResourceManager.GetString("LegendControl_buttonSelectCategory", resourceCulture); } }
        internal static string LegendControl_checkBoxAddRowNumber { get { return ResourceManager.GetString("LegendControl_checkBoxAddRowNumber", resourceCulture); } }
        internal static string LegendControl_DestroyColumns { get { return ResourceManager.GetString("LegendControl_DestroyColumns", resourceCulture); } }
        internal static string LegendControl_DestroyRows { get { return ResourceManager.GetString("LegendControl_DestroyRows", resourceCulture); } }
        internal static string LegendControl_groupBoxLegendBlockData { get { return ResourceManager.GetString("LegendControl_groupBoxLegendBlockData", resourceCulture); } }
        internal static string LegendControl_groupBoxLegendPageData { get { return ResourceManager.GetString("LegendControl_groupBoxLegendPageData", resourceCulture); } }
        internal static string LegendControl_labelCategory { get { return ResourceManager.GetString("LegendControl_labelCategory", resourceCulture); } }
        internal static string LegendControl_labelElementTypes { get { return ResourceManager.GetString("LegendControl_labelElementTypes", resourceCulture); } }
        internal static string LegendControl_labelLegenComponentViews { get { return ResourceManager.GetString("LegendControl_labelLegenComponentViews", resourceCulture); } }
        internal static string LegendControl_labelNumberOfPages { get { return ResourceManager.GetString("LegendControl_labelNumberOfPages", resourceCulture); } }
        internal static string LegendControl_labelNumberOfPagesValue { get { return ResourceManager.GetString("LegendControl_labelNumberOfPagesValue", resourceCulture); } }
        internal static string LegendControl_labelNumberOfRows { get { return ResourceManager.GetString("LegendControl_labelNumberOfRows", resourceCulture); } }
        internal static string LegendControl_labelNumberOfRowsValue { get { return ResourceManager.GetString("LegendControl_labelNumberOfRowsValue", resourceCulture); } }
        internal static string LegendControl_labelRowsPerPage { get { return ResourceManager.GetString("LegendControl_labelRowsPerPage", resourceCulture); } }
        internal static string message001 { get { return ResourceManager.GetString("message001", resourceCulture); } }
        internal static string message002 { get { return ResourceManager.GetString("message002", resourceCulture); } }
        internal static string message003 { get { return ResourceManager.GetString("message003", resourceCulture); } }
        internal static string message004 { get { return ResourceManager.GetString("message004", resourceCulture); } }
        internal static string message005 { get { return ResourceManager.GetString("message005", resourceCulture); } }
        internal static string message006 { get { return ResourceManager.GetString("message006", resourceCulture); } }
        internal static string message007 { get { return ResourceManager.GetString("message007", resourceCulture); } }
        internal static string message008 { get { return ResourceManager.GetString("message008", resourceCulture); } }
        internal static string message009 { get { return ResourceManager.GetString("message009", resourceCulture); } }
        internal static string message010 { get { return ResourceManager.GetString("message010", resourceCulture); } }
        internal static string message011 { get { return ResourceManager.GetString("message011", resourceCulture); } }
        internal static string message012 { get { return ResourceManager.GetString("message012", resourceCulture); } }
        internal static string message013 { get { return ResourceManager.GetString("message013", resourceCulture); } }
        internal static string message014 { get { return ResourceManager.GetString("message014", resourceCulture); } }
        internal static string message015 { get { return ResourceManager.GetString("message015", resourceCulture); } }
        internal static string message016 { get { return ResourceManager.GetString("message016", resourceCulture); } }
        internal static string message017 { get { return ResourceManager.GetString("message017", resourceCulture); } }
        internal static string message018 { get { return ResourceManager.GetString("message018", resourceCulture); } }
        internal static string message019 { get { return ResourceManager.GetString("message019", resourceCulture); } }
        internal static string messageLoadFamilies { get { return ResourceManager.GetString("messageLoadFamilies", resourceCulture); } }
        internal static string messageNoMoreThan200Parameters { get { return ResourceManager.GetString("messageNoMoreThan200Parameters", resourceCulture); } }
        internal static string messageNoMoreThan200RowsPerPage { get { return ResourceManager.GetString("messageNoMoreThan200RowsPerPage", resourceCulture); } }
        internal static string messagePickLine { get { return ResourceManager.GetString("messagePickLine", resourceCulture); } }
        internal static string messageReadingProject { get { return ResourceManager.GetString("messageReadingProject", resourceCulture); } }
        internal static string messageUpdatingLegend { get { return ResourceManager.GetString("messageUpdatingLegend", resourceCulture); } }
    }
}
