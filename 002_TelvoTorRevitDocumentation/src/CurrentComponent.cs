/*
 * Finds the component whose id is in CurrentComponentId inside the package that CurrentPackage
 * loaded, and its installed counterpart inside the installed package. The lookups run once, in the
 * static constructor, on first access to either field, and any failed step throws.
 */
using System;

namespace TelvoTor.Revit.Documentation
{
    internal class CurrentComponent
    {
        #region "CurrentComponent"
        public static Ac.Products.Component      Component = null;
        public static Ac.Products.InstalledComponent InstalledComponent = null;

        /// <summary>
        /// Reading CurrentPackage.Package first runs CurrentPackage's static constructor, so its
        /// load errors surface here as a type initialization error. The checks run in order:
        /// package, component, installed package, installed component. Each message quotes the id
        /// being sought.
        /// </summary>
        static CurrentComponent()
        {
            if (CurrentPackage.Package == null)
            {
                throw new Exception(Ac.Mui.Localization.GetString("messageUnableToLoadProductInformation") + CurrentComponentId.Id + "')");
            }

            Component = CurrentPackage.Package.Components.GetComponent(CurrentComponentId.Id);
            if (Component == null)
            {
                throw new Exception(Ac.Mui.Localization.GetString("messageSoftware") + CurrentComponentId.Id + Ac.Mui.Localization.GetString("messageNotFoundInProduct") + CurrentPackage.Package.Definition.Id + "')");
            }

            if (CurrentPackage.InstalledPackage == null)
            {
                throw new Exception(Ac.Mui.Localization.GetString("messageUnableToLoadInstalledProduct") + CurrentComponentId.Id + "')");
            }

            InstalledComponent = CurrentPackage.InstalledPackage.InstalledComponents.GetInstalledComponent(CurrentComponentId.Id);
            if (InstalledComponent == null)
            {
                throw new Exception(Ac.Mui.Localization.GetString("messageInstalledSoftware") + CurrentComponentId.Id + Ac.Mui.Localization.GetString("messageNotFoundInProduct") + CurrentPackage.InstalledPackage.Id + "')");
            }
        }

        #endregion
    }
}
