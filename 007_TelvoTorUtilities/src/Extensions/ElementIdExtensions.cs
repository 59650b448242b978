using Autodesk.Revit.DB;

namespace TelvoTor.Utilities.Extensions
{
	public static class ElementIdExtensions
	{
		/// <summary>The id's number (a BuiltInCategory's number for a category).</summary>
		public static long IntOrLong(this ElementId id)
		{
			return id.Value;
		}
	}
}
