using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using TelvoTor.Global;

namespace TelvoTor.Revit.Extentions.BIDGUI.ElementViewController
{
    /// <summary>
    /// Shows, isolates and hides elements in the active view for a panel, and keeps what it hid so
    /// that it can show it again.
    /// </summary>
    public class ElementViewControl
    {
        private readonly UIApplication _uiApp;

        public ElementViewControl(UIApplication uiApp)
        {
            _uiApp = uiApp;
        }

        public FormDialogType FormDialogType { get; set; } = FormDialogType.Modal;
        public string ModelessDomainName { get; set; } = "";
        public bool UnhideOnIsolate { get; set; } = true;
        public bool UnhideCategoriesOnly { get; set; }

        /// <summary>The elements hidden through this controller, by view.</summary>
        public Dictionary<View, List<ElementId>> HiddenElements { get; } = new Dictionary<View, List<ElementId>>();

        /// <summary>Shows again every element this controller hid, in each view it hid them in.</summary>
        public void UnhideHiddenElementsWithTask()
        {
            foreach (var hidden in HiddenElements.Where(h => h.Value.Count > 0))
            {
                hidden.Key.UnhideElements(hidden.Value);
            }

            HiddenElements.Clear();
        }
    }
}
