/*
 * Works out file and folder paths under the user's roaming and local application data folders,
 * creates missing folders and settles clashes with files already on disk, then builds XML save,
 * load, delete and rename helpers on top of those paths. The product folder and sub-product folder
 * names come from ConfigAppDomain.GetValue, which reads keys stored in the current AppDomain and
 * falls back to the Resources strings. The resulting paths therefore depend on whether those keys
 * were set before the call. Several lookups end in the same switch over FileExistsAction. The last
 * members edit the Revit library path map of a UIControlledApplication, removing the entry first
 * and writing the map back after a change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TelvoTor.ProgressBar;
using TelvoTor.Utilities.Properties;
using Autodesk.Revit.UI;

namespace TelvoTor.Utilities.AppDomainUtils
{
	/// <summary>
	/// All members are static and the class keeps no fields, so each call reads the AppDomain keys
	/// and the file system again.
	/// </summary>
	public class ApplicationData
	{
		#region Constances

		/// <summary>
		/// Says what to do when the computed file path already exists; None returns the path as it
		/// is.
		/// </summary>
		public enum FileExistsAction
		{
			None,
			/// <summary>
			/// Deletes the existing file so the caller can create it anew at the same path.
			/// </summary>
			Delete,
			/// <summary>
			/// Tries to delete the file and, only if File.Delete throws, switches to an indexed
			/// name instead.
			/// </summary>
			DeleteOrAddIndex,
			/// <summary>
			/// Keeps the existing file and returns the first free name with a number put before the
			/// extension, counting from 1.
			/// </summary>
			AddIndex,
		}

		#endregion

		#region GetValue

		/// <summary>
		/// Boolean shortcut: true maps to Delete and false to None, so this overload never produces
		/// an indexed name.
		/// </summary>
		public static string GetFileName(string FileName, bool DeleteIfExist)
		{
			return GetFileName(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
		}

		/// <summary>
		/// Same true/false mapping as above, for the folder that has only the product level.
		/// </summary>
		public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
		{
			return GetFileNameInToolsFolder(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
		}

		#endregion

		/// <summary>
		/// Returns roaming data folder, product folder and sub-product folder joined, without
		/// creating anything.
		/// </summary>
		public static string GetApplicationDataAndToolFolder()
		{
			string pathUserApp = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

			string softwareManufacturer =
				ConfigAppDomain.GetValue("ApplicationData_ProductE28", Resources.ApplicationData_ProductE28);

			string softwareName = ConfigAppDomain.GetValue("ApplicationData_SubProductE28", Resources.ApplicationData_SubProductE28);
			// A value stored under the _HACK key replaces the sub-product name read on the
			// previous line; when that key is unset, the previous value stays.
			softwareName = ConfigAppDomain.GetValue("ApplicationData_SubProductE28_HACK", softwareName);

			string pathTool = Path.Combine(softwareManufacturer, softwareName);

			return(Path.Combine(pathUserApp, pathTool));
		}

		/// <summary>
		/// Appends folderName to the product and sub-product folder and, by default, creates it, so
		/// callers can write into the result at once.
		/// </summary>
		public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
		{
			string appDataAndToolFolder = GetApplicationDataAndToolFolder();
			appDataAndToolFolder = Path.Combine(appDataAndToolFolder, folderName);

			if(createIfNotExist && !InputOutputUtilities.DirectoryExists(appDataAndToolFolder))
			{
				InputOutputUtilities.CreateDirectory(appDataAndToolFolder);
			}

			return appDataAndToolFolder;
		}

		/// <summary>
		/// Unlike the parameterless overload, toolName replaces the configured sub-product name,
		/// and the folder is created only when asked.
		/// </summary>
		public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
		{
			string pathUserApp = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

			string softwareManufacturer =
				ConfigAppDomain.GetValue("ApplicationData_ProductE28", Resources.ApplicationData_ProductE28);

			string softwareName = toolName;

			string pathTool = Path.Combine(softwareManufacturer, softwareName);

			string path = Path.Combine(pathUserApp, pathTool);
			if(createIfNotExist && !InputOutputUtilities.DirectoryExists(path))
			{
				InputOutputUtilities.CreateDirectory(path);
			}

			return path;
		}

		/// <summary>
		/// Joins the two names under the roaming data folder directly, with no AppDomain lookup and
		/// no folder creation.
		/// </summary>
		public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
		{
			return(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
								t4rName, toolWithVersionName));
		}

		/// <summary>
		/// Returns only the product folder under the roaming data folder and does not create it.
		/// </summary>
		public static string GetApplicationData()
		{
			string pathUserApp = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

			string softwareManufacturer =
				ConfigAppDomain.GetValue("ApplicationData_ProductE28", Resources.ApplicationData_ProductE28);

			return(Path.Combine(pathUserApp, softwareManufacturer));
		}

		/// <summary>
		/// Resolves FileName, which may carry sub-folders, under the product and sub-product
		/// folder, creates each missing folder and applies fileExistsAction. Example: product M,
		/// sub-product S and FileName Sub\\a.xml give %AppData%\\M\\S\\Sub\\a.xml. If that file
		/// exists and the action is AddIndex, the result becomes a1.xml, or a2.xml if a1.xml is
		/// also taken.
		/// </summary>
		public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
		{
			// Every later step uses the prepared name rather than the raw argument.
			FileName = StringUtils.PrepareFileName(FileName);

			string pathUserApp = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

			string ApplicationData_SubProductE28 = Resources.ApplicationData_SubProductE28;

			string softwareManufacturer =
				ConfigAppDomain.GetValue("ApplicationData_ProductE28", Resources.ApplicationData_ProductE28);

			string softwareName = ConfigAppDomain.GetValue("ApplicationData_SubProductE28", ApplicationData_SubProductE28);
			// For the CLT, OAK and DOCUMENTATION sub-products the StaticFolder key is read
			// instead; its fallback is the resource value, not the domain value read just above.
			if(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
			{
				softwareName = ConfigAppDomain.GetValue("ApplicationData_SubProductE28StaticFolder", ApplicationData_SubProductE28);
			}
			// The _HACK key overrides whichever name was chosen above.
			softwareName = ConfigAppDomain.GetValue("ApplicationData_SubProductE28_HACK", softwareName);

			string pathTool = Path.Combine(softwareManufacturer, softwareName);

			// Combining and then splitting again moves any sub-folders of FileName into the folder
			// part and leaves the bare name in fileName.
			string finalPath = Path.Combine(pathTool, FileName);
			var fileName = Path.GetFileName(finalPath);
			pathTool = Path.GetDirectoryName(finalPath);

			var fullFolderPath = Path.Combine(pathUserApp, pathTool);
			if(!Directory.Exists(fullFolderPath))
			{
				// Folders are created one level at a time from the roaming data root, splitting on
				// backslash only.
				var folders = pathTool.Split('\\');
				var builtPath = pathUserApp;
				foreach (var folder in folders)
				{
					builtPath = Path.Combine(builtPath, folder);
					if(!Directory.Exists(builtPath))
					{
						Directory.CreateDirectory(builtPath);
					}
				}
			}

			var fileNameLocal = fullFolderPath + "\\" + fileName;
			// With None, or when the file does not exist, the computed path is returned unchanged.
			if(File.Exists(fileNameLocal))
			{
				switch (fileExistsAction)
				{
					case FileExistsAction.Delete:
						InputOutputUtilities.DeleteFile(fileNameLocal);
						break;
					case FileExistsAction.DeleteOrAddIndex:
						try
						{
							File.Delete(fileNameLocal);
						}
						catch(Exception)
						{
							// Reached only when deletion threw. The index grows until it gives a
							// name not on disk, so the loop ends at the first free number.
							int i = 1;
							do
							{
								// GetFileNameWithoutExtension drops any folder part, so the
								// indexed name is placed in fullFolderPath next to the original.
								var fileNameWithIndex = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
								fileNameLocal = Path.Combine(fullFolderPath, fileNameWithIndex);
								i++;
							}
							while(File.Exists(fileNameLocal));
						}
						break;

					case FileExistsAction.AddIndex:
						// создаем новый файл с номером в конце
						int j = 1;
						do
						{
							var fileNameWithIndex = Path.GetFileNameWithoutExtension(FileName) + j + Path.GetExtension(FileName);
							fileNameLocal = Path.Combine(fullFolderPath, fileNameWithIndex);
							j++;
						}
						while(File.Exists(fileNameLocal));
						break;
				}
			}

			return fileNameLocal;
		}

		/// <summary>
		///   Получить адрес файла и удалить этот файл из папки. Пользователь в в локальной системе %AppData%\Local
		/// </summary>
		/// <example>
		///   %AppData%\Local
		/// </example>
		public static string GetFileNameInUserLocal(string Folder, string FileName, FileExistsAction fileExistsAction)
		{
			// Uses the local application data folder, not the roaming one, and takes the
			// sub-folder from the caller instead of the AppDomain keys.
			var pathUserApp = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

			var fullFolderPath = Path.Combine(pathUserApp, Folder);

			if(!Directory.Exists(fullFolderPath))
			{
				var folders = Folder.Split('\\');
				var builtPath = pathUserApp;
				for (int i = 0; i <= folders.Length - 1; i++)
				{
					builtPath = builtPath + "\\" + folders[i];
					if(!Directory.Exists(builtPath))
					{
						Directory.CreateDirectory(builtPath);
					}
				}
			}

			var fullFile = Path.Combine(fullFolderPath, FileName);

			// Only Delete is acted on here; any other action returns the path even when the file
			// exists.
			if(File.Exists(fullFile) && fileExistsAction == FileExistsAction.Delete)
			{
				InputOutputUtilities.DeleteFile(fullFile);
			}

			return fullFile;
		}

		/// <summary>
		/// Treats Folder as the base. Folders are created when Folder is missing or FileName
		/// contains a backslash: first Folder itself, then each directory part of FileName except
		/// the last. Example: Folder D and FileName a\\b\\c.txt create D, D\\a and D\\a\\b.
		/// </summary>
		public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
		{
			string fullFolder = Folder;
			if(!Directory.Exists(fullFolder) || FileName.Contains("\\"))
			{
				var folders = FileName.Split('\\');
				var builtPath = Folder;
				Directory.CreateDirectory(builtPath);
				// The bound stops before the last segment because that one is the file name.
				for (int i = 0; i < folders.Length - 1; i++)
				{
					builtPath = builtPath + "\\" + folders[i];
					if(!Directory.Exists(builtPath))
					{
						Directory.CreateDirectory(builtPath);
					}
				}
			}

			var fileNameLocal = fullFolder + "\\" + FileName;
			if(File.Exists(fileNameLocal))
			{
				switch (fileExistsAction)
				{
					case FileExistsAction.Delete:
						InputOutputUtilities.DeleteFile(fileNameLocal);
						break;
					case FileExistsAction.DeleteOrAddIndex:
						try
						{
							File.Delete(fileNameLocal);
						}
						catch(Exception)
						{
							int i = 1;
							do
							{
								var fileNameWithIndex = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
								// The directory part of FileName is kept, so for a\\b\\c.txt the
								// indexed name becomes D\\a\\b\\c1.txt, beside the original.
								fileNameLocal = Path.Combine(fullFolder, Path.GetDirectoryName(FileName), fileNameWithIndex);
								i++;
							}
							while(File.Exists(fileNameLocal));
						}
						break;

					case FileExistsAction.AddIndex:
						// создаем новый файл с номером в конце
						int j = 1;
						do
						{
							var fileNameWithIndex = Path.GetFileNameWithoutExtension(FileName) + j + Path.GetExtension(FileName);
							fileNameLocal = Path.Combine(fullFolder, Path.GetDirectoryName(FileName), fileNameWithIndex);
							j++;
						}
						while(File.Exists(fileNameLocal));
						break;
				}
			}

			return fileNameLocal;
		}

		/// <summary>
		/// Returns the product folder name alone, not a path.
		/// </summary>
		public static string GetToolNameFolderName()
		{
			string softwareManufacturer =
				ConfigAppDomain.GetValue("ApplicationData_ProductE28", Resources.ApplicationData_ProductE28);
			return(softwareManufacturer);
		}

		/// <summary>
		/// Creates Folder\\FolderName level by level when it is missing and returns the combined
		/// path.
		/// </summary>
		public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction = FileExistsAction.None)
		{
			var folderPath = Path.Combine(Folder, FolderName);
			if(!Directory.Exists(folderPath))
			{
				var folders = FolderName.Split('\\');
				var builtPath = Folder;
				for (int i = 0; i <= folders.Length - 1; i++)
				{
					builtPath = builtPath + "\\" + folders[i];
					if(!Directory.Exists(builtPath))
					{
						Directory.CreateDirectory(builtPath);
					}
				}
			}

			return folderPath;
		}

		/// <summary>
		/// Like GetFileName, but under the product folder only, with no sub-product level and no
		/// PrepareFileName step.
		/// </summary>
		public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
		{
			string pathUserApp = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

			string softwareManufacturer =
				ConfigAppDomain.GetValue("ApplicationData_ProductE28", Resources.ApplicationData_ProductE28);

			var fullFolder = Path.Combine(pathUserApp, softwareManufacturer);

			if(!Directory.Exists(fullFolder))
			{
				// The product name may itself hold backslashes; each part is created in turn under
				// the roaming data root.
				var folders = softwareManufacturer.Split('\\');
				var builtPath = pathUserApp;
				for (int i = 0; i <= folders.Length - 1; i++)
				{
					builtPath = builtPath + "\\" + folders[i];
					if(!Directory.Exists(builtPath))
					{
						Directory.CreateDirectory(builtPath);
					}
				}
			}

			var fileNameLocal = fullFolder + "\\" + FileName;
			if(File.Exists(fileNameLocal))
			{
				switch (fileExistsAction)
				{
					case FileExistsAction.Delete:
						InputOutputUtilities.DeleteFile(fileNameLocal);
						break;
					case FileExistsAction.DeleteOrAddIndex:
						try
						{
							File.Delete(fileNameLocal);
						}
						catch(Exception)
						{
							int i = 1;
							do
							{
								var fileNameWithIndex = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
								fileNameLocal = Path.Combine(fullFolder, Path.GetDirectoryName(FileName), fileNameWithIndex);
								i++;
							}
							while(File.Exists(fileNameLocal));
						}
						break;

					case FileExistsAction.AddIndex:
						// создаем новый файл с номером в конце
						int j = 1;
						do
						{
							var fileNameWithIndex = Path.GetFileNameWithoutExtension(FileName) + j + Path.GetExtension(FileName);
							fileNameLocal = Path.Combine(fullFolder, Path.GetDirectoryName(FileName), fileNameWithIndex);
							j++;
						}
						while(File.Exists(fileNameLocal));
						break;
				}
			}

			return fileNameLocal;
		}

		#region Serialize

		/// <summary>
		/// Passing true deletes any file already at the resolved path before the object is written.
		/// </summary>
		public static void SerializeXml(object oSerializationObject, string sFileName)
		{
			var path = GetFileName(sFileName, true);
			SerializationUtils.Serializer.SerializeXml(oSerializationObject, path);
		}

		/// <summary>
		/// Writes into %AppData%\\productFolder\\subProductFolder, with the names given by the
		/// caller instead of the AppDomain keys. The folders are created first, so they exist
		/// before the serializer is called.
		/// </summary>
		public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder,
										string subProductFolder)
		{
			var folderPath = Path.Combine(productFolder, subProductFolder);

			string pathUserApp = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

			var fullFolderPath = Path.Combine(pathUserApp, folderPath);

			if(!Directory.Exists(fullFolderPath))
			{
				var folders = folderPath.Split('\\');
				var builtPath = pathUserApp;
				for (int i = 0; i <= folders.Length - 1; i++)
				{
					builtPath = builtPath + "\\" + folders[i];
					if(!Directory.Exists(builtPath))
					{
						Directory.CreateDirectory(builtPath);
					}
				}
			}

			// Delete removes any existing file, so the serializer writes a fresh one.
			var fullFilePath = GetFullPath(fullFolderPath, sFileName, FileExistsAction.Delete);
			SerializationUtils.Serializer.SerializeXml(oSerializationObject, fullFilePath);
		}

		/// <summary>
		/// Resolving with true already passes an existing file to InputOutputUtilities.DeleteFile,
		/// which is then called again on the same path.
		/// </summary>
		public static void DeleteFile(string sFileName)
		{
			var path = GetFileName(sFileName, true);
			InputOutputUtilities.DeleteFile(path);
		}

		/// <summary>
		/// Returns null when the file is missing, so callers must check for null rather than expect
		/// an exception.
		/// </summary>
		public static object DeserializeXml(Type oSerializationClass, string sFileName)
		{
			var path = GetFileName(sFileName, false);
			if(File.Exists(path))
			{
				return(SerializationUtils.Serializer.DeserializeXml(oSerializationClass, path, false, false));
			}

			return null;
		}

		/// <summary>
		/// Reads from the product and sub-product folders given by the caller; None leaves any
		/// existing file alone.
		/// </summary>
		public static object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
		{
			string pathUserApp = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

			var folderPath = Path.Combine(productFolder, subProductFolder);
			var fullPath = GetFullPath(Path.Combine(pathUserApp, folderPath), sFileName, FileExistsAction.None);

			if(System.IO.File.Exists(fullPath))
			{
				return(SerializationUtils.Serializer.DeserializeXml(oSerializationClass, fullPath, false, false));
			}

			return null;
		}

		/// <summary>
		/// Returns the path only; nothing is created or deleted because the action is None.
		/// </summary>
		public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
		{
			string pathUserApp = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

			var folderPath = Path.Combine(productFolder, subProductFolder);

			return GetFullPath(Path.Combine(pathUserApp, folderPath), sFileName, FileExistsAction.None);
		}

		/// <summary>
		/// Shared clash handling for a folder that already exists; nothing is created here.
		/// </summary>
		public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
		{
			var fileNameLocal = folder + "\\" + FileName;
			if(File.Exists(fileNameLocal))
			{
				switch (fileExistsAction)
				{
					case FileExistsAction.Delete:
						InputOutputUtilities.DeleteFile(fileNameLocal);
						break;
					case FileExistsAction.DeleteOrAddIndex:
						try
						{
							File.Delete(fileNameLocal);
						}
						catch(Exception)
						{
							int i = 1;
							do
							{
								var fileNameWithIndex = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
								fileNameLocal = Path.Combine(folder, fileNameWithIndex);
								i++;
							}
							while(File.Exists(fileNameLocal));
						}
						break;

					case FileExistsAction.AddIndex:
						// создаем новый файл с номером в конце
						int j = 1;
						do
						{
							var fileNameWithIndex = Path.GetFileNameWithoutExtension(FileName) + j + Path.GetExtension(FileName);
							fileNameLocal = Path.Combine(folder, fileNameWithIndex);
							j++;
						}
						while(File.Exists(fileNameLocal));
						break;
				}
			}

			return fileNameLocal;
		}

		/// <summary>
		/// Probes the product and sub-product folder named by Resources, not by the AppDomain keys.
		/// If that folder exists, a test file is created, written and deleted there; otherwise the
		/// same probe runs in the roaming data root. True means all three steps worked, and any
		/// exception gives false.
		/// </summary>
		public static bool CheckWritePermissionsInApplicationDataFolder()
		{
			var pathUserApp = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

			var pathTool = Path.Combine(Resources.ApplicationData_ProductE28,
										Resources.ApplicationData_SubProductE28);

			var fullPath = Path.Combine(pathUserApp, pathTool);

			var testFilePath = fullPath + "\\" + "test_Permissions.txt";

			if(Directory.Exists(fullPath))
			{
				try
				{
					using(var fs = new FileStream(testFilePath, FileMode.Create))
					{
						using(TextWriter tw = new StreamWriter(fs))
						{
							tw.WriteLine("some text");
						}
					}

					File.Delete(testFilePath);

					return true;
				}
				catch(UnauthorizedAccessException)
				{
					return false;
				}
				catch(Exception)
				{
					return false;
				}
			}

			testFilePath = pathUserApp + "\\" + "test_Permissions.txt";

			try
			{
				using(var fs = new FileStream(testFilePath, FileMode.Create))
				{
					using(TextWriter tw = new StreamWriter(fs))
					{
						tw.WriteLine("sometext");
					}
				}

				File.Delete(testFilePath);

				return true;
			}
			catch(UnauthorizedAccessException)
			{
				return false;
			}
			catch(Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Probes folder with the same create, write and delete sequence; a failed step returns
		/// false.
		/// </summary>
		public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
		{
			var testFilePath = folder + "\\" + "test_Permissions.txt";

			if(Directory.Exists(folder))
			{
				try
				{
					using(var fs = new FileStream(testFilePath, FileMode.Create))
					{
						using(TextWriter tw = new StreamWriter(fs))
						{
							tw.WriteLine("some text");
						}
					}

					File.Delete(testFilePath);
				}
				catch(UnauthorizedAccessException)
				{
					return false;
				}
				catch(Exception)
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// A missing file gives null, and so does any exception thrown by path resolution or by
		/// reading.
		/// </summary>
		public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
		{
			try
			{
				var path = GetFileName(sFileName, false);
				if(File.Exists(path))
				{
					return(SerializationUtils.Serializer.DeserializeXml(oSerializationClass, path, false, false));
				}
				return null;
			}
			catch(Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Takes a full path, so no folder lookup or creation happens; the flag is handed on to the
		/// serializer.
		/// </summary>
		public static object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
		{
			if(File.Exists(fullPath))
			{
				return(SerializationUtils.Serializer.DeserializeXml(oSerializationClass, fullPath,
																	false, useCanDeserializeToCheck));
			}

			return null;
		}

		public static string GetFilePath(string sFileName)
		{
			return GetFileName(sFileName, false);
		}

		/// <summary>
		/// Both names go through GetFileName. The target is resolved with delete, so File.Copy,
		/// which refuses to overwrite, does not meet an existing file. The source is deleted only
		/// after the copy returns, and all errors are swallowed.
		/// </summary>
		public static void RenameFile(string pathOld, string pathNew)
		{
			try
			{
				var oldFile = GetFileName(pathOld, false);
				var newFile = GetFileName(pathNew, true);
				
				File.Copy(oldFile,newFile);
				File.Delete(oldFile);
			}
			catch(Exception )
			{
			}
		}

		public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
		{
			SerializationUtils.Serializer.SerializeXml(oSerializationObject, fullPath);
		}

		/// <summary>
		/// Keeps an existing file's creation and last-write times across a rewrite. The object is
		/// written to a temp file, the temp file gets the old times, and it is then copied over
		/// fullPath and removed. If any step throws, the object is written straight to fullPath and
		/// the old times are not carried over.
		/// </summary>
		public static void SerializeXmlWithPreservedDates(object oSerializationObject, string fullPath)
		{
			if (File.Exists(fullPath))
			{
				try
				{
					var tempFile = FileUtils.FileNameUtils.GetFileTempName(fullPath);

					// The times are read first, while fullPath still holds the old file; the later
					// copy replaces it.
					var lastWriteTime = FileUtils.FileInfoUtils.GetLastWriteTime(fullPath);
					var creationTime = FileUtils.FileInfoUtils.GetCreationTime(fullPath);

					SerializationUtils.Serializer.SerializeXml(oSerializationObject, tempFile);
					FileUtils.FileInfoUtils.SetCreationTime(tempFile, creationTime);
					FileUtils.FileInfoUtils.SetLastWriteTime(tempFile, lastWriteTime);

					InputOutputUtilities.CopyFile(tempFile, fullPath);
					InputOutputUtilities.DeleteFile(tempFile);
				}
				catch
				{
					SerializationUtils.Serializer.SerializeXml(oSerializationObject, fullPath);
				}
			}
			else
			{
				SerializationUtils.Serializer.SerializeXml(oSerializationObject, fullPath);
			}
		}

		/// <summary>
		/// Builds the path only; nothing is created.
		/// </summary>
		public static string GetFolderPath(string productFolder, string subProductFolder)
		{
			var folderPath = Path.Combine(productFolder, subProductFolder);

			string pathUserApp = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

			var fullFolderPath = Path.Combine(pathUserApp, folderPath);
			return fullFolderPath;
		}

		/// <summary>
		/// Any error from the delete, such as a locked file, is ignored.
		/// </summary>
		public static void DeleteFileByFullPath(string fullPath)
		{
			try
			{
				File.Delete(fullPath);
			}
			catch(Exception)
			{
			}
		}

		#endregion

		/// <summary>
		/// Resolving with true deletes an old copy first, so File.Copy does not fail on an existing
		/// target. Returns the new path, or an empty string when the copy throws.
		/// </summary>
		public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
		{
			string dataFile = ApplicationData.GetFileName(destinationFileName, true);

			try
			{
				File.Copy(sourceFullFileName, dataFile);

				return dataFile;
			}
			catch
			{
			}

			return string.Empty;
		}

		/// <summary>
		/// Registers libraryPath in the Revit library path map under displayName with the prefix
		/// T4B and a space.
		/// </summary>
		public static void SetLibraryPaths(UIControlledApplication application, string displayName, string libraryPath)
		{
			// Removing the bare, T4B and T4R entries first leaves one entry for this name.
			RemoveFromLibraryPath(application, displayName);

			var libraryPaths = application.ControlledApplication.GetLibraryPaths();

			displayName = "T4B " + displayName;

			// The loop matches only if the prefixed entry survived the removal step. An equal path
			// is left as it is, a different one is replaced and written back, and the method
			// returns at once either way.
			foreach (var key in libraryPaths)
			{
				if(key.Key.Equals(displayName))
				{
					if(!key.Value.Equals(libraryPath))
					{
						libraryPaths.Remove(key);
						libraryPaths.Add(displayName, libraryPath);
						application.ControlledApplication.SetLibraryPaths(libraryPaths);
					}

					return;
				}
			}

			// Usual route: the entry is added and the whole map is written back.
			libraryPaths.Add(displayName, libraryPath);

			application.ControlledApplication.SetLibraryPaths(libraryPaths);
		}

		public static void RemoveLibraryPath(UIControlledApplication application, string displayName,
											 string libraryPath)
		{
		}

		/// <summary>
		/// Removes the name in three spellings: bare, with the T4B prefix and with the T4R prefix.
		/// The map is written back only when one of them was found, and any exception is swallowed.
		/// </summary>
		public static void RemoveFromLibraryPath(UIControlledApplication application, string displayName)
		{
			try
			{
				var paths = application.ControlledApplication.GetLibraryPaths();
				var name = "T4B " + displayName;

				bool pathChanged = false;

				if(paths.ContainsKey(displayName))
				{
					paths.Remove(displayName);
					pathChanged = true;
				}
				if(paths.ContainsKey(name))
				{
					paths.Remove(name);
					pathChanged = true;
				}

				name = "T4R " + displayName;

				if(paths.ContainsKey(name))
				{
					paths.Remove(name);
					pathChanged = true;
				}

				if(pathChanged)
				{
					application.ControlledApplication.SetLibraryPaths(paths);
				}
			}
			catch
			{
			}
		}
	}
}
