using System.Collections.Generic;
using System.Linq;
using TelvoTor.ElementExtentions;
using TelvoTor.Revit.Extentions.Common.Controls.DataSerializations;

namespace TelvoTor.Revit.Extentions.Common.Controls
{
    /// <summary>Tells a browser what it can group by and what the user chose.</summary>
    public class BidBrowserControler
    {
        public virtual void GetFilter(out ElementFilter filter, out ElementFilterSelected filterSelected)
        {
            filter = new ElementFilter();
            filterSelected = new ElementFilterSelected();
        }

        /// <summary>The chosen grouping fields that the filter offers, and the sort over them ("[a], [b]").</summary>
        public virtual string[] GetFilterSelectedFields(out string sort)
        {
            GetFilter(out var filter, out var filterSelected);
            var fields = (filterSelected?.Fields ?? new List<string>()).Where(f => filter.Fields.Any(x => x.Name == f)).ToArray();
            sort = string.Join(", ", fields.Select(f => "[" + f + "]"));
            return fields;
        }
    }

    public class ElementInfoControler : BidBrowserControler
    {
        /// <summary>The chosen grouping fields that are no longer among the selected parameters.</summary>
        public List<string> CheckFilterSelected4Delete(List<ParameterInfo> selectedParameters)
        {
            GetFilter(out _, out var filterSelected);
            return (filterSelected?.Fields ?? new List<string>()).Where(f => selectedParameters.All(p => p.Name != f)).ToList();
        }
    }

    /// <summary>A node of the grouping tree: the field and the value its rows share.</summary>
    public class BidBrowserTreeViewTag
    {
        public string Field { get; set; }

        public object Value { get; set; }
    }

    /// <summary>Asks to sort the grid by the columns; a handler that sorts sets Handled.</summary>
    public class BidBrowserSortDataEventArgs : System.EventArgs
    {
        public BidBrowserSortDataEventArgs(List<string> sort)
        {
            Sort = sort;
        }

        public List<string> Sort { get; }

        public bool Handled { get; set; }
    }
}
