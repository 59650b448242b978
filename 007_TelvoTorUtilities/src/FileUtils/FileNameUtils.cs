using System;
using System.IO;

namespace TelvoTor.Utilities.FileUtils
{
	public static class FileNameUtils
	{
		/// <summary>
		/// A file name in the same folder as the given file that no file holds yet.
		/// </summary>
		public static string GetFileTempName(string path)
		{
			var folder = Path.GetDirectoryName(path) ?? "";
			var name = Path.GetFileNameWithoutExtension(path);
			var extension = Path.GetExtension(path);

			string tempName;
			do
			{
				tempName = Path.Combine(folder, name + "_" + Guid.NewGuid().ToString("N") + extension);
			}
			while(File.Exists(tempName));

			return tempName;
		}
	}
}
