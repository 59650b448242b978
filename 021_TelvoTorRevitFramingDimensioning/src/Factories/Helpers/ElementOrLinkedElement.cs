using Autodesk.Revit.DB;

namespace TelvoTor.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers
{
    /// <summary>An element of the host model or of a linked model.</summary>
    public class ElementOrLinkedElement
    {
        public Element Instance { get; set; }
    }
}
