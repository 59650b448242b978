// Stand-in for the SmartDimensions product (TelvoTor.Revit.SmartDimensions.Commands): its quick
// and predefined dimensioning commands. Each reports on the console what was asked; a command
// asked to check its own licence refuses (the licence engine always refuses).
using Autodesk.Revit.UI;
using TelvoTor.Common.Excecutors.Implementations;

namespace TelvoTor.Revit.SmartDimensions.Commands
{
    public abstract class SmartDimensionsTool
    {
        protected SmartDimensionsTool(string configurationPath = null)
        {
            ConfigurationPath = configurationPath;
        }

        /// <summary>The dimensioning configuration the command reads.</summary>
        public string ConfigurationPath { get; }

        /// <summary>The command runs its own licence check first; the Documentation hub, checked already, clears it.</summary>
        public bool CheckForLicence { get; set; } = true;

        public virtual Result Start(UIApplication uiApp)
        {
            if (CheckForLicence)
            {
                System.Console.WriteLine("SmartDimensions: " + GetType().Name + " refused: not licensed");
                return Result.Failed;
            }

            return HandedTool.Report("SmartDimensions", uiApp, GetType().Name + (ConfigurationPath == null ? "" : " (" + ConfigurationPath + ")"));
        }
    }

    public class InsertDimension : SmartDimensionsTool { }
    public class SmartDimensions : SmartDimensionsTool { }
    public class DimensionLevels : SmartDimensionsTool { }
    public class PreselectedWallsDimensioning : SmartDimensionsTool { }
    public class CommandPreselectedWallsDimensioningConfiguration : SmartDimensionsTool { }
    public class CommandSameOrientationDimensioning : SmartDimensionsTool { }
    public class CommandJoinDimensions : SmartDimensionsTool { }
    public class CommandChangeDimensionOffset : SmartDimensionsTool { }
    public class ChangeDimensionOffsetFromDimension : SmartDimensionsTool { }

    /// <summary>The predefined dimensioning commands read a configuration and have no licence check of their own.</summary>
    public abstract class PredefinedDimensionsTool : SmartDimensionsTool
    {
        protected PredefinedDimensionsTool(string configurationPath) : base(configurationPath)
        {
            CheckForLicence = false;
        }
    }

    public class UpdateDimensionsInView : PredefinedDimensionsTool { public UpdateDimensionsInView(string path) : base(path) { } }
    public class DeleteDimensionsInView : PredefinedDimensionsTool { public DeleteDimensionsInView(string path) : base(path) { } }
    public class UpdateDimensions : PredefinedDimensionsTool { public UpdateDimensions(string path) : base(path) { } }
    public class DimensionElement : PredefinedDimensionsTool { public DimensionElement(string path) : base(path) { } }
    public class DeleteDimensions : PredefinedDimensionsTool { public DeleteDimensions() : base(null) { } }

    /// <summary>Modifies dimensions from its panel, whose actions run through the executor.</summary>
    public class ModifyDimensions : PredefinedDimensionsTool
    {
        private ActionExecutor _actionExecutor;

        public ModifyDimensions(string path) : base(path) { }

        public void SetActionExecutor(ActionExecutor actionExecutor) => _actionExecutor = actionExecutor;

        public override Result Start(UIApplication uiApp)
        {
            var result = Result.Failed;
            if (_actionExecutor == null) return base.Start(uiApp);
            _actionExecutor.Execute(app => result = base.Start(app));
            return result;
        }
    }
}
