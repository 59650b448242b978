/*
 * Shows the size converter dialog for the given view model. The view model becomes the data
 * context before the XAML loads, so bindings resolve against it. Loaded calls the view model's
 * ViewLoaded once and then detaches.
 */
using System.ComponentModel;
using System.Windows;

using TelvoTor.Wpf.Extensions.Base;
using TelvoTor.Wpf.Preload;

using TelvoTor.Revit.Excel2R.UI.ViewModel.SizeConverter;

namespace TelvoTor.Revit.Excel2R.UI.Views.SizeConverter
{
    /// <summary>
    /// Interaction logic for SizeConverterMainView.xaml
    /// </summary>
    public partial class SizeConverterMainView
    {
        public SizeConverterMainView(SizeConverterMainViewModel viewModel)
        {
            Preloader.Load();
            DataContext = viewModel;
            Closing += ViewClosing;
            Loaded += MainView_Loaded;
            viewModel.Close += CloseView;

            InitializeComponent();
        }

        private void MainView_Loaded(object sender, RoutedEventArgs e)
        {
            ((SizeConverterMainViewModel)DataContext).ViewLoaded();
            Loaded -= MainView_Loaded;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            var viewModel = (ViewModelBaseWithUIValidation)DataContext;
            // CanClose gets null as its argument, and a false result sets Cancel so the window
            // stays open.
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
            // Setting DialogResult needs a window opened with ShowDialog; otherwise WPF throws.
            DialogResult = dialogResult;
            ((SizeConverterMainViewModel)DataContext).Close -= CloseView;
            Close();
        }
    }
}
