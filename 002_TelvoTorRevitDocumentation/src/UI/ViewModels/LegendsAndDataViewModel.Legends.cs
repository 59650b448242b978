using Autodesk.Revit.UI;
using TelvoTor.Revit.DynamicLegend.Commands;

namespace TelvoTor.Revit.Documentation.UI.ViewModels
{
    /// <summary>
    /// The legend actions: each runs the Dynamic Legend add-in's (013) command without its own
    /// licence check, as the Quick Dimensions panel does for its commands; the hub's licence check
    /// is in force before them.
    /// </summary>
    partial class LegendsAndDataViewModel
    {
        partial void StartLoadSampleAnnotations(UIApplication uiApp)
        {
            Result result = new CommandLoadExampleTags() { CheckForLicence = false }.Start(uiApp);
        }

        partial void StartCreateEditLegend(UIApplication uiApp)
        {
            Result result = new CommandLegendNew() { CheckForLicence = false }.Start(uiApp);
        }

        partial void StartCreateEditLegendWithPreselectedTypes(UIApplication uiApp)
        {
            Result result = new CommandLegendNewPreselect() { CheckForLicence = false }.Start(uiApp);
        }

        partial void StartUpdateAllLegends(UIApplication uiApp)
        {
            Result result = new CommandLegendUpdate() { CheckForLicence = false }.Start(uiApp);
        }
    }
}
