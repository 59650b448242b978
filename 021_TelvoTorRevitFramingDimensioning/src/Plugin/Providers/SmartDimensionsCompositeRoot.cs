using System.IO;
using Autodesk.Revit.UI;

namespace TelvoTor.Revit.FramingDimensioning.Plugin.Providers
{
    /// <summary>Sets up the smart dimensions before one of their commands runs.</summary>
    public static class SmartDimensionsCompositeRoot
    {
        /// <summary>The folder the smart dimensions read their configurations from.</summary>
        public static string CommonToolFolderPath { get; private set; }

        public static UIApplication UIApplication { get; private set; }

        public static void InitSmartDimensions(UIApplication uiApp, string commonToolFolderPath)
        {
            UIApplication = uiApp;
            CommonToolFolderPath = commonToolFolderPath;
            if (!string.IsNullOrEmpty(commonToolFolderPath)) Directory.CreateDirectory(commonToolFolderPath);
        }
    }
}
