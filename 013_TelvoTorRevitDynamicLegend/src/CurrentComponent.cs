/*
 * Holds this add-in's component entry, looked up by CurrentComponentId in both the package
 * definition and the installed package. The static constructor runs on first use and throws if the
 * package, the installed package or either component entry is missing. Any access can therefore
 * fail with a type-initialization error, which CheckCurrentPackageAndSoftware catches. The class
 * also chooses the ribbon button image.
 */
using System;
using Ac.Products;
using System.Drawing;
using System.IO;
using System.Reflection;
using Tallenex.Revit.Menu;
using TelvoTor.Revit.DynamicLegend.Properties;

namespace TelvoTor.Revit.DynamicLegend
{
    class CurrentComponent
    {
        public static Component Component;
        public static InstalledComponent InstalledComponent;

        static CurrentComponent()
        {
            // Reading CurrentPackage here runs its own static loading first.
            if (CurrentPackage.Package == null)
                throw new Exception("Failed to load product information for software '" + CurrentComponentId.Id + "')");
                
            Component = CurrentPackage.Package.Components.GetComponent(CurrentComponentId.Id);
            if (Component == null)
                throw new Exception("Software '" + CurrentComponentId.Id + "' not found in product '" + CurrentPackage.Package.Definition.Id + "')");

            if (CurrentPackage.InstalledPackage == null)
                throw new Exception("Failed to load installed product information for software '" + CurrentComponentId.Id + "')");

            InstalledComponent = CurrentPackage.InstalledPackage.InstalledComponents.GetInstalledComponent(CurrentComponentId.Id);
            if (InstalledComponent == null)
                throw new Exception("Installed Software '" + CurrentComponentId.Id + "' not found in product '" + CurrentPackage.InstalledPackage.Id + "')");
        }

        /// <summary>
        /// Sets the main dropdown's large image. The embedded DL resource is the default; it is
        /// replaced when the component's ImageFileName parameter names a file that exists next to
        /// the assembly. Any error keeps whatever image was set before it. When update is true, the
        /// recommended-update badge is added on top.
        /// </summary>
        internal static void SetBitmapForMainButton(DropDownButton mainButton, bool update)
        {
            mainButton.LargeImage = Properties.Resources.DL;

            try
            {
                string asmPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                string imgName = CurrentComponent.Component.Parameters.GetValue("ImageFileName");
                if (imgName != null)
                {
                    string imageFileName = Path.Combine(asmPath, imgName);
                    if (File.Exists(imageFileName))
                    {
                        Bitmap bmp = new Bitmap(imageFileName);
                        mainButton.LargeImage = bmp;
                    }
                }
            }
            catch { }

            if (update)
            {
                try
                {
                    Image img = mainButton.LargeImage;
                    // img starts as the current button image and is passed by reference, so
                    // AddUpdateImage can hand back the badged version.
                    TelvoTor.Utilities.ImageUtils.AddUpdateImage(ref img, Properties.Resources.RecommendedUpdate32);
                    // The image replaced (from a file, which it keeps locked, or the resource) and
                    // the badged copy are released.
                    mainButton.LargeImage.Dispose();
                    mainButton.LargeImage = new Bitmap(img);
                    img.Dispose();
                    update = true;
                }
                catch { }
            }
        }
    }
}
