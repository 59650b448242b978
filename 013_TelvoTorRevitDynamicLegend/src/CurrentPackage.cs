/*
 * Loads the product package and its installed counterpart once, in the static constructor, and
 * throws when either cannot be found. The installed package is located from this assembly's path.
 * CheckLicence passes both, together with the component id, to the licence manager.
 */
using System;
using Ac.Products;
using Ac.Products.Licence;
using TelvoTor.Utilities;
using System.Reflection;

namespace TelvoTor.Revit.DynamicLegend
{
    class CurrentPackage
    {
        public static Package Package;
        public static InstalledPackageBase InstalledPackage;

        static CurrentPackage()
        {
            Package = Package.Load();

            if (Package == null)
                throw new Exception("Failed to load product information for software '" + CurrentComponentId.Id + "')");

            InstalledPackage = InstalledPackageAnalizer.GetInstalledPackage(Package, Assembly.GetExecutingAssembly().Location);

            if (InstalledPackage == null)
                throw new Exception("Failed to load installed product information for software '" + CurrentComponentId.Id + "')");
        }

        public static bool CheckLicence()
        {
            return Manager.CheckLicence(Package, InstalledPackage, CurrentComponentId.Id);
        }
    }
}
