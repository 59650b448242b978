/*
 * Forwards Revit application startup and shutdown to the primary/secondary assembly system through
 * static methods, so a host can call them without implementing IExternalApplication.
 */
using TelvoTor.Revit.SmartAssemblies.Applications;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace TelvoTor.Revit.Documentation.Applications
{
    public class DockStartupShutDown
    {
        public static void OnStartup(UIControlledApplication application)
        {
            PrimarySecondaryAssemlySystemInitalization.InitPrimarySecondaryAssemblySystem(application);
        }

        public static void OnShutdown(UIControlledApplication application)
        {
            PrimarySecondaryAssemlySystemInitalization.OnAppShutDown(application);
        }
    }
}
