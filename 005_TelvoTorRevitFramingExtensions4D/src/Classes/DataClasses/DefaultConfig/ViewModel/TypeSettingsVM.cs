namespace TelvoTor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    using TelvoTor.Revit.FramingExtensions4D.Forms;

    /// <summary>
    /// One member group's defaults. Every option, including the flags, is held as a
    /// RuleParameterExtended rather than a plain value.
    /// </summary>
    public class TypeSettingsVM
    {
        public RP.RuleParameterExtended SelectedType { get; set; }

        public RP.RuleParameterExtended Width { get; set; }

        public RP.RuleParameterExtended Depth { get; set; }

        public RP.RuleParameterExtended DepthByLayer { get; set; }

        public RP.RuleParameterExtended UseForAll { get; set; }
    }
}
