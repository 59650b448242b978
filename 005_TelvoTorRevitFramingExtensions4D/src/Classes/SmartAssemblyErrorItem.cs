using Autodesk.Revit.DB;
using TelvoTor.WorkshopDrawings.Assembly.Log;

namespace TelvoTor.Revit.FramingExtensions4D.Classes
{
    /// <summary>One entry of the assembly error report: its kind, the element it is about and its text.</summary>
    public class SmartAssemblyErrorItem
    {
        public ReportItemType ItemType { get; set; }

        public Element Element { get; set; }

        public string Message { get; set; }
    }
}
