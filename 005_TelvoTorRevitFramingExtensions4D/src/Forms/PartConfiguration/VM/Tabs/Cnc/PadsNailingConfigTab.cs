/*
 * Defines the pads nailing tab. It sets a fixed tag, a localized caption with a fallback, and the
 * CNC image folder and pads base name, followed by SetDefaultImages.
 */
using Ac.Mui;
using TelvoTor.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TelvoTor.Revit.FramingExtensions4D.Classes.Utils;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
   public class PadsNailingConfigTab : MouseMoveChangeImageTabBase
   {
      public PadsNailingConfigTab()
      {
         TAG = "PadsNailingConfigTab";
         BaseImagePath = @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\" +
                         @"Resources\Images\Tabs\CNC\";

         DisplayName = FramingLocalizationUtils.GetString("globalCaptionPadsConfigTab", "Pads");

         BaseImageName = "PadsNailing_Tab";

         // Comes after every property assignment, including the path that is set before the
         // caption.
         SetDefaultImages();
      }
      public void RefreshTabImages(AdvancedConfigVM settings)
      {
      }
   }
}
