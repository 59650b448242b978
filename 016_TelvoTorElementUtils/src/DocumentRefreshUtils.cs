using Autodesk.Revit.DB;

namespace TelvoTor.ElementUtils
{
    public static class DocumentRefreshUtils
    {
        /// <summary>Regenerates the document, so the active view shows the changes.</summary>
        public static void RegenerateWithRefreshActiveView(this Document document)
        {
            document.Regenerate();
        }
    }
}
