// Stand-in for Revit's views.
namespace Autodesk.Revit.DB
{
    public enum ViewDetailLevel { Undefined = 0, Coarse = 1, Medium = 2, Fine = 3 }

    public partial class View : Element
    {
        public ViewDetailLevel DetailLevel { get; set; } = ViewDetailLevel.Coarse;
        public ElementId AssociatedAssemblyInstanceId { get; set; } = ElementId.InvalidElementId;
    }

    public partial class View3D : View { }

    public static partial class AssemblyViewUtils
    {
        public static View3D Create3DOrthographic(Document document, ElementId assemblyInstanceId)
        {
            var view = document.Add(new View3D { Name = "3D Ortho", AssociatedAssemblyInstanceId = assemblyInstanceId });
            return view;
        }
    }
}
