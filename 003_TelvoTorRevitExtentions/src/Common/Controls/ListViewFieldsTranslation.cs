/*
 * Pairs a ListView item copy with its current and default positions and checked state, and maps
 * three fixed group names to localized labels when the UI language is not English; any other name
 * comes back unchanged.
 */
using Autodesk.Revit.DB;
using System.Windows.Forms;

namespace TelvoTor.Revit.Extentions.Common.Controls
{
    public class ListViewFieldsOrderListClass
    {
        public ListViewItem clone;
        public int currentIndex, defaultIndex;
        public bool check;

        public ListViewFieldsOrderListClass(ListViewItem clone, int currentIndex, int defaultIndex, bool check)
        {
            this.clone = clone;
            this.currentIndex = currentIndex;
            this.defaultIndex = defaultIndex;
            this.check = check;
        }
    }

    public class ListViewFieldsTranslation
    {
        public static string TranslateGroupField(string value)
        {
            // When the language is "en", the incoming name is already the display text, so no
            // lookup is made.
            if (Ac.Mui.Localization.Language == "en") return value;
            // Each lookup passes a key and a fallback text; the match on the name is exact and
            // case-sensitive.
            if (value == "Identity Data") return Ac.Mui.Localization.GetString("labelIdentityData", "Identity Data.");
            if (value == "Other") return Ac.Mui.Localization.GetString("labelOther", "Other.");
            if (value == "Graphics") return Ac.Mui.Localization.GetString("labelGraphics", "Graphics.");

            else return value;
        }
    }
}
