/*
 * Treats a null list and an empty list alike.
 */
using System.Collections;

namespace TelvoTor.Utilities
{
	public static class CollectionUtils
	{
		public static bool IsNullOrEmptyIList(IList list)
		{
			return list == null || list.Count == 0;
		}
	}
}
