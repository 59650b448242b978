/*
 * String constants naming the point-based and line-based rule variants, so each rule name is
 * spelled once and matched by equal string values.
 */
namespace TelvoTor.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Rules
{
    public class SDRuleConstants
    {
        public const string RN_LineVerticalSideFaces = "LineVerticalSideFaces";
        public const string RN_PointBased = "PointBased";
        public const string RN_PointEndFaces = "PointEndFaces";
        public const string RN_PointSideFaces = "PointSideFaces";
        public const string RN_LineTopBottomBased = "LineTopBottomBased";
        /// <summary>
        /// This name differs from the one above only by its suffix, so the two never compare equal.
        /// </summary>
        public const string RN_LineTopBottomBasedCopy = "LineTopBottomBasedCopy";
        public const string RN_LineSideFaces = "LineSideFaces";
        public const string RN_LineEndFaces = "LineEndFaces";
    }
}
