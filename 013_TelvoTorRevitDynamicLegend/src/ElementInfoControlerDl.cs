/*
 * Builds and persists the grouping setup for a legend. The parameter list is loaded from an XML
 * file, or seeded with defaults and saved there on first use. The list is turned into filter
 * fields, and the stored grouping selection is resolved. GetFilter fills the private parameter
 * list that the three-argument overload then hands back, so the two-argument overload must run
 * first. SerializeSelected reuses the same path before it overwrites the selected field names.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.UI;
using TelvoTor.Revit.Extentions.Common.Controls;
using TelvoTor.Revit.Extentions.Common.Controls.DataSerializations;
using TelvoTor.ElementExtentions;
using TelvoTor.Utilities.AppDomainUtils;
using Autodesk.Revit.DB;
using ElementFilter = TelvoTor.Revit.Extentions.Common.Controls.DataSerializations.ElementFilter;


namespace TelvoTor.Revit.DynamicLegend
{
    internal class ElementInfoControlerDl : ElementInfoControler
    {
        #region Private Fields

        /// <summary>
        /// Holds the parameter list from the last GetFilter call. It is null until the two-argument
        /// GetFilter has run.
        /// </summary>
        private List<ParameterInfo> _listParameters;

        #endregion
        #region Public Methods
        /// <summary>
        /// Metoda používaná v rámci generické nadtřídy BidBrowserControler.
        /// Vrací filter pro zobrazení hodnot v ControlBrowseru
        /// </summary>
        /// <param name="filter">filtr aktuálních hodnot</param>
        /// <param name="filterSelected">Filtr podle názvů vybraných parametrů</param>
        public void GetFilter(out ElementFilter filter, out ElementFilterSelected filterSelected, out List<ParameterInfo> listParameters)
        {
            // The two-argument overload assigns _listParameters, so reading it only after this
            // call returns the list used to build the filter.
            GetFilter(out filter, out filterSelected);
            listParameters = _listParameters;
        }

        public override void GetFilter(out ElementFilter filter, out ElementFilterSelected filterSelected)
        {
            filter = new ElementFilter();
            filter.Fields = new List<Field>();
            filter.SerializationName = GroupingFileName;
            filterSelected = null;

            //  Další pole pro grouping začínají tady!
            _listParameters = GetSelectedParameters(ref filter, ref filterSelected);

            foreach (ParameterInfo pi in _listParameters)
            {
                bool defInfo = true;
                // A parameter named "res_Quantity" stays in the returned parameter list but gets
                // no grouping field. Every other name becomes a Field.
                if (pi.Name == "res_Quantity")
                {
                    defInfo = false;
                }
                if (defInfo)
                {
                    Field field = new Field
                    {
                        Name = pi.Name,
                        mlCode = pi.mlCode
                    };
                    filter.Fields.Add(field);
                }
            }

            // filterSelected is still null only when a saved parameter list existed. In that case
            // the stored selection is read, and the Category/Family/Type default is written only
            // when nothing can be deserialized.
            if (filterSelected == null)
            {
                filterSelected = filter.DeserializeSelected();
                if (filterSelected == null)
                {
                    SetDefaultFilterSelected(ref filter, ref filterSelected);
                }
            }
        }
        public static void SerializeSelected(List<string> groupingFields)
        {
            ElementInfoControlerDl eictd = new ElementInfoControlerDl();
            ElementFilter filter;
            ElementFilterSelected filterSelected;
            // GetFilter may create and save the default parameter and selection files as a side
            // effect before they are overwritten below.
            eictd.GetFilter(out filter, out filterSelected);
            if (filterSelected == null)
            {
                filterSelected = new ElementFilterSelected();
            }
            // The given names replace any previously selected fields entirely rather than being
            // merged with them.
            filterSelected.Fields = groupingFields;
            filter.SerializeSelected(filterSelected);
        }
        public void DeleteFile()
        {
            ApplicationData.DeleteFile(ParametersFileName);
        }
        public void DeleteGroupingFile()
        {
            ApplicationData.DeleteFile(GroupingFileName);
        }

        #endregion

        #region Private Methods
        private List<ParameterInfo> GetSelectedParameters(ref ElementFilter filter, ref ElementFilterSelected filterSelected)
        {
            List<ParameterInfo> parameterInfos = (List<ParameterInfo>)ApplicationData.DeserializeXml(typeof(List<ParameterInfo>), ParametersFileName);
            // A missing file and an empty saved list are treated alike. Both fall through to the
            // default list.
            if (parameterInfos != null && parameterInfos.Count > 0)
            {
                return parameterInfos;
            }
            else
            {
                parameterInfos = new List<ParameterInfo>();
                parameterInfos.Add(new ParameterInfo("Category", StorageType.String, "globalCaptionCategory"));
                parameterInfos.Add(new ParameterInfo("Family", StorageType.String, "globalCaptionFamily"));
                parameterInfos.Add(new ParameterInfo("Type", StorageType.String, "globalCaptionType"));

                parameterInfos.Add(ParameterInfo.GetQuantityParameterInfo());

                // The defaults are saved so later calls take the early-return branch instead of
                // rebuilding them.
                SaveSelectedParameters(parameterInfos);

                // Writing the default selection here leaves filterSelected non-null, so GetFilter
                // skips deserializing the selection.
                SetDefaultFilterSelected(ref filter, ref filterSelected);

                return parameterInfos;
            }
        }
        private void SaveSelectedParameters(List<ParameterInfo> selectedParameters)
        {
            ApplicationData.SerializeXml(selectedParameters, ParametersFileName);
        }
        private void SetDefaultFilterSelected(ref ElementFilter filter, ref ElementFilterSelected filterSelected)
        {
            filterSelected = new ElementFilterSelected();
            filterSelected.Fields = new List<string>();
            filterSelected.Fields.Add("Category");
            filterSelected.Fields.Add("Family");
            filterSelected.Fields.Add("Type");
            // Persists immediately, so the default selection is on disk even if the caller never
            // saves.
            filter.SerializeSelected(filterSelected);
        }
        #endregion

        #region Constructors
        public ElementInfoControlerDl() { }

        /// <summary>
        /// Both names are passed to ApplicationData for reading, writing and deleting the parameter
        /// and grouping files.
        /// </summary>
        public static string ParametersFileName = "ElementInfoControlerDl_SelectedParameters.xml";
        public static string GroupingFileName = "_ElementInfoDataDL.xml";
        #endregion


    }
}
