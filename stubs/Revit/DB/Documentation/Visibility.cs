// Stand-in for Revit's element visibility in a view (Autodesk.Revit.DB.View) and the document's
// unit system: a view keeps the ids of the elements hidden in it.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public enum DisplayUnit { IMPERIAL = 0, METRIC = 1 }

    public partial class Document
    {
        public DisplayUnit DisplayUnitSystem { get; set; } = DisplayUnit.METRIC;
    }

    public partial class View
    {
        private readonly HashSet<int> _hidden = new HashSet<int>();

        public void HideElements(ICollection<ElementId> ids) { foreach (var id in ids) _hidden.Add(id.IntegerValue); }
        public void UnhideElements(ICollection<ElementId> ids) { foreach (var id in ids) _hidden.Remove(id.IntegerValue); }
    }
}
