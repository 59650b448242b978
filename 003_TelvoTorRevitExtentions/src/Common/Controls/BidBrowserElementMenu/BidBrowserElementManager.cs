using System.Windows.Forms;
using Autodesk.Revit.UI;

namespace TelvoTor.Revit.Extentions.Common.Controls.BidBrowserElementMenu
{
    /// <summary>The element menu of a browser: which column holds the element and the panel the menu goes into.</summary>
    public class BidBrowserElementManager
    {
        protected readonly BidBrowser _bidBrowser;
        protected readonly string _elementObjectColumnName;
        protected readonly UIApplication _uiApp;
        protected readonly Panel _panel;
        protected bool _isLoaded;

        public BidBrowserElementManager(BidBrowser bidBrowser, string elementObjectColumnName, UIApplication uiApp, Panel panel)
        {
            _bidBrowser = bidBrowser;
            _elementObjectColumnName = elementObjectColumnName;
            _uiApp = uiApp;
            _panel = panel;
        }
    }
}
