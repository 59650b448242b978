/*
 * Shows the font and line style mapping dialog and hands the view model this window as its parent
 * control. The view model is told once when the view has loaded. It can stop the window from
 * closing through CanClose, and it closes the window by raising its Close event with the dialog
 * result.
 */
using System.ComponentModel;
using System.Windows;

using TelvoTor.Revit.Excel2R.UI.ViewModel.StylesMapping;
using TelvoTor.Wpf.Extensions.Base;
using TelvoTor.Wpf.Preload;

namespace TelvoTor.Revit.Excel2R.UI.Views.StylesMapping
{
    /// <summary>
    /// Interaction logic for FontsAndLinesMappingView.xaml
    /// </summary>
    public partial class FontsAndLinesMappingView
    {
        public FontsAndLinesMappingView(FontsAndLinesMappingViewModel viewModel)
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
            ((FontsAndLinesMappingViewModel)DataContext).ViewLoaded();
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

            // The view's handler is removed before the view model's CloseView runs, so that call
            // cannot go back through Close into this window's CloseView.
            viewModel.Close -= CloseView;
            viewModel.CloseView(true);
        }

        private void CloseView(bool dialogResult)
        {
            DialogResult = dialogResult;
            ((FontsAndLinesMappingViewModel)DataContext).Close -= CloseView;
            Close();
        }
    }
}
