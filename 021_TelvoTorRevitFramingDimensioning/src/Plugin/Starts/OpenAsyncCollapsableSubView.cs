using System;
using Autodesk.Revit.UI;
using TelvoTor.Revit.FramingDimensioning.Common.Executors;
using TelvoTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using TelvoTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

namespace TelvoTor.Revit.FramingDimensioning.Plugin.Starts
{
    /// <summary>
    /// Opens a panel's view model in the collapsible window, modeless, with one button per task
    /// action. Closing the window disposes the view model, which marks the panel closed.
    /// </summary>
    public class OpenAsyncCollapsableSubView
    {
        private readonly IMovableMenuViewMainVM _viewModel;
        private CollapsableAsyncMainView _window;
        private AsyncMainViewModel _windowViewModel;

        public OpenAsyncCollapsableSubView(UIApplication uiApp, IMovableMenuViewMainVM viewModel)
        {
            _viewModel = viewModel;
        }

        /// <summary>
        /// Shows the view model's window; startCollapsed shows it as a narrow strip, left places it
        /// (NaN leaves the place to the window).
        /// </summary>
        public Result Start(UIApplication uiApp, IMovableMenuViewMainVM viewModel, bool startCollapsed = false, double left = double.NaN)
        {
            _windowViewModel = new AsyncMainViewModel(uiApp, viewModel);
            var window = new CollapsableAsyncMainView(_windowViewModel, viewModel.Title);
            if (!double.IsNaN(left)) window.Left = left;
            // The window keeps its title for expanding; a collapsed strip shows none.
            if (startCollapsed) window.SetStartAsCollapsed();
            else window.Title = viewModel.Title;
            window.Closed += (s, e) =>
            {
                (viewModel as IDisposable)?.Dispose();
                if (_window == window) _window = null;
            };

            if (viewModel == _viewModel) _window = window;
            window.Show();
            return Result.Succeeded;
        }

        public void Close() => _window?.Close();

        /// <summary>Makes the panel's buttons anew from its view model (after the model or the view changed).</summary>
        public void Refresh() => _windowViewModel?.Refresh();
    }
}
