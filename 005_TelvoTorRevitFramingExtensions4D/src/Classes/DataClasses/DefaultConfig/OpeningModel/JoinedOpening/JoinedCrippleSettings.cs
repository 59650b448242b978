/*
 * Adds a start offset and a virtual-header placing flag to the top cripple settings, and can be
 * created from an existing base settings object.
 */
using TelvoTor.Utilities;
using TelvoTor.Revit.FramingExtensions4D.Classes.DataClasses.Opening.OpeningModel.Configurations;


namespace  TelvoTor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.JoinedOpening
{
    public class JoinedCrippleSettings : TopCrippleSettings
    {
        public double StartOffset { get; set; }
        public bool TopCripplesPlacingByVirtualHeader { get; set; }


        public JoinedCrippleSettings()
        { }

        public JoinedCrippleSettings(TopCrippleSettings settings)
        {
            // This constructor does not set StartOffset or the placing flag itself.
            ReflectionUtils.CopyBaseClassValuesToDerivedClass(settings,this);
        }
    }
}
