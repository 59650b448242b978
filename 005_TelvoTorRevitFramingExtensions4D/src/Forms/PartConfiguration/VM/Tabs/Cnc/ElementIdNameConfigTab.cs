/*
 * Defines the element identification tab. It sets the tag, a localized caption with an English
 * fallback, and the CNC image folder and base name, then loads its default images.
 */
using Ac.Mui;
using TelvoTor.Revit.FramingExtensions4D.Classes.Utils;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
   public class ElementIdNameConfigTab : MouseMoveChangeImageTabBase
   {
      public ElementIdNameConfigTab()
      {
         TAG = "ElementIdNameConfigTab";

         DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");

         BaseImagePath = @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\" +
                         @"Resources\Images\Tabs\CNC\";

         BaseImageName = "CNC_Mark_Tab";

         // Called once BaseImagePath and BaseImageName hold their values.
         SetDefaultImages();
      }
      public void RefreshTabImages(SheathingConfigurationVM settings)
      {
      }
   }
}
