using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace TelvoTor.Utilities
{
	public static class StringUtils
	{
		/// <summary>
		/// True when the text starts with the start (ignoring case), so "M_SM_Legend 2" matches
		/// "M_SM_Legend".
		/// </summary>
		public static bool CompareByLeft(this string text, string start)
		{
			return text != null && start != null && text.StartsWith(start, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>True when the text is a number (with a decimal point).</summary>
		public static bool IsNumeric(string text)
		{
			return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out _);
		}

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
