/*
 * Sets up the hip and valley configuration tab with a tag and localized captions, then its images.
 */
using TelvoTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.Roof.HipValley
{
	public class HipValleyConfigVmTab : MouseMoveChangeImageTabBase
	{
		public HipValleyConfigVmTab()
		{
			TAG = "HipValleyConfigVmTab";
			DisplayName = Ac.Mui.Localization.GetString("globalCaptionHipValleyConfiguration");
			GroupBoxDisplayName = Ac.Mui.Localization.GetString("globalCaptionHipValleyConfiguration");
			// Both image fields are emptied before SetDefaultImages runs, so that call sees no
			// base image.
			BaseImagePath = string.Empty;
			BaseImageName = string.Empty;
			SetDefaultImages();
		}
	}
}
