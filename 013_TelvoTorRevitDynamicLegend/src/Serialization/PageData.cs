/*
 * Pairs a main view's name with its id, both kept as strings; the parameterless constructor leaves
 * both null.
 */
namespace TelvoTor.Revit.DynamicLegend.Serialization
{
    public class PageData
    {
        public string MainViewName;
        public string MainViewId;

        public PageData() { }

        public PageData(string mainViewName, string mainViewId)
        {
            this.MainViewName = mainViewName;
            this.MainViewId = mainViewId;
        }
    }
}
