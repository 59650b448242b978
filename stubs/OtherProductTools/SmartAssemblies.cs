// Stand-in for the SmartAssemblies product (TelvoTor.Revit.SmartAssemblies.*): its assembly,
// workshop drawing and rebar image commands, its start-up hooks and its assembly viewer. Each
// reports on the console what was asked.
using System;
using Autodesk.Revit.UI;
using TelvoTor.Revit.Extentions.BIDGUI.ElementViewController;

namespace TelvoTor.Revit.SmartAssemblies.Commands
{
    public abstract class SmartAssembliesTool : HandedTool
    {
        protected override string Product => "SmartAssemblies";
    }

    public class cCreateAssembly : SmartAssembliesTool { }
    public class cUpdateAssembly : SmartAssembliesTool { }
    public class cUpdateAssembliesPartially : SmartAssembliesTool { }
    public class cUpdateByDefaultConfiguration : SmartAssembliesTool { }
    public class cUpdateRecalculate : SmartAssembliesTool { }
    public class cAutoCreateAssembly : SmartAssembliesTool { }
    public class cModifyByInstance : SmartAssembliesTool { }
    public class cSaveConfigurationFromAssembly : SmartAssembliesTool { }
    public class cOpenAssInstanceConfig : SmartAssembliesTool { }
    public class cChangeWDCTo : SmartAssembliesTool { }
    public class cOpenAssemblySheetView : SmartAssembliesTool { }
    public class cRevitTemplateFilePathConfiguration : SmartAssembliesTool { }
    public class cTransferProjectStandarts : SmartAssembliesTool { }
    public class cLoadAnnotationSymbols : SmartAssembliesTool { }
    public class cShowToolConfig : SmartAssembliesTool { }
    public class cWorkShopDrawing : SmartAssembliesTool { }
    public class cDissasemble : SmartAssembliesTool { }
}

namespace TelvoTor.Revit.SmartAssemblies.Commands.Rebar
{
    public class cRebarImagesOptions : SmartAssembliesTool { }
    public class cGenerateProjectRebarImages : SmartAssembliesTool { }
    public class cGenerateSelectedRebarImage : SmartAssembliesTool { }
    public class cGenerateHostRebarImages : SmartAssembliesTool { }
}

namespace TelvoTor.Revit.SmartAssemblies.Applications
{
    /// <summary>The primary/secondary assembly system's start-up and shut-down hooks.</summary>
    public static class PrimarySecondaryAssemlySystemInitalization
    {
        public static void Init(UIControlledApplication application) => Console.WriteLine("SmartAssemblies: assembly system started");

        public static void InitPrimarySecondaryAssemblySystem(UIControlledApplication application) => Init(application);

        public static void OnAppShutDown(UIControlledApplication application) => Console.WriteLine("SmartAssemblies: assembly system shut down");
    }
}

namespace TelvoTor.Revit.SmartAssemblies.ShowAssembliesManager
{
    /// <summary>Shows or isolates assemblies in the active view.</summary>
    public static class WindowShowAssembliesLogic
    {
        public static void ShowMainAssembly_Task(UIDocument uiDoc) =>
            HandedTool.Report("SmartAssemblies", uiDoc, "show primary assembly");

        public static void ShowMainAndSecondaryAssembly_Task(UIDocument uiDoc) =>
            HandedTool.Report("SmartAssemblies", uiDoc, "show primary and secondary assemblies");

        public static void IsolateSelectedAssemblies_Task(UIDocument uiDoc, ref ElementViewControl controller) =>
            HandedTool.Report("SmartAssemblies", uiDoc, "isolate selected assemblies");
    }
}
