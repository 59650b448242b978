/*
 * Defines a sheathing nailing tab whose captions come from the caller. Each caption is looked up
 * by the given code, with the paired default text passed along. The tab uses the CNC nailing image
 * under its own tag.
 */
using Ac.Mui;
using TelvoTor.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TelvoTor.Revit.FramingExtensions4D.Classes.Utils;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
   public class ExteriorSheatingNailingTab : MouseMoveChangeImageTabBase
   {
      public ExteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault,
         string groupBoxNameMlCode, string groupBoxNameDefault)
      {
         TAG = "ExteriorSheatingNailingTab";

         DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);

         GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);

         BaseImagePath = @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\" +
                         @"Resources\Images\Tabs\CNC\";

         BaseImageName = "CNC_Nailing_Tab1";

         // Runs once BaseImagePath and BaseImageName are set.
         SetDefaultImages();
      }

      public void RefreshTabImages(AdvancedConfigVM settings)
      {
      }
   }
}
