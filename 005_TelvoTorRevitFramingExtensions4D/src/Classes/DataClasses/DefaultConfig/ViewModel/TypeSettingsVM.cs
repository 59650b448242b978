/*
 * Holds one set of type settings as five settable RuleParameterExtended properties; none is
 * initialized here, so each stays null until assigned.
 */
namespace TelvoTor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    using TelvoTor.Revit.FramingExtensions4D.Forms;

    public class TypeSettingsVM
    {
        public RuleParameterExtended SelectedType { get; set; }

        public RuleParameterExtended Width { get; set; }

        public RuleParameterExtended Depth { get; set; }

        public RuleParameterExtended DepthByLayer { get; set; }

        public RuleParameterExtended UseForAll { get; set; }
    }
}
