/*
 * Extension methods that turn a SidingTrimmingType value into text for CNC export configuration.
 * GetCaption gives a localized label through FramingLocalizationUtils, and GetPosition gives a
 * short position number. The two methods share no state and can be called in any order.
 */
using TelvoTor.Revit.FramingExtensions4D.Classes.Utils;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    public static class SidingTrimmingTypeUtils
    {
        /// <summary>
        /// Each listed member passes its own resource key and an English caption to
        /// FramingLocalizationUtils.GetString. The keys and captions follow the enum member names,
        /// so a new enum member needs its own case here.
        /// </summary>
        public static string GetCaption(this SidingTrimmingType trimmingType)
        {
            switch (trimmingType)
            {
                case SidingTrimmingType.OpeningTopEdge_Nr1:
                    return FramingLocalizationUtils.GetString("globalCaptionCncOpeningTopEdge_Nr1", "Opening Top Edge");
                    
                case SidingTrimmingType.OpeningSideEdgesLeft_Nr2:
                    return FramingLocalizationUtils.GetString("globalCaptionCncOpeningSideEdgeLeft_Nr2", "Opening Left Edge");
                    
                case SidingTrimmingType.OpeningSideEdgesRight_Nr2:
                    return FramingLocalizationUtils.GetString("globalCaptionCncOpeningSideEdgeRight_Nr2", "Opening Right Edge");

                case SidingTrimmingType.OpeningBottomEdge_Nr3:
                    return FramingLocalizationUtils.GetString("globalCaptionCncOpeningBottomEdge_Nr3", "Opening Bottom Edge");
                    
                case SidingTrimmingType.VerticalPanelTopEnd_Nr4:
                    return FramingLocalizationUtils.GetString("globalCaptionCncVerticalPanelTopEnd_Nr4", "Vertical Panel Top End");
                    
                case SidingTrimmingType.VerticalPanelBottomEnd_Nr5:
                    return FramingLocalizationUtils.GetString("globalCaptionCncVerticalPanelBottomEnd_Nr5", "Vertical Panel Bottom End");
                    
                case SidingTrimmingType.HorizontalPanelLeftEnd:
                    return FramingLocalizationUtils.GetString("globalCaptionCncHorizontalPanelLeftEnd", "Horizontal Panel Left End");

                case SidingTrimmingType.HorizontalPanelRightEnd:
                    return FramingLocalizationUtils.GetString("globalCaptionCncHorizontalPanelRightEnd", "Horizontal Panel Right End");
                    
                // Any enum value without a case, including a value cast from an undefined integer,
                // gets this fixed text rather than a lookup.
                default:
                    return "--No Translation--";
            }
        }

        /// <summary>
        /// The digit in each name suffix becomes the result, for example VerticalPanelTopEnd_Nr4
        /// gives "4".
        /// </summary>
        public static string GetPosition(this SidingTrimmingType trimmingType)
        {
            switch (trimmingType)
            {
                case SidingTrimmingType.OpeningTopEdge_Nr1:
                    return "1";
                    
                case SidingTrimmingType.OpeningSideEdgesLeft_Nr2:
                    return "2";
                    
                // Left and right side edges share position "2", so the result alone cannot tell
                // them apart.
                case SidingTrimmingType.OpeningSideEdgesRight_Nr2:
                    return "2";

                case SidingTrimmingType.OpeningBottomEdge_Nr3:
                    return "3";
                    
                case SidingTrimmingType.VerticalPanelTopEnd_Nr4:
                    return "4";
                    
                case SidingTrimmingType.VerticalPanelBottomEnd_Nr5:
                    return "5";

                // HorizontalPanelLeftEnd and HorizontalPanelRightEnd have no case here, so they
                // and any undefined value return "-".
                default:
                    return "-";
            }
        }

    }
}
