/*
 * Defines the position marking tab for nailers. Its tag omits the Provider suffix of the class
 * name. The caption, image folder and base name are all set before SetDefaultImages runs.
 */
using Ac.Mui;
using TelvoTor.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TelvoTor.Revit.FramingExtensions4D.Classes.Utils;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
   public class NailersMarkingConfigTabProvider : MouseMoveChangeImageTabBase
   {
      public NailersMarkingConfigTabProvider()
      {
         TAG = "NailersMarkingConfigTab";

         DisplayName = FramingLocalizationUtils.GetString("globalCaptionNailersMarking", "Position Marking");

         BaseImagePath = @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\" +
                         @"Resources\Images\Tabs\CNC\";

         BaseImageName = "NailersMarking_Tab";

         // Follows the image path and name assignments.
         SetDefaultImages();
      }
      public void RefreshTabImages(AdvancedConfigVM settings)
      {
      }
   }
}
