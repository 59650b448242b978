using TelvoTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>The view model of the collapsible window that dimensioning tools run in.</summary>
    public class AsyncMainViewModel
    {
    }

    /// <summary>The view model of the window where a dimensioning configuration is chosen.</summary>
    public class ConfigurationSelectionMainViewModel : ViewModelBaseForDetails
    {
    }

    /// <summary>The view model of the dimensioning configuration settings window.</summary>
    public class ConfigurationSettingsMainViewModel : ViewModelBaseForDetails
    {
    }

    /// <summary>The view model of the dimension configuration window.</summary>
    public class DimensionConfigurationMainViewModel : ViewModelBaseForDetails
    {
        /// <summary>Called once, when the window is first shown.</summary>
        public void Load()
        {
        }
    }
}
