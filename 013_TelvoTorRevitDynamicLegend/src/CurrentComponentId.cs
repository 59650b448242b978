/*
 * Fixed identifier used to find this component in both the package and the installed package.
 */
namespace TelvoTor.Revit.DynamicLegend
{
    class CurrentComponentId
    {
        public static string Id = "F8F54010-D165-492B-ACBE-6A693506F2A8";
    }
}
