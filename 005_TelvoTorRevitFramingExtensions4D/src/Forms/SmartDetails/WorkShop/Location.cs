/*
 * Names two full-length placements along a host's axis, with a static test for each.
 */
namespace TelvoTor.Revit.FramingExtensions4D.Forms.SmartDetails.WorkShop
{
    /// <summary>Where along a host's axis a detail sits.</summary>
    public enum Location
    {
        LeftRightFull,
        TopBottomFull,
    }

    public static class LocationEnumUtils
    {
        /// <summary>
        /// True only for LeftRightFull; TopBottomFull gives false.
        /// </summary>
        public static bool IsLeftRightFull(Location location) => location == Location.LeftRightFull;

        public static bool IsTopBottomFull(Location location) => location == Location.TopBottomFull;
    }
}
