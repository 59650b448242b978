/*
 * Defines the CNC nailing tab. The constructor sets the tag, sets the display and group box
 * captions from one localization key, and sets the image folder and base name before loading the
 * default images.
 */
using Ac.Mui;
using TelvoTor.Revit.FramingExtensions4D.Classes.Utils;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
   public class CncNailingTab : MouseMoveChangeImageTabBase
   {
      public CncNailingTab()
      {
         TAG = "CncNailingTab";

         DisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing");

         GroupBoxDisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing");

         BaseImagePath = @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\" +
                         @"Resources\Images\Tabs\CNC\";

         BaseImageName = "CNC_Nailing_Tab1";

         // Runs last, after the path and name are set.
         SetDefaultImages();
      }
   }
}
