using System.IO;

namespace TelvoTor.Revit.Extentions.Utilities
{
    public static class LibraryUtilities
    {
        /// <summary>
        /// The full path of an installed component's library folder, ending in a separator; empty
        /// when the component names none.
        /// </summary>
        public static string GetInstalledLibraryLocation(string libraryLocation)
        {
            if (string.IsNullOrEmpty(libraryLocation)) return string.Empty;
            var full = Path.GetFullPath(libraryLocation);
            return full.EndsWith(Path.DirectorySeparatorChar.ToString()) ? full : full + Path.DirectorySeparatorChar;
        }
    }
}
