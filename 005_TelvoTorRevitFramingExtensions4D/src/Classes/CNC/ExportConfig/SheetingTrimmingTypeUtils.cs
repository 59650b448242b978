/*
 * Extension methods on SheetingTrimmingPosition turn each trimming position into two strings: a
 * display caption and a short group code. GetCaption asks FramingLocalizationUtils.GetString for
 * the caption, passing a resource key and an English text for each known value. GetPosition folds
 * the twelve listed values into six codes, "1" to "6". The two methods are independent and need no
 * call order.
 */
using TelvoTor.Revit.FramingExtensions4D.Classes.Utils;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    public static class SheetingTrimmingTypeUtils
    {
        /// <summary>
        /// Every listed value has its own key, and the English text it passes matches the value's
        /// meaning, such as "Opening Left Edge" for OpeningEdgesLeft.
        /// </summary>
        public static string GetCaption(this SheetingTrimmingPosition position)
        {
            switch (position)
            {
                case SheetingTrimmingPosition.OpeningEdges:
                    return FramingLocalizationUtils.GetString("globalCaptionCncOpeningEdges_Nr1", "Interior Opening Edges");
                case SheetingTrimmingPosition.OpeningEdgesLeft:
                    return FramingLocalizationUtils.GetString("globalCaptionCncOpeningSideEdgeLeft_Nr2", "Opening Left Edge");
                case SheetingTrimmingPosition.OpeningEdgesRight:
                    return FramingLocalizationUtils.GetString("globalCaptionCncOpeningSideEdgeRight_Nr2", "Opening Right Edge");
                case SheetingTrimmingPosition.OpeningEdgesBottom:
                    return FramingLocalizationUtils.GetString("globalCaptionCncOpeningBottomEdge_Nr3", "Opening Bottom Edge");
                case SheetingTrimmingPosition.OpeningEdgesTop:
                    return FramingLocalizationUtils.GetString("globalCaptionCncOpeningTopEdge_Nr1", "Opening Top Edge");
                case SheetingTrimmingPosition.Bottom:
                    return FramingLocalizationUtils.GetString("globalCaptionCncSheetingBottomSide", "Bottom Edges");
                case SheetingTrimmingPosition.Top:
                    return FramingLocalizationUtils.GetString("globalCaptionCncSheetingTopSide", "Top Edges");
                case SheetingTrimmingPosition.Left:
                    return FramingLocalizationUtils.GetString("globalCaptionCncSheetingLeftSide", "Left Side Edges");
                case SheetingTrimmingPosition.Right:
                    return FramingLocalizationUtils.GetString("globalCaptionCncSheetingRightSide", "Right Side Edges");
                case SheetingTrimmingPosition.RoundOpenings:
                    return FramingLocalizationUtils.GetString("globalCaptionCncSheetingHoles_Nr4", "Holes");
                case SheetingTrimmingPosition.SideCutouts:
                    return FramingLocalizationUtils.GetString("globalCaptionCncSheetingHoles_Nr5", "Side Opening Edges");
                case SheetingTrimmingPosition.InsideEdges:
                    return FramingLocalizationUtils.GetString("globalCaptionCncInternalSheatingEdges_Nr6", "Internal Edges");
            }
            // Only values outside the listed cases reach here, such as an integer cast to the
            // enum. This literal is returned directly, without going through
            // FramingLocalizationUtils.
            return "--No Translation--";
        }

        /// <summary>
        /// Several positions share one code, so the code alone cannot say which member of its group
        /// was chosen. For example, OpeningEdgesTop and OpeningEdges both give "1", and Left and
        /// Right both give "3". The result is a one-character string, not a number.
        /// </summary>
        public static string GetPosition(this SheetingTrimmingPosition position)
        {
            switch (position)
            {
                case SheetingTrimmingPosition.OpeningEdges:
                case SheetingTrimmingPosition.OpeningEdgesLeft:
                case SheetingTrimmingPosition.OpeningEdgesRight:
                case SheetingTrimmingPosition.OpeningEdgesBottom:
                case SheetingTrimmingPosition.OpeningEdgesTop:
                    return "1";

                case SheetingTrimmingPosition.Bottom:
                case SheetingTrimmingPosition.Top:
                    return "2";

                case SheetingTrimmingPosition.Left:
                case SheetingTrimmingPosition.Right:
                    return "3";

                // RoundOpenings, SideCutouts and InsideEdges are each alone in their group, so
                // each has its own code.
                case SheetingTrimmingPosition.RoundOpenings:
                    return "4";

                case SheetingTrimmingPosition.SideCutouts:
                    return "5";

                case SheetingTrimmingPosition.InsideEdges:
                    return "6";
            }

            // Any value not listed above gives "-" instead of a digit.
            return "-";
        }
    }
}
