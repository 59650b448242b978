/*
 * Fetches the vertical lines and beams used for vertical free nogging, with fetch settings read
 * from the given frame's vertical free nogging manager. Each call picks the source frame: the
 * frame passed to the constructor, or the main frame that the host finds for aligning with it.
 */
using System.Collections.Generic;

using TelvoTor.Common.Helpers.ProgressBarHelpers;

using TelvoTor.Geometry2D.Curves;
using TelvoTor.Geometry3D.Points;

using TelvoTor.Revit.FramingExtensions4D.Classes.DataClasses;
using TelvoTor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using TelvoTor.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using TelvoTor.Revit.FramingExtensions4D.Classes.Services.GetFrameElement.FetchSettings;
using TelvoTor.Revit.FramingExtensions4D.Classes.Workshop;

using ProgressBar = TelvoTor.SplitExtentions.Classes.ProgressBar;


namespace TelvoTor.Revit.FramingExtensions4D.Classes.Framing.Nogging
{
	public class VerticalFreeNoggingCalculator
	{
		private readonly FramingHost _frameHost;
		private readonly TotalFrame _frame;

		private TwoArrayNoggingsManager _twoArrayManager;

		public VerticalFreeNoggingCalculator(FramingHost frameHost, TotalFrame frame)
		{
			this._frameHost = frameHost;
			this._frame = frame;
		}

		public List<LineBeamAndSegmentUID> GetMainFrameLines(bool isByCurrentFrame)
		{
			List<LineBeamAndSegmentUID> list = new List<LineBeamAndSegmentUID>();
			try
			{
				TotalFrame totalFrame;

				if (isByCurrentFrame)
				{
					totalFrame = this._frame;
				}
				else
				{
					// If no main frame is found, this yields null and the empty list is returned.
					totalFrame = TotalFrameUtils.GetMainFrameForAlignWithMainFrame(this._frameHost, this._frame);
				}


				if (totalFrame != null)
				{
					// Settings always come from the constructed frame, even when lines come from
					// the main frame. Any other settings type leaves the list empty.
					if (this._frame.VerticalFreeNoggingManager.Settings.Settings is VerticalFreeNogingInfo verticalFreeNogingInfo)
					{
						FetchVerticalLinesAndBeamsSettings setting = verticalFreeNogingInfo.Settings;
						setting.OpeningSettings.DontTakeBuildInPlace = false;
						list = TotalFrameUtils.GetVerticalLinesAndBeams(totalFrame, this._frameHost.Document, null, setting, true);
					}
				}
			}
			catch
			{
			}
			// The list is replaced only after the fetch finishes, so any swallowed exception
			// returns it empty.
			return list;
		}
	}
}
