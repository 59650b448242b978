using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using TelvoTor.ElementUtils;
using TelvoTor.Utilities;
using TelvoTor.Utilities.Extensions;

namespace TelvoTor.Revit.DynamicLegend
{
   public partial class Legend
   {
      /// <summary>
      /// Strips a duplicated page view down to what a new page starts from: one legend component,
      /// at most one legend detail item, and the dimensions; everything else the view owns is
      /// deleted. Returns false when the view has no legend component (and the legend is no image
      /// legend), as ArrayNewPage needs exactly one.
      /// </summary>
      private bool EmptyView(View view)
      {
         long idcLC = (long)BuiltInCategory.OST_LegendComponents;
         long idcDI = (long)BuiltInCategory.OST_DetailComponents;
         ElementSet eset = new ElementSet();
         bool keptLC = false;
         bool keptDI = false;
         foreach (Element e in new FilteredElementCollector(DbDocument, view.Id).OwnedByView(view.Id).ToElements())
         {
            if (e is Dimension)
            {
               continue;
            }
            if (e.Category != null && e.Category.Id.IntOrLong() == idcLC && !keptLC)
            {
               keptLC = true;
               continue;
            }
            if (e.Category != null && e.Category.Id.IntOrLong() == idcDI && !keptDI && e is FamilyInstance fi && fi.Symbol.Family.Name.CompareByLeft(_legendDetailItemName))
            {
               keptDI = true;
               continue;
            }
            eset.Insert(e);
         }
         DocumentUtils.DeleteElement(DbDocument, eset);
         return keptLC || DynamicLegend.RasterData != null;
      }
   }
}
