/*
 * Defines the sheathing nesting tab on the plain tree view tab base and sets no images. The caller
 * supplies localization codes and default texts for its display and group box captions, and the
 * tag is fixed.
 */
using TelvoTor.CommonControls.UI.TreeConfiguration.Classes;
using TelvoTor.Revit.FramingExtensions4D.Classes.Utils;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
   public class SheathingNestingConfigTab : TreeViewTabProviderBase
   {
      public SheathingNestingConfigTab(string displayNameMlCode, string displayNameDefault,
         string groupBoxNameMlCode, string groupBoxNameDefault)
      {
         TAG = "SheathingNestingTab";

         DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);

         GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
      }
   }
}
