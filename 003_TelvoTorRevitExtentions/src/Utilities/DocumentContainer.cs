/*
 * Fills Documents once, at construction, from DocumentUtils.GetAllDocuments for the active
 * document, keeping each document that the two flags allow.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using TelvoTor.ElementUtils;

namespace TelvoTor.Revit.Extentions.Utilities
{
    /// <summary>The documents a tool works on: the active one and, when asked, those it links.</summary>
    public class DocumentContainer
    {
        public DocumentContainer(UIApplication uiApp, bool includeLinkedDocuments, bool includeActiveDocument)
        {
            UiApp = uiApp;
            Document = uiApp.ActiveUIDocument.Document;
            var all = DocumentUtils.GetAllDocuments(Document);
            foreach (var document in all)
            {
                // The active document is kept only when includeActiveDocument is set, and any
                // other document only when includeLinkedDocuments is set. When both flags are
                // false, Documents stays empty.
                if (document == Document ? includeActiveDocument : includeLinkedDocuments)
                {
                    Documents.Add(document);
                }
            }
        }

        public UIApplication UiApp { get; }

        public Document Document { get; }

        public List<Document> Documents { get; } = new List<Document>();
    }
}
