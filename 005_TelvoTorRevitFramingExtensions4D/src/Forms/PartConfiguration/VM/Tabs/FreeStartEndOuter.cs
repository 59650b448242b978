/*
 * Defines the start and end connection tab for outer sheathing. It mirrors the inner tab but reads
 * images from the outer folder under a different base name.
 */
using Ac.Mui;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
   public class FreeStartEndOuter : MouseMoveChangeImageTabBase
   {
      public FreeStartEndOuter()
      {
         TAG = "PartEndConnectionSettingsTab";
         DisplayName = Localization.GetString("globalCaptionStartEndConnectionOuterSheathing");

         BaseImagePath = @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\" +
                         @"Resources\Images\Tabs\EndConnection\Start-End-Connection-Outer\";

         BaseImageName = "EndConnectionTree_Tab2";

         // Runs only after BaseImagePath and BaseImageName are assigned.
         SetDefaultImages();
      }
      public void RefreshTabImages(SheathingConfigurationVM settings)
      {
      }
   }
}
