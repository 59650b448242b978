/*
 * Opens the add-in's help page, either from a ribbon command or through Start. The other commands
 * also call GetHelpURL when they set up the app domain.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Ac.AppApi.Controllers.Interfaces;
using TelvoTor.Revit.DynamicLegend.Properties;

namespace TelvoTor.Revit.DynamicLegend.Commands
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    public class CommandHelp : IExternalCommand, ISmartRevitAppWithResult
    {
        public Result Execute
        (
            ExternalCommandData commandData,
            ref string message,
            ElementSet elements)
        {
            return Start(commandData.Application);
        }

        public Result Start(UIApplication UiApp)
        {
            Ac.Gui.Controls.HttpLinkLauncher.OpenLink(GetHelpURL());
            return Result.Succeeded;
        }

        public static string GetHelpURL()
        {
            // A component parameter named "EHelpUrl" overrides the address. It is read twice, once
            // for the null test and once for the return.
            if(CurrentComponent.Component.Parameters.GetValue("EHelpUrl") != null)
            {
                return CurrentComponent.Component.Parameters.GetValue("EHelpUrl");
            }

            // When that parameter is absent, a fixed documentation address is returned.
            return 
                "https://docs.example/2d-drafting-and-documentation/" +
                "smart-documentation/dynamic-legend";
        }
    }
}
