using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace TelvoTor.ElementUtils
{
    public static class CollectorUtils
    {
        /// <summary>The views made for the assembly (its assembly views).</summary>
        public static IEnumerable<View> GetAllAssemblyViews(AssemblyInstance assembly)
        {
            return assembly.Document.Elements.OfType<View>()
                           .Where(v => v.AssociatedAssemblyInstanceId == assembly.Id)
                           .ToList();
        }

        /// <summary>The document's line styles: the graphics styles of the Lines category's subcategories.</summary>
        public static List<GraphicsStyle> GetLineStyles(Document doc)
        {
            var lines = new ElementId(-2000051); // OST_Lines
            return doc.Elements.OfType<GraphicsStyle>()
                      .Where(s => s.GraphicsStyleCategory?.Parent?.Id == lines)
                      .ToList();
        }
    }
}
