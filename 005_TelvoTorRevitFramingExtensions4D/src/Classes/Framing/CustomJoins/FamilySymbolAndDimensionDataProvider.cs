/*
 * Builds the family symbol data for one custom join item, sizing it by the connecting layer width
 * for items rotated 90 degrees with automatic depth, and by the core layer width otherwise.
 */
using Autodesk.Revit.DB;
using TelvoTor.Revit.FramingExtensions4D.Classes.Framing.Symbols;
using TelvoTor.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;
using TelvoTor.Utilities;
using TelvoTor.Revit.FramingExtensions4D.Classes.Framing;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.Framing.CustomJoins {
    public class FamilySymbolAndDimensionDataProvider : IFamilySymbolAndDimensionDataProvider {
        public FamilySymbolAndDimensionData GetCustomItemSymbol(CustomJoinItemWithType groupItem, Document doc,
            double coreLayerWidth, double connectingLayerWidth) {

            // Connecting width is used only if all three conditions hold; a rotated,
            // automatic-depth item with connectingLayerWidth 0 falls through to the core width
            // branch.
            if (groupItem.JoinItemDefinition.Rotate90
                && groupItem.JoinItemDefinition.RotatedPosition == JoinItemRotatedPositionType.AutomaticDepthByJoining
                && !connectingLayerWidth.IsDoublesEqual(0)) {
                
                // The type definition belongs to the group item, so its flag is saved and put back
                // after the lookup.
                bool oldIsDepthDefinedByExternalSourcesValue = groupItem.TypeDefinition.IsDepthDefinedByExternalSources;
                
                groupItem.TypeDefinition.IsDepthDefinedByExternalSources = true;
                FamilySymbolAndDimensionData symbolData =
                    new FamilySymbolAndDimensionData(groupItem.TypeDefinition.GetSymbol(doc, connectingLayerWidth));
                
                groupItem.TypeDefinition.IsDepthDefinedByExternalSources = oldIsDepthDefinedByExternalSourcesValue;

                return symbolData;
            } else {
                // Non-rotated items, other rotated positions and zero connecting width all size
                // the symbol by the core layer width.
                return new FamilySymbolAndDimensionData(groupItem.TypeDefinition.GetSymbol(doc, coreLayerWidth));
            }
        }
    }
}
