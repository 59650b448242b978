using Autodesk.Revit.UI;

namespace TelvoTor.Revit.FramingDimensioning.Plugin.Starts
{
    /// <summary>A command that the add-in's start host runs once its checks and settings are done.</summary>
    public interface ICommandStart
    {
        Result Start(UIApplication uiApp);
    }
}
