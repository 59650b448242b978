/*
 * Extension methods that turn membrane nailing offset and marking layer enum values into short
 * position codes and captions, returning a fixed placeholder for any value without a case.
 */
using TelvoTor.Revit.FramingExtensions4D.Classes.Utils;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    public static class MembraneNailingOffsetTypeUtils
    {
        /// <summary>
        /// Maps each recognised offset type to its position digit; any other value, including an
        /// undefined integer cast to the enum, yields "-".
        /// </summary>
        public static string GetPossition(this MembraneNailingOffsetType offsetType)
        {
            switch (offsetType)
            {
                case MembraneNailingOffsetType.FromTopEdge_Nr1:
                    return "1";
                case MembraneNailingOffsetType.VerticalEdge_Nr2:
                    return "2";
                default:
                    return "-";
            }
        }
    }

    public static class MarkingLayerTypeUtils
    {
        public static string GetCaption(this MarkingLayerType layerType)
        {
            switch (layerType)
            {
                case MarkingLayerType.VerticalNailers_Nr1:
                    // Passes the English caption to the localization helper alongside the resource
                    // key.
                    return FramingLocalizationUtils.GetString("globalCaptionCncVerticalNailers_Nr1", "Vertical Nailers");
                case MarkingLayerType.HorizontalNailers_Nr2:
                    return FramingLocalizationUtils.GetString("globalCaptionCncHorizontalNailers_Nr2", "Horizontal Nailers");
                default:
                    // Unmatched layer types get an untranslated placeholder without any lookup.
                    return "--No Translation--";
            }
        }

        /// <summary>
        /// Uses the same "1"/"2"/"-" scheme as the nailing offset positions, with each digit
        /// matching the Nr suffix of its case name.
        /// </summary>
        public static string GetPossition(this MarkingLayerType layerType)
        {
            switch (layerType)
            {
                case MarkingLayerType.VerticalNailers_Nr1:
                    return "1";
                case MarkingLayerType.HorizontalNailers_Nr2:
                    return "2";
                default:
                    return "-";
            }
        }
    }
}
