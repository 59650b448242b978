/*
 * Pairs a segment line, its UID, beam and stud type, which are passed to the base class, with an
 * optional join view-model item and a gap value.
 */
using TelvoTor.Revit.FramingExtensions4D.Classes.DataClasses;
using TelvoTor.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.ViewModel;
using TelvoTor.Revit.FramingExtensions4D.Classes.Mark;
using Autodesk.Revit.DB;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.Framing.Nogging
{
    public class ElementToSplitInfo : LineBeamAndSegmentUID
    {
        public ItemInJoinVm CustomItemRepresentingBeam { get; set; }
        public double Gap { get; set; }

        /// <summary>
        /// When omitted, studType defaults to StudType.INVALID and item to null, which leaves
        /// CustomItemRepresentingBeam null.
        /// </summary>
        public ElementToSplitInfo(Line segmentLine, string segmentUid, 
            FamilyInstance segmentBeam, double gap,
            StudType studType = StudType.INVALID, ItemInJoinVm item = null) :
            base(segmentLine, segmentUid, segmentBeam, studType)
        {
            CustomItemRepresentingBeam = item;
            Gap = gap;
        }
    }
}
