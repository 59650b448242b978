/*
 * Defines the start and end connection tab for inner sheathing. Its caption comes through
 * Localization with no fallback text, and its images come from the inner end connection folder
 * under its own base name.
 */
using Ac.Mui;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
   public class FreeStartEndInner : MouseMoveChangeImageTabBase
   {
      public FreeStartEndInner()
      {
         TAG = "PartEndConnectionSettingsTab";
         DisplayName = Localization.GetString("globalCaptionStartEndConnectionInnerSheathing");

         BaseImagePath = @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\" +
                         @"Resources\Images\Tabs\EndConnection\Start-End-Connection-Inner\";

         BaseImageName = "EndConnectionTree_Tab1";

         // Called after the path and name are set.
         SetDefaultImages();
      }
      public void RefreshTabImages(SheathingConfigurationVM settings)
      {
      }
   }
}
