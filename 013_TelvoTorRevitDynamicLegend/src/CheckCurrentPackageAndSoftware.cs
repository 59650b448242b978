/*
 * Confirms at startup that product information can be read. Reading these static members runs the
 * static constructors of CurrentPackage and CurrentComponent, which throw when data is missing.
 */
using System;
using Ac.Products;
using Ac.Gui.Forms;
using System.Windows.Forms;
using TelvoTor.Utilities;
using TelvoTor.Revit.DynamicLegend.Properties;

namespace TelvoTor.Revit.DynamicLegend
{
    class CheckCurrentPackageAndSoftware
    {
        public static bool Check()
        {
            try
            {
                // Each value read here is thrown away, since the reads exist only to force
                // loading. Any failure is caught: the user is told to reinstall, the exception is
                // shown, and false is returned.
                string s = CurrentPackage.Package.Definition.Id;
                s = CurrentPackage.InstalledPackage.Id;
                s = CurrentComponent.Component.Definition.Id;
                s = CurrentComponent.InstalledComponent.Id;
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show("Unable to load product information." + Environment.NewLine + "Please try to reinstall this product.");
                ExceptionHandler.Show(exc);
                return false;
            }
        }
    }
}
