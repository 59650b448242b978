/*
 * Collects the shared string keys, file names and flags for an extension's rule handling. It holds
 * configuration file names, Revit parameter names and rule parameter keys as constants, plus two
 * runtime-settable flags and an ordered list of smart-hanger rule names.
 */
namespace TelvoTor.Revit.Extentions.VB
{
	public class GlobalConstantsIE
	{
		/// <summary>
		/// mid-version: RuleConfiguratioon can be loaded if exists, with loaded/produsted RuleConfiguratioon
		/// </summary>
		internal const string RulesConfigurationChangesVersion = "1.1";
		internal const string RulesConfigurationFileName = "_RulesConfiguration.xml";
		internal const string RulesConfigurationChangesFileName = "_RulesConfigurationChanges.xml";

		internal const string ElementGroupingRoomNumber = "RoomNumber";

		internal const string RoomPowerParameterName = "Design Heating Load";
		internal const string ElementTypePowerParameterName = "Power";

		internal const string HostID = "HostID";

		internal const string BeamDetailType = "Beam Detail Type";
		internal const string H3 = "H3";

		internal const string ColumnDetailType = "Column Detail Type";
		
		internal const string DistanceTo_ParameterName = "Distance To";
		internal const string ConnectionRotation_ParameterName = "Connection Rotation";
		/// <summary>
		/// Only ConnectionType_RuleParameterName is public, so other assemblies copy its value into
		/// their own code at compile time and must be rebuilt if it changes.
		/// </summary>
		public const string ConnectionType_RuleParameterName = "ConnectionType"; internal const string ConnectionType_V_RuleParameterName = "V"; internal const string ConnectionType_H_RuleParameterName = "H";
		internal const string ConnectionDirection_RuleParameterName = "ConnectionDirection";
		internal const string Connect2Category_RuleParameterName = "Connect2Category";
		internal const string IntersectionCategory_RuleParameterName = "IntersectionCategory";
		internal const string IntersectionFamilyType_RuleParameterName = "IntersectionFamilyType";
		internal const string IntersectionMaxDistance_RuleParameterName = "IntersectionMaxDistance";

		internal const bool AllowVerticalElementsInHorizontalFaceInsert = true;
		internal const bool AllowVerticalElementsInSplit = true;

		/// <summary>
		/// Rule_FieldName
		/// </summary>
		internal const string Rule_FieldName = "Rule";
		
		/// <summary>
		/// Unlike the constants, these static fields can be changed at run time, and every reader
		/// within the assembly sees the change.
		/// </summary>
		internal static bool ShowAdditionalParameters = true;

		internal static bool IsSmartHangers = false;
		/// <summary>
		/// Five of these entries equal the rule parameter keys above, from ConnectionType to
		/// IntersectionFamilyType. IntersectionMaxDistance is not in the list.
		/// </summary>
		internal static System.Collections.Generic.List<string> SmartHangersRulesOrder = new System.Collections.Generic.List<string>
			{"LayoutRule", "LayoutRuleValue", "Justification", "SEExtension", "SEExtensionOption", "Offset","ConnectionType","ConnectionDirection","Connect2Category","IntersectionCategory","IntersectionFamilyType"}; 
	}
}
