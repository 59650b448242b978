/*
 * Revit command that lets the user configure where configuration files are stored. Execute passes
 * the command itself, as an ICommandStart, to Core and returns Core's Result. Start shows the path
 * dialog, publishes the chosen settings to the app-domain store and then has Core reload the
 * configuration file location.
 */
using TelvoTor.Revit.Documentation.Core;
using TelvoTor.Utilities.AppDomainUtils;
using TelvoTor.Revit.FramingDimensioning.Plugin.Starts;
using TelvoTor.Revit.FramingExtensions4D.Classes.Utils;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace TelvoTor.Revit.Documentation.Menu
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    class cConfigurationFilesLocation : IExternalCommand, ICommandStart
    {

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // The command hands itself to Core as an ICommandStart, so the Start method below is
            // what Core is given to run.
            Core.Core core = new Core.Core(commandData.Application,this);
            core.Start();
            return core.Result;
        }

        public Result Start(UIApplication uiApp)
        {
            var mainGroupboxHeaderLabel = Ac.Mui.Localization.GetString("cConfigurationFilesLocation");
            var moduleGroupboxHeaderLabel = Ac.Mui.Localization.GetString("cConfigurePathsGroupboxHeader");
            // The null third argument is passed as-is.
            ConfigurationRepositoryPathUtils.ConfigurePath(mainGroupboxHeaderLabel, moduleGroupboxHeaderLabel, null);

            var currentConfigurationSettings = FramingConfigurationPathConfigUtils.GetPathSettings();
            // The value is stored before the reload on the next line, so Core reloads after the
            // shared key holds the settings just chosen.
            ConfigAppDomain.SetValue("ApplicationData_ConfigsRootPath", currentConfigurationSettings);

            Core.Core.LoadOrCreateConfigurationsFileLocation();

            return Result.Succeeded;
        }
    }
}
