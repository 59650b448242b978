using System;
using System.Reflection;
using Ac.Products;

namespace TelvoTor.Revit.Documentation
{
    /// <summary>
    /// Loads the package definition and the installed package once per process; both are non-null
    /// after a successful initialization.
    /// </summary>
    internal class CurrentPackage
    {
        #region "CurrentPackage"
        public static Ac.Products.Package Package;
        public static Ac.Products.InstalledPackageBase InstalledPackage;

        /// <summary>
        /// Load product information based on software catalog definition file and software catalog install file.
        /// 
        /// Throw an exception if it is not able to load the product information.
        /// </summary>
        static CurrentPackage()
        {
            // A throw in this constructor leaves the type unusable for the rest of the process;
            // later accesses rethrow TypeInitializationException.
            Package = Ac.Products.Package.Load();
            if (Package == null)
            {
                throw new Exception("Failed to load product information for software '" + CurrentComponentId.Id + "')");
            }

            // The installed package is found from this assembly's own file location, so moving the
            // DLL changes which installation matches.
            InstalledPackage = Ac.Products.InstalledPackageAnalizer.GetInstalledPackage(Package, Assembly.GetExecutingAssembly().Location);
            if (InstalledPackage == null)
            {
                throw new Exception("Failed to load installed product information for software '" + CurrentComponentId.Id + "')");
            }
        }
        #endregion
    }
}
