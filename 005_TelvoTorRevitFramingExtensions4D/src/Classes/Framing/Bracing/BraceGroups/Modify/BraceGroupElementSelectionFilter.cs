/*
 * Limits a Revit pick to studs that belong to a bracing group segment. The wrapped stud filter
 * runs first, then the element's frame is loaded and searched for a segment keyed by the element's
 * unique id. References are always rejected, so only whole elements can be picked.
 */
using TelvoTor.Revit.FramingExtensions4D.Classes.DataClasses;
using TelvoTor.Revit.FramingExtensions4D.Classes.Framing.Bracing;
using TelvoTor.Revit.FramingExtensions4D.Classes.Selection;
using TelvoTor.Revit.FramingExtensions4D.Classes.Services.Search;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;


namespace TelvoTor.Revit.FramingExtensions4D.Classes.Framing.Bracing.BraceGroups.Modify {
    public class BraceGroupElementSelectionFilter : ISelectionFilter {
        private readonly ISelectionFilter _studFilter;
        public BraceGroupElementSelectionFilter(ISelectionFilter studFilter) {
            _studFilter = studFilter;
        }

        public bool AllowElement(Element elem) {
            // Frame lookup is only attempted on elements the wrapped filter accepts.
            if (_studFilter.AllowElement(elem)) {
                try {
                    TotalFrame frame =
                        ExtractFrameRelatedDataFromElement.GetFrameFromStud(elem, null);

                    // The frame, its wall info and a matching segment must all be present; any
                    // missing part rejects the element.
                    if (frame != null
                        && frame.CommonWallFrameInfo != null
                        && frame.FindBracingGroupSegmentByBeamUid(elem.UniqueId) != null) {

                        return true;
                    }
                } catch {}
            }
            return false;
        }

        public bool AllowReference(Reference reference, XYZ position) {
            return false;
        }
    }
}
