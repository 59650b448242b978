/*
 * Holds a single static, writable flag that starts as false.
 */
namespace TelvoTor.Revit.Extentions.Licencing
{
    public static class LicencingManager
    {
        public static bool ShowLicButton = false;
    }
}
