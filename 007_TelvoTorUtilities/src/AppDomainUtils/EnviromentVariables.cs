/*
 * Copies the process environment variables into a string-keyed dictionary, casting each entry's
 * key and value to string.
 */
using System.Collections.Generic;
using System.Linq;

namespace TelvoTor.Utilities.AppDomainUtils
{
	public class EnviromentVariables
	{
		public static Dictionary<string, string> GetEnvironmentVariables()
		{
			return System.Environment.GetEnvironmentVariables()
					  .Cast<System.Collections.DictionaryEntry>()
					  .ToDictionary(kvp => (string)kvp.Key, kvp => (string)kvp.Value);
		}
	}
}
