/*
 * Decides whether elements belong to a view by collecting, once at construction, the ids of the
 * non-type elements a view-scoped collector returns, then checking membership in Allow.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace TelvoTor.Revit.SmartAssemblies.TMP.ToExtensions
{
    public class ViewBoxFilter
    {
        //--------------------------------------------------------------------------------------------------------------
        public ViewBoxFilter(View v)
        {
            // If collection throws, _visibleIds stays null; Allow then throws inside its own try
            // and returns true.
            try
            {
                _visibleIds = new FilteredElementCollector(v.Document, v.Id).WhereElementIsNotElementType().ToElementIds().ToList();
            }
            catch
            {
                // ignored
            }
        }

        //--------------------------------------------------------------------------------------------------------------
        public bool Allow(Element element)
        {
            try
            {
                // Each call does a linear scan of the list.
                if (element != null)
                    return _visibleIds.Contains(element.Id);
            }
            catch
            {
                // ignored
            }
            // A null element, or a failed lookup, is allowed rather than rejected.
            return true;
        }

        //--------------------------------------------------------------------------------------------------------------
        private readonly List<ElementId> _visibleIds;
    }
}
