using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Autodesk.Revit.UI;
using TelvoTor.Common.Excecutors.Implementations;
using TelvoTor.Revit.FramingDimensioning.Common.Executors;
using TelvoTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>
    /// The view model of the collapsible window that the panels run in: the panel's task actions,
    /// each with the command its button runs against the application. Made inside the panel command,
    /// it makes the executor through which the buttons run their actions inside Revit's call.
    /// </summary>
    public class AsyncMainViewModel
    {
        private readonly ActionExecutor _actionExecutor;
        private readonly IMovableMenuViewMainVM _panel;

        public AsyncMainViewModel(UIApplication uiApp, IMovableMenuViewMainVM panel)
        {
            _actionExecutor = new ActionExecutor(uiApp);
            _panel = panel;
            Refresh();
        }

        public ObservableCollection<TaskActionItem> TaskActions { get; } = new ObservableCollection<TaskActionItem>();

        /// <summary>Makes the buttons anew from the panel's actions.</summary>
        public void Refresh()
        {
            TaskActions.Clear();
            foreach (var action in _panel.CreateTaskActions().Where(a => a != null))
            {
                TaskActions.Add(new TaskActionItem(action, _actionExecutor));
            }
        }
    }

    /// <summary>A task action as its button shows and runs it.</summary>
    public class TaskActionItem : ICommand
    {
        private readonly ActionExecutor _actionExecutor;

        public TaskActionItem(TaskAction action, ActionExecutor actionExecutor)
        {
            Action = action;
            _actionExecutor = actionExecutor;
        }

        public TaskAction Action { get; }
        public ICommand Command => this;

        public event EventHandler CanExecuteChanged { add { } remove { } }
        public bool CanExecute(object parameter) => true;
        public void Execute(object parameter) => _actionExecutor.Execute(Action.Action);
    }

    /// <summary>The view model of the window where a dimensioning configuration is chosen.</summary>
    public class ConfigurationSelectionMainViewModel : ViewModelBaseForDetails
    {
    }

    /// <summary>The view model of the dimensioning configuration settings window.</summary>
    public class ConfigurationSettingsMainViewModel : ViewModelBaseForDetails
    {
    }

    /// <summary>The view model of the dimension configuration window.</summary>
    public class DimensionConfigurationMainViewModel : ViewModelBaseForDetails
    {
        /// <summary>Called once, when the window is first shown.</summary>
        public void Load()
        {
        }
    }
}
