/*
 * Hides one element or unhides several in a view by their ids; null entries in the unhide list are
 * skipped.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace TelvoTor.ElementUtils
{
    public static class ViewUtils
    {
        public static void HideElement(View view, Element element)
        {
            view.HideElements(new List<ElementId> { element.Id });
        }

        public static void UnHideElements(View view, List<Element> elements)
        {
            view.UnhideElements(elements.Where(e => e != null).Select(e => e.Id).ToList());
        }
    }
}
