/*
 * Gathers the assembly error report's entries in one static observable collection: each Log call
 * wraps its type, element and message in a SmartAssemblyErrorItem and appends it, so views bound
 * to Items see it at once.
 */
using System.Collections.ObjectModel;
using Autodesk.Revit.DB;
using TelvoTor.Revit.FramingExtensions4D.Classes;
using TelvoTor.WorkshopDrawings.Assembly.Log;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.AssemblyErrorReport
{
    /// <summary>Collects the entries of the assembly error report.</summary>
    public static class AssemblyErrorLoger
    {
        public static ObservableCollection<SmartAssemblyErrorItem> Items { get; } = new ObservableCollection<SmartAssemblyErrorItem>();

        public static void Log(ReportItemType itemType, Element element, string message)
        {
            // Duplicates are kept, and entries stay in the order they were logged.
            Items.Add(new SmartAssemblyErrorItem { ItemType = itemType, Element = element, Message = message });
        }
    }
}
