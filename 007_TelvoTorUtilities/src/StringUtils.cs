using System.IO;
using System.Linq;

namespace TelvoTor.Utilities
{
	public static class StringUtils
	{
		/// <summary>
		/// Replaces each character that a file name may not hold with an underscore.
		/// </summary>
		public static string PrepareFileName(string fileName)
		{
			if(string.IsNullOrEmpty(fileName))
			{
				return fileName;
			}

			var invalid = Path.GetInvalidFileNameChars();
			return new string(fileName.Select(c => invalid.Contains(c) ? '_' : c).ToArray());
		}
	}
}
