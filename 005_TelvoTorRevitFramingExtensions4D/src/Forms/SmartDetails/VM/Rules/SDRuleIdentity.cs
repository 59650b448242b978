/*
 * Gives each rule a fresh GUID string id and a rule type, and Update swaps a point rule between
 * its side and height types to match the x-axis location.
 */
using TelvoTor.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using TelvoTor.Revit.FramingExtensions4D.Forms.SmartDetails.WorkShop;
using System;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Rules
{
	public class SDRuleIdentity
    {
		public void Update(Location xAxisLocation)
		{
			// Rule types other than these two point types are never changed here.
			if (RuleType == SmartDetailsTreeNodeType.PointSideRules || RuleType == SmartDetailsTreeNodeType.PointHeightRules)
			{
				if (LocationEnumUtils.IsLeftRightFull(xAxisLocation) && RuleType == SmartDetailsTreeNodeType.PointHeightRules)
				{
					RuleType = SmartDetailsTreeNodeType.PointSideRules;
				}

				// This test reads the type the first test may have just set, so a location
				// matching both tests always ends as PointHeightRules.
				if (LocationEnumUtils.IsTopBottomFull(xAxisLocation) && RuleType == SmartDetailsTreeNodeType.PointSideRules)
				{
					RuleType = SmartDetailsTreeNodeType.PointHeightRules;
				}
			}
		}

		public string Id { get; set; } = Guid.NewGuid().ToString();
		public SmartDetailsTreeNodeType RuleType { get; set; } = SmartDetailsTreeNodeType.PointSideRules;
    }
}
