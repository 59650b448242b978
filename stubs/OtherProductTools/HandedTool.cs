// Stand-in for the tools of other products (SmartAssemblies, SmartViews, SortMark, SmartTags, the
// Excel import): what every tool command of these stand-ins does. It runs the settings callback
// it is handed, refuses when asked to check its own licence (the licence engine always refuses),
// and reports on the console what was asked.
using System;
using Autodesk.Revit.UI;

namespace TelvoTor.Revit
{
    public abstract class HandedTool
    {
        /// <summary>The product's name, as the report shows it.</summary>
        protected abstract string Product { get; }

        public Result Start(UIApplication uiApp) => Start(uiApp, null, false);

        /// <summary>settingsPathSetter points the shared settings at this tool's folder; checkForLicence runs the tool's own licence check.</summary>
        public Result Start(UIApplication uiApp, Action settingsPathSetter, bool checkForLicence)
        {
            if (checkForLicence)
            {
                Console.WriteLine(Product + ": " + GetType().Name + " refused: not licensed");
                return Result.Failed;
            }

            settingsPathSetter?.Invoke();
            return Report(uiApp, GetType().Name);
        }

        public static Result Report(string product, UIApplication uiApp, string what)
        {
            return Report(product, uiApp?.ActiveUIDocument, what);
        }

        public static Result Report(string product, UIDocument uiDoc, string what)
        {
            Console.WriteLine(product + ": " + what + " asked" + (uiDoc == null ? "" : " on " + uiDoc.Document.Title));
            return Result.Succeeded;
        }

        protected Result Report(UIApplication uiApp, string what) => Report(Product, uiApp, what);
    }
}
