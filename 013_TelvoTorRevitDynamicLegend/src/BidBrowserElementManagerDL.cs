/*
 * Specializes the shared grid element manager for the legend. The constructor passes the browser
 * form, the element column name, the Revit application and the host panel straight to the base
 * class. GenerateMenuDl builds no menu; it only sets the inherited _isLoaded flag.
 */
using System;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;

using TelvoTor.Revit.Extentions.Common.Controls;
using TelvoTor.Revit.Extentions.Common.Interfaces;
using TelvoTor.Revit.Extentions.Common.Controls.BidBrowserElementMenu;
using System.Windows.Forms;

namespace TelvoTor.Revit.DynamicLegend
{
    /// <summary>
    /// BidBrowserElementManagerDL
    /// </summary>
    internal class BidBrowserElementManagerDL : BidBrowserElementManager
    {
        public BidBrowserElementManagerDL(BidBrowser formBidBrowser, string elementObjectColumnName,
            UIApplication uiApp, System.Windows.Forms.Panel panel)
            : base(formBidBrowser, elementObjectColumnName, uiApp, panel)
        {

        }

        private void miShowElementById_Click(object sender, EventArgs e)
        {
        }

        public void GenerateMenuDl()
        {
            {
                this._isLoaded = true;
            }
        
        }
    }
}
