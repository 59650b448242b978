namespace TelvoTor.Revit.SmartAssemblies.TMP.Rebars
{
    /// <summary>Where the rebar images are saved: the add-in sets the names at each start.</summary>
    public static class RebarImageService
    {
        /// <summary>The folder of the images, under the application data folder.</summary>
        public static string DefaultFolderNameForImages { get; private set; } = "Images";

        /// <summary>The file, in the user settings folder, that keeps the chosen image location.</summary>
        public static string FileLocationFileNameInUserSettings { get; private set; } = "ImagesPathSettings.xml";

        public static void SetQrBarcodeDefaultFolderNameForQrImages(string folderName) => DefaultFolderNameForImages = folderName;

        public static void SetQrBarcodeFileLocationFileNameInUserSettings(string fileName) => FileLocationFileNameInUserSettings = fileName;
    }
}
