/*
 * Opens the update download page in a browser. The address comes from the component's UpdateUrl
 * parameter when present, otherwise from the static field, and the command always reports success.
 */
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;
using Ac.AppApi.Controllers.Interfaces;
using Ac.Gui.Controls;

namespace TelvoTor.Revit.DynamicLegend.Commands
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    public class commandUpdate : ISmartRevitAppWithResult
    {
        /// <summary>
        /// Default address; CreateRibbon overwrites it with the link returned by the version check
        /// when the add-in starts from Revit.
        /// </summary>
        public static string UpdateUrl = "http://downloads.example/Dynamic-Legend-download-page/";
        public Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, 
                                                ref   String message, 
                                                ElementSet elements)
        {
            UIApplication uiApp = commandData.Application;
            return Start(uiApp);
        }

        public Autodesk.Revit.UI.Result Start(UIApplication UiApp)
        {
            string url = GetUpdateURL();

            HttpLinkLauncher.OpenLink(url);




            return Autodesk.Revit.UI.Result.Succeeded;
        }

        public static string GetUpdateURL()
        {
            // Only a null parameter falls back to the field; an empty string is returned as it is.
            if (CurrentComponent.Component.Parameters.GetValue("UpdateUrl") != null)
            {
                return CurrentComponent.Component.Parameters.GetValue("UpdateUrl");
            }
            else
            {
                return UpdateUrl;
            }
        }
    }
}
