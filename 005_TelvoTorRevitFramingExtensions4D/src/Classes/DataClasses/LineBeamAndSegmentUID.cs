/*
 * Holds a segment line, the segment's UID text, the beam placed for it and its StudType. The
 * constructor sets all four get-only properties unchecked.
 */
using Autodesk.Revit.DB;
using TelvoTor.Revit.FramingExtensions4D.Classes.Mark;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>A framing element: its line, the segment it belongs to and its beam.</summary>
    public class LineBeamAndSegmentUID
    {
        public LineBeamAndSegmentUID(Line segmentLine, string segmentUid, FamilyInstance segmentBeam, StudType studType)
        {
            SegmentLine = segmentLine;
            SegmentUid = segmentUid;
            SegmentBeam = segmentBeam;
            StudType = studType;
        }

        public Line SegmentLine { get; }
        public string SegmentUid { get; }
        public FamilyInstance SegmentBeam { get; }
        public StudType StudType { get; }
    }
}
