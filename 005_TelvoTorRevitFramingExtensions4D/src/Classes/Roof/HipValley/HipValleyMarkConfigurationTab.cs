/*
 * Sets up the hip and valley marks tab, which shows a marks caption under the hip and valley
 * configuration group caption.
 */
using TelvoTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.Roof.HipValley
{
	public class HipValleyMarkConfigurationTab : MouseMoveChangeImageTabBase
	{
		public HipValleyMarkConfigurationTab()
		{
			TAG = "HipValleyMarkConfigurationTab";
			DisplayName = Ac.Mui.Localization.GetString("globalCaptionMarks");
			GroupBoxDisplayName = Ac.Mui.Localization.GetString("globalCaptionHipValleyConfiguration");
			// As in the configuration tab, the image fields are emptied before SetDefaultImages is
			// called.
			BaseImagePath = string.Empty;
			BaseImageName = string.Empty;
			SetDefaultImages();
		}
	}
}
