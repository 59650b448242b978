using System.IO;

namespace TelvoTor.Utilities
{
	/// <summary>
	/// File and folder operations that report failure by their result instead of throwing.
	/// </summary>
	public static class InputOutputUtilities
	{
		public static bool DirectoryExists(string path)
		{
			return !string.IsNullOrEmpty(path) && Directory.Exists(path);
		}

		public static bool CreateDirectory(string path)
		{
			try
			{
				Directory.CreateDirectory(path);
				return true;
			}
			catch
			{
				return false;
			}
		}

		public static bool DeleteFile(string path)
		{
			try
			{
				if(File.Exists(path))
				{
					File.Delete(path);
				}

				return true;
			}
			catch
			{
				return false;
			}
		}

		public static bool CopyFile(string source, string destination)
		{
			try
			{
				File.Copy(source, destination, true);
				return true;
			}
			catch
			{
				return false;
			}
		}
	}
}
