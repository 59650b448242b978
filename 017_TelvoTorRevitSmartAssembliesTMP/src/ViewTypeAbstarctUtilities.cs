/*
 * Maps a Revit assembly view type to one of three paired orientations, treating opposite
 * directions as the same value. Detail section and plan detail types are sorted first by helper
 * checks, then the six plain directions are paired, and any other type yields INVALID.
 */
using TelvoTor.Revit.FramingExtensions4D.Classes.WorkShop;

namespace TelvoTor.Revit.SmartAssemblies.TMP
{
    public static class ViewTypeAbstarctUtilities
    {
        public static ViewTypeAbstarct GetViewPosition(RevitAssemblyViewType assViewType)
        {
            // The helper checks run before the switch, so any type they match returns here and
            // never reaches the direction pairs.
            if (AssemblyViewTypeUtiltes.IsDetailSectionA(assViewType))
            {
                return ViewTypeAbstarct.FrontBack;
            }
            else if (AssemblyViewTypeUtiltes.IsDetailSectionB(assViewType))
            {
                return ViewTypeAbstarct.LeftRight;
            }
            else if (AssemblyViewTypeUtiltes.IsPlanDetail(assViewType))
            {
                return ViewTypeAbstarct.TopBottom;
            }
            else
            {
                switch (assViewType)
                {
                    case RevitAssemblyViewType.Front:
                    case RevitAssemblyViewType.Back:
                        return ViewTypeAbstarct.FrontBack;

                    case RevitAssemblyViewType.Bottom:
                    case RevitAssemblyViewType.Top:
                        return ViewTypeAbstarct.TopBottom;

                    case RevitAssemblyViewType.Left:
                    case RevitAssemblyViewType.Right:
                        return ViewTypeAbstarct.LeftRight;

                    // A type caught neither by the helpers nor by the six directions returns
                    // INVALID instead of throwing.
                    default:
                        return ViewTypeAbstarct.INVALID;
                }
            }
        }

    }
}
