/*
 * Defines the rotated plates nailing tab. It sets a fixed tag, a caption looked up by key with an
 * English fallback, and the CNC image folder with its own base image name, then calls
 * SetDefaultImages.
 */
using Ac.Mui;
using TelvoTor.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TelvoTor.Revit.FramingExtensions4D.Classes.Utils;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
   public class RotatedPlatesNailingConfigTab : MouseMoveChangeImageTabBase
   {
      public RotatedPlatesNailingConfigTab()
      {
         TAG = "RotatedPlatesNailingConfigTab";
         BaseImagePath = @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\" +
                         @"Resources\Images\Tabs\CNC\";

         DisplayName = FramingLocalizationUtils.GetString("globalCaptionRotatedPlatesConfigTab", "Rotated Plates");

         BaseImageName = "RotatedPlatesNailing_Tab";

         // Called last, after the image path and name are assigned.
         SetDefaultImages();
      }
      public void RefreshTabImages(AdvancedConfigVM settings)
      {
      }
   }
}
