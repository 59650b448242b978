/*
 * Shows the Excel-to-Revit create dialog for the given view model and hands the view model this
 * window as its parent control. Loaded tells the view model once that the view is up. Closing is
 * cancelled whenever the view model's CanClose returns false. The view model's Close event closes
 * the window with its dialog result.
 */
using System.ComponentModel;
using System.Windows;

using TelvoTor.Wpf.Extensions.Base;
using TelvoTor.Wpf.Preload;

using TelvoTor.Revit.Excel2R.UI.ViewModel.Create;

namespace TelvoTor.Revit.Excel2R.UI.Views.Create
{
    /// <summary>
    /// Interaction logic for CreateMainView.xaml
    /// </summary>
    public partial class CreateMainView
    {
        public CreateMainView(Excel2RevitViewModel viewModel)
        {
            Preloader.Load();
            viewModel.ParentUIControl = this;
            DataContext = viewModel;
            Closing += ViewClosing;
            Loaded += MainView_Loaded;
            viewModel.Close += CloseView;

            InitializeComponent();
        }

        private void MainView_Loaded(object sender, RoutedEventArgs e)
        {
            ((Excel2RevitViewModel)DataContext).ViewLoaded();
            // Unsubscribing keeps ViewLoaded to a single call if Loaded fires again.
            Loaded -= MainView_Loaded;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            var viewModel = (ViewModelBaseWithUIValidation)DataContext;
            if (!viewModel.CanClose(null))
            {
                e.Cancel = true;
                return;
            }

            viewModel.Close -= CloseView;
            viewModel.CloseView(true);
        }

        private void CloseView(bool dialogResult)
        {
            DialogResult = dialogResult;
            ((Excel2RevitViewModel)DataContext).Close -= CloseView;
            Close();
        }
    }
}
