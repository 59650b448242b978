/*
 * Enumerations of CNC export options: membrane nailing offset, marking layer, and the trimmed
 * edges of sheeting and siding. No member has an explicit value, so each member's number is its
 * position. Inserting a member shifts the numbers of the members after it wherever those numbers
 * are stored.
 */
namespace TelvoTor.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    public enum MembraneNailingOffsetType
    {
        FromTopEdge_Nr1,
        VerticalEdge_Nr2,
    }

    public enum MarkingLayerType
    {
        VerticalNailers_Nr1,
        HorizontalNailers_Nr2,
    }

    /// <summary>The edges of sheeting that the CNC export trims.</summary>
    public enum SheetingTrimmingPosition
    {
        OpeningEdges,
        OpeningEdgesLeft,
        OpeningEdgesRight,
        OpeningEdgesBottom,
        OpeningEdgesTop,
        Bottom,
        Top,
        Left,
        Right,
        RoundOpenings,
        SideCutouts,
        InsideEdges,
    }

    /// <summary>The edges of siding that the CNC export trims.</summary>
    public enum SidingTrimmingType
    {
        OpeningTopEdge_Nr1,
        /// <summary>
        /// Left and right side edges share the _Nr2 suffix but are separate values.
        /// </summary>
        OpeningSideEdgesLeft_Nr2,
        OpeningSideEdgesRight_Nr2,
        OpeningBottomEdge_Nr3,
        VerticalPanelTopEnd_Nr4,
        VerticalPanelBottomEnd_Nr5,
        HorizontalPanelLeftEnd,
        HorizontalPanelRightEnd,
    }
}
