/*
 * Defines the membrane nailing tab. It sets a fixed tag, a localized caption that falls back to
 * English text, and the CNC image folder with its own base image name, then calls
 * SetDefaultImages.
 */
using Ac.Mui;
using TelvoTor.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TelvoTor.Revit.FramingExtensions4D.Classes.Utils;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
   public class MembraneNailingConfigTab : MouseMoveChangeImageTabBase
   {
      public MembraneNailingConfigTab()
      {
         TAG = "MembraneNailingConfigTab";

         DisplayName = FramingLocalizationUtils.GetString("globalCaptionMembraneNailing", "Membrane Nailing");

         BaseImagePath = @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\" +
                         @"Resources\Images\Tabs\CNC\";

         BaseImageName = "MembraneNailing_Tab";

         // Kept after the path and name assignments.
         SetDefaultImages();
      }
      public void RefreshTabImages(AdvancedConfigVM settings)
      {
      }
   }
}
