/*
 * Maps each configuration type to the built-in categories its details may be placed on, and tests
 * whether an element's category is among them.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.SmartDetails.Model.Configurations
{
    /// <summary>The categories of element that a configuration's details may be placed on.</summary>
    public static class SmartDetailSupportedCategories
    {
        private static readonly Dictionary<SmartDetailsConfigurationType, BuiltInCategory[]> Categories =
            new Dictionary<SmartDetailsConfigurationType, BuiltInCategory[]>
            {
                [SmartDetailsConfigurationType.Details] = new[]
                {
                    BuiltInCategory.OST_Walls, BuiltInCategory.OST_StructuralFraming, BuiltInCategory.OST_StructuralColumns,
                },
            };

        public static bool IsCategorySupported(Element element, SmartDetailsConfigurationType configType)
        {
            // An element with no category, or a configuration type with no entry in the table,
            // counts as unsupported.
            if (element?.Category == null || !Categories.TryGetValue(configType, out var categories)) return false;
            foreach (var category in categories)
            {
                // Compares against an id made from each BuiltInCategory, so for Details a wall,
                // structural framing or structural column matches.
                if (element.Category.Id == new ElementId(category)) return true;
            }
            return false;
        }
    }
}
