using System.IO;
using Autodesk.Revit.DB;

namespace TelvoTor.Revit.Extentions.Utilities
{
    /// <summary>The folders of the families and templates a component installs.</summary>
    public static class LibraryUtilities
    {
        /// <summary>The installed library folder, ending in a separator; null when none is installed.</summary>
        public static string GetInstalledLibraryLocation(string libraryLocation)
        {
            if (string.IsNullOrEmpty(libraryLocation))
            {
                return null;
            }

            return libraryLocation.EndsWith("\\") || libraryLocation.EndsWith("/") ? libraryLocation : libraryLocation + Path.DirectorySeparatorChar;
        }

        /// <summary>The library's folder for the unit system (Metric or Imperial), with a separator at the end when asked.</summary>
        public static string GetLibraryLocation(DisplayUnit displayUnit, string installedLibraryLocation, bool endWithSeparator)
        {
            if (installedLibraryLocation == null)
            {
                return null;
            }

            var folder = Path.Combine(installedLibraryLocation, displayUnit == DisplayUnit.IMPERIAL ? "Imperial" : "Metric");
            return endWithSeparator ? folder + Path.DirectorySeparatorChar : folder;
        }
    }
}
