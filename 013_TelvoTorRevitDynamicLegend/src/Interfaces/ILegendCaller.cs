using Autodesk.Revit.DB;
using TelvoTor.ElementExtentions;
using TelvoTor.Revit.DynamicLegend.Core;
using System.Collections.Generic;


namespace TelvoTor.Revit.DynamicLegend.Interfaces
{
    /// <summary>
    /// Implemented by the legend views that need their columns and row count recalculated.
    /// </summary>
    interface ILegendCaller
    {
        /// <summary>
        /// Used to refresh columns with symbol elements and number of elements in each column
        /// </summary>
        /// <param name="_selectedParametersInfoList">List of all parameters used to distinguish and sort the columns</param>
        void RefreshColumnsElements(List<ParameterInfo> _selectedParametersInfoList);

        /// <summary>
        /// Used to set the number of rows required to show all colums comfortably
        /// </summary>
        void SetNumberOfRows();
    }
}
