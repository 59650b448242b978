/*
 * Pairs a rule with a name and a configuration; the empty constructor leaves all three null.
 */
using TelvoTor.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Rules
{
    public class SDRuleWithGroupName
    {
        public SDRuleWithGroupName()
        {

        }

        public SDRule rule { get; set; }
        public string Name { get; set; }
        public SmartDetailsConfiguration DetailsConfig { get; set; }
    }
}
