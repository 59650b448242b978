using Autodesk.Revit.DB;

namespace TelvoTor.ElementUtils
{
    /// <summary>Reads and sets a view's name.</summary>
    public static class ViewExtensions
    {
        public static string GetViewName(this View view) => view.Name;

        public static void SetViewName(this View view, string name) => view.Name = name;
    }
}
