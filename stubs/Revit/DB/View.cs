// Stand-in for Revit's views: a view keeps the elements it hides; a duplicate copies the view and,
// with detailing, the elements it owns.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum ViewDetailLevel { Undefined = 0, Coarse = 1, Medium = 2, Fine = 3 }

    public enum ViewType { Undefined, FloorPlan, CeilingPlan, Elevation, ThreeD, Schedule, DrawingSheet, Report, DraftingView, Legend, EngineeringPlan, AreaPlan, Section, Detail, CostReport, LoadsReport, PresureLossReport, ColumnSchedule, PanelSchedule, Walkthrough, Rendering, SystemsAnalysisReport, Internal }

    public enum ViewDuplicateOption { Duplicate, AsDependent, WithDetailing }

    public partial class View : Element
    {
        public ViewDetailLevel DetailLevel { get; set; } = ViewDetailLevel.Coarse;
        public ElementId AssociatedAssemblyInstanceId { get; set; } = ElementId.InvalidElementId;
        public ViewType ViewType { get; set; } = ViewType.FloorPlan;
        public int Scale { get; set; } = 100;
        public XYZ Origin { get; set; } = XYZ.Zero;
        public bool IsTemplate { get; set; }

        internal HashSet<ElementId> HiddenElementIds { get; private set; } = new HashSet<ElementId>();

        internal override void CopyExtras(Element source) => HiddenElementIds = new HashSet<ElementId>(((View)source).HiddenElementIds);

        public void HideElements(ICollection<ElementId> ids) { foreach (var id in ids) HiddenElementIds.Add(id); }
        public void UnhideElements(ICollection<ElementId> ids) { foreach (var id in ids) HiddenElementIds.Remove(id); }

        public bool CanViewBeDuplicated(ViewDuplicateOption option) => ViewType != ViewType.Schedule || option == ViewDuplicateOption.Duplicate;

        /// <summary>A copy named "&lt;name&gt; Copy 1"; WithDetailing also copies what the view owns.</summary>
        public ElementId Duplicate(ViewDuplicateOption option)
        {
            // CanViewBeDuplicated is not consulted here, so a schedule is copied with any option.
            // Revit throws for an option the view cannot take.
            var copy = (View)CloneElement();
            var n = 1;
            while (Document.Elements.OfType<View>().Any(v => v.Name == Name + " Copy " + n)) n++;
            copy.Name = Name + " Copy " + n;
            Document.Add(copy);
            // AsDependent makes a plain copy in this stub, with no tie back to this view. In Revit
            // it makes a dependent view.
            if (option == ViewDuplicateOption.WithDetailing)
            {
                foreach (var owned in Document.Elements.Where(e => e.OwnerViewId == Id).ToList())
                {
                    var element = owned.CloneElement();
                    element.OwnerViewId = copy.Id;
                    Document.Add(element);
                }
            }

            return copy.Id;
        }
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
