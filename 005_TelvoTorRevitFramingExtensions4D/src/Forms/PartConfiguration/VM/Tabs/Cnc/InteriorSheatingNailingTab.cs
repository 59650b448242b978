/*
 * Defines the interior counterpart of the exterior sheathing nailing tab. The caller supplies
 * localization codes and default texts for both captions, and the tab keeps its own tag with the
 * shared CNC nailing image name.
 */
using Ac.Mui;
using TelvoTor.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TelvoTor.Revit.FramingExtensions4D.Classes.Utils;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
   public class InteriorSheatingNailingTab : MouseMoveChangeImageTabBase
   {
      public InteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault,
          string groupBoxNameMlCode, string groupBoxNameDefault)
      {
         TAG = "InteriorSheatingNailingTab";

         // Each GetString call pairs a code with the caller's default text for that caption.
         DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);

         GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);

         BaseImagePath = @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\" +
                         @"Resources\Images\Tabs\CNC\";

         BaseImageName = "CNC_Nailing_Tab1";

         SetDefaultImages();
      }
      public void RefreshTabImages(AdvancedConfigVM settings)
      {
      }
   }
}
