using System;
using Autodesk.Revit.UI;

namespace TelvoTor.Common.Excecutors.Implementations
{
    /// <summary>
    /// Runs the actions of a modeless panel against the application it was made for. Revit takes
    /// model changes only inside its own call, so every action goes through here.
    /// </summary>
    public class ActionExecutor
    {
        private readonly UIApplication _uiApp;

        public ActionExecutor(UIApplication uiApp)
        {
            _uiApp = uiApp;
        }

        public void Execute(Action<UIApplication> action) => action(_uiApp);
    }
}
