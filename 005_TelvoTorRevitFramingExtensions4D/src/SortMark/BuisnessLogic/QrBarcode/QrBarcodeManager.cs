namespace TelvoTor.Revit.FramingExtensions4D.SortMark.BuisnessLogic.QrBarcode
{
    /// <summary>Where the QR and barcode images are saved: the add-in sets the names at each start.</summary>
    public static class QrBarcodeManager
    {
        /// <summary>The folder of the images, under the application data folder.</summary>
        public static string DefaultFolderNameForQrImages { get; private set; } = "Images";

        /// <summary>The file, in the user settings folder, that keeps the chosen image location.</summary>
        public static string FileLocationFileNameInUserSettings { get; private set; } = "ImagesPathSettings.xml";

        public static void SetQrBarcodeDefaultFolderNameForQrImages(string folderName) => DefaultFolderNameForQrImages = folderName;

        public static void SetQrBarcodeFileLocationFileNameInUserSettings(string fileName) => FileLocationFileNameInUserSettings = fileName;
    }
}
