/*
 * Kinds of assembly view, plus three checks that each test for one detail kind by equality. Every
 * other value, including the six direction views, gives false.
 */
namespace TelvoTor.Revit.FramingExtensions4D.Classes.WorkShop
{
    /// <summary>The kinds of view an assembly gets.</summary>
    public enum RevitAssemblyViewType
    {
        Front,
        Back,
        Left,
        Right,
        Top,
        Bottom,
        DetailSectionA,
        DetailSectionB,
        PlanDetail,
    }

    public static class AssemblyViewTypeUtiltes
    {
        public static bool IsDetailSectionA(RevitAssemblyViewType viewType) => viewType == RevitAssemblyViewType.DetailSectionA;

        public static bool IsDetailSectionB(RevitAssemblyViewType viewType) => viewType == RevitAssemblyViewType.DetailSectionB;

        public static bool IsPlanDetail(RevitAssemblyViewType viewType) => viewType == RevitAssemblyViewType.PlanDetail;
    }
}
