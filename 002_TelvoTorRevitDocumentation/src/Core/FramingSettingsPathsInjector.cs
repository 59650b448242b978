/*
 * Declares parameterless calls an implementer uses to set the settings paths for each
 * documentation tool, plus common tool settings.
 */
namespace TelvoTor.Revit.Documentation.Core
{
    public interface FramingSettingsPathsInjector
    {
        void SetSmartSheetsToolSettingsPath();

        void SetCommonToolSettings();

        void SetSortMarkToolSettingsPath();

        void SetSmartAssembliesToolSettingsPath();

        void SetSmartDimensionsToolSettingsPath();

        void SetSmartViewsToolSettingsPath();
    }
}
