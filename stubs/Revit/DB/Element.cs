// Stand-in for Revit's Autodesk.Revit.DB.Element and its common subclasses.
namespace Autodesk.Revit.DB
{
    public partial class Element
    {
        public ElementId Id { get; internal set; } = ElementId.InvalidElementId;
        public string UniqueId { get; internal set; }
        public Document Document { get; internal set; }
        public virtual string Name { get; set; } = "";
    }

    public partial class ElementType : Element { }

    public partial class FamilySymbol : ElementType { }

    public partial class AssemblyInstance : Element { }
}
