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

		/// <summary>
		/// Copies the files that match the pattern from the source folder and its sub-folders to
		/// the same places under the destination; overwrite replaces files that exist there.
		/// </summary>
		public static bool CopyDirectoryAndSubDirectories(string source, string destination, bool overwrite, string searchPattern)
		{
			try
			{
				foreach (var file in Directory.GetFiles(source, searchPattern, SearchOption.AllDirectories))
				{
					var target = Path.Combine(destination, file.Substring(source.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar).Length + 1));
					Directory.CreateDirectory(Path.GetDirectoryName(target));
					if (overwrite || !File.Exists(target))
					{
						File.Copy(file, target, true);
					}
				}

				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>Deletes the folders under the path that hold no file at any depth.</summary>
		public static void DeleteEmptyFolders(string path)
		{
			foreach (var folder in Directory.GetDirectories(path))
			{
				DeleteEmptyFolders(folder);
				if (Directory.GetFileSystemEntries(folder).Length == 0)
				{
					Directory.Delete(folder);
				}
			}
		}
	}
}
