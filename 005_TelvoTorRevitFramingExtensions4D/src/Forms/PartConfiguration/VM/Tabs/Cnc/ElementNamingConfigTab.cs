/*
 * Defines an element identification tab with the same caption key, fallback text and CNC image
 * name as ElementIdNameConfigTab. Its RefreshTabImages takes AdvancedConfigVM settings instead of
 * sheathing settings.
 */
using Ac.Mui;
using TelvoTor.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TelvoTor.Revit.FramingExtensions4D.Classes.Utils;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
   public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
   {
      public ElementNamingConfigTab()
      {
         TAG = "ElementIdNameConfigTab";

         DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");

         BaseImagePath = @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\" +
                         @"Resources\Images\Tabs\CNC\";

         BaseImageName = "CNC_Mark_Tab";

         // Called after the image folder and base name are assigned.
         SetDefaultImages();
      }
      public void RefreshTabImages(AdvancedConfigVM settings)
      {
      }
   }
}
