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
    }
}
