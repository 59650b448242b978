using System;
using System.Collections.Generic;
using Autodesk.Revit.UI;

namespace TelvoTor.Common.Excecutors.Implementations
{
    /// <summary>
    /// Runs the actions of a modeless panel inside Revit's own call: Revit takes model changes only
    /// there. Made inside a command, where Revit lets an external event be made; each action is kept
    /// and the event raised, and Revit then calls Execute with its application.
    /// </summary>
    public class ActionExecutor : IExternalEventHandler
    {
        private readonly Queue<Action<UIApplication>> _actions = new Queue<Action<UIApplication>>();
        private readonly ExternalEvent _externalEvent;

        public ActionExecutor(UIApplication uiApp)
        {
            _externalEvent = ExternalEvent.Create(this);
        }

        public void Execute(Action<UIApplication> action)
        {
            _actions.Enqueue(action);
            _externalEvent.Raise();
        }

        /// <summary>Revit's call: runs the kept actions with its application.</summary>
        public void Execute(UIApplication app)
        {
            while (_actions.Count > 0)
            {
                _actions.Dequeue()(app);
            }
        }

        public string GetName() => nameof(ActionExecutor);
    }
}
