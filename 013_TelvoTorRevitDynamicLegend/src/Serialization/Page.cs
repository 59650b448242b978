namespace TelvoTor.Revit.DynamicLegend.Serialization
{
    /// <summary>
    /// One page of a paged legend and the view it is drawn in.
    /// </summary>
    public class Page
    {
        /// <summary>
        /// The index of the page title in the first scheduled column.
        /// </summary>
        public int PageNameIndex;
        public string ViewName;
        public string ViewUid;
        /// <summary>
        /// A page holds a nested legend, so it is serialized inside the parent XML.
        /// </summary>
        public DynamicLegend DynamicLegend;

        public Page() { }
    }
}
