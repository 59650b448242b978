/*
 * Limits an interactive Revit pick to whole elements whose category is supported for the
 * configuration type given at construction, which defaults to Details; picks of sub-element
 * references are refused.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using TelvoTor.Revit.FramingExtensions4D.Forms.SmartDetails.Model.Configurations;
using TelvoTor.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.SmartDetails.SelectionFilters
{
    public class AvailableHostsFilter : ISelectionFilter
    {
        private readonly SmartDetailsConfigurationType _configType;

        public AvailableHostsFilter(SmartDetailsConfigurationType configType = SmartDetailsConfigurationType.Details)
        {
            _configType = configType;
        }
        public bool AllowElement(Element elem)
        {
            // Each hovered element is checked against the stored configuration type.
            return SmartDetailSupportedCategories.IsCategorySupported(elem, _configType);
        }

        public bool AllowReference(Reference reference, XYZ position)
        {
            // Rejects every reference, so only whole elements can be picked.
            return false;
        }
    }
}
