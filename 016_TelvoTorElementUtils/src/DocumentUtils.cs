using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace TelvoTor.ElementUtils
{
    public static class DocumentUtils
    {
        public static void DeleteElement(Document document, Element element)
        {
            if (element != null && document.GetElement(element.Id) != null)
            {
                document.Delete(element.Id);
            }
        }

        public static void DeleteElement(Document document, ElementSet elements)
        {
            foreach (var element in elements)
            {
                DeleteElement(document, element);
            }
        }

        /// <summary>The document and the documents it links (this stand-in of Revit holds no links).</summary>
        public static List<Document> GetAllDocuments(this Document document)
        {
            return new List<Document> { document };
        }

        /// <summary>The document among those open with this one whose path is given.</summary>
        public static Document GetDocument(Document document, string pathName)
        {
            return GetAllDocuments(document).FirstOrDefault(d => d.PathName == pathName);
        }

        public static bool IsActiveUIDocument(UIApplication uiApp, Document document)
        {
            return uiApp?.ActiveUIDocument?.Document == document;
        }
    }
}
