// Stand-in for the SmartViews product (TelvoTor.Revit.SmartViews.*): its view, sheet, tagging and
// smart dimensions configuration commands and where it keeps the smart dimensions settings. Each
// command reports on the console what was asked.
using System;
using System.IO;
using Autodesk.Revit.UI;
using TelvoTor.Common.Excecutors.Implementations;
using TelvoTor.Revit.FramingDimensioning.Plugin.Starts;
using TelvoTor.Utilities.AppDomainUtils;

namespace TelvoTor.Revit.SmartViews.Commands
{
    public abstract class SmartViewsTool : HandedTool, ICommandStart
    {
        protected override string Product => "SmartViews";

        Result ICommandStart.Start(UIApplication uiApp) => Start(uiApp);
    }

    public class cCreateSingleElementViews : SmartViewsTool { }
    public class cCreateMultiElementViews : SmartViewsTool { }
    public class cUpdateSingleElementViews : SmartViewsTool { }
    public class cUpdateMultiElementViews : SmartViewsTool { }
    public class cDeleteViews : SmartViewsTool { }
    public class cSmartViewsConfiguration : SmartViewsTool { }
    public class cCreateSharedParameters : SmartViewsTool { }
    public class cManageSheets : SmartViewsTool { }
    public class cManageViewports : SmartViewsTool { }
    public class cDistributeViewsOnSheet : SmartViewsTool { }

    /// <summary>A configuration window whose changes run through the panel's executor.</summary>
    public abstract class ExecutedConfigurationTool : SmartViewsTool
    {
        private ActionExecutor _actionExecutor;

        public void SetActionExecutor(ActionExecutor actionExecutor) => _actionExecutor = actionExecutor;

        public new Result Start(UIApplication uiApp)
        {
            var result = Result.Failed;
            if (_actionExecutor == null) return base.Start(uiApp);
            _actionExecutor.Execute(app => result = base.Start(app));
            return result;
        }
    }

    public class cSmartTaggingConfiguration : ExecutedConfigurationTool { }
    public class cSmartDimensionsConfiguration : ExecutedConfigurationTool { }
}

namespace TelvoTor.Revit.SmartViews.SheetConfiguration
{
    /// <summary>The window where the placing of views on sheets is set.</summary>
    public class SheetConfigView
    {
        public void ShowForm(UIApplication uiApp) => HandedTool.Report("SmartViews", uiApp, "sheet configuration");
    }
}

namespace TelvoTor.Revit.SmartViews.Starts
{
    /// <summary>Where the smart dimensions keep their settings: the dimensioning rule folder the add-in set.</summary>
    public static class SmartViewsGenerate
    {
        public static string GetSmartDimensionsAppSettingsPathNoUnits() =>
            ConfigAppDomain.GetValue("ApplicationData_ConfigsSmartViewsDimensioningRulePath", "");

        /// <summary>The folder of the document's units (Metric or Imperial) under it; noUnits leaves them out.</summary>
        public static string GetSmartDimensionsAppSettingsPath(bool noUnits) =>
            noUnits ? GetSmartDimensionsAppSettingsPathNoUnits()
                : Path.Combine(GetSmartDimensionsAppSettingsPathNoUnits(), FramingExtensions4D.Classes.StartUp.FramingStartupUtils.LibraryType.ToString());
    }

    /// <summary>The smart dimensions panel's actions.</summary>
    public class SmartDimensionsAsyncMainViewVM
    {
        private readonly Func<string> _getSettingsPath;

        public SmartDimensionsAsyncMainViewVM(Func<string> getSettingsPath)
        {
            _getSettingsPath = getSettingsPath;
        }

        public void DimensionElementsInView(UIApplication uiApp) => HandedTool.Report("SmartViews", uiApp, "dimension elements in view (" + _getSettingsPath() + ")");

        public void DimensionSelectedElements(UIApplication uiApp) => HandedTool.Report("SmartViews", uiApp, "dimension selected elements (" + _getSettingsPath() + ")");
    }

    /// <summary>Opens the dimensioning configuration of an element.</summary>
    public class OpenElementConfiguration
    {
        private readonly string _configurationPath;

        public OpenElementConfiguration(string configurationPath)
        {
            _configurationPath = configurationPath;
        }

        public Result Start(UIApplication uiApp) => HandedTool.Report("SmartViews", uiApp, "element dimensioning configuration (" + _configurationPath + ")");
    }
}
