/*
 * Shows the dimension configuration dialog for its view model and asks the view model to load once
 * the window has loaded. It closes either when the view model raises Close with a result, or when
 * the user closes the window, which reports false back through the view model. Each closing path
 * detaches the other's handler before acting, so a single close never runs both.
 */
using System.ComponentModel;
using System.Windows;

using TelvoTor.Common.UI.ViewInitialization;
using TelvoTor.Common.UI.ViewInitialization.ViewInitiliazers;
using TelvoTor.Wpf.Preload;
using TelvoTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for DimensionConfigurationMainView.xaml
    /// </summary>
    public partial class DimensionConfigurationMainView : Window
    {
        #region Public Constructors

        public DimensionConfigurationMainView(
            DimensionConfigurationMainViewModel viewModel) :
            this(viewModel, new EmptyViewInitializer())
        {

        }

        public DimensionConfigurationMainView(
            DimensionConfigurationMainViewModel viewModel,
            IViewInitializer viewInitializer)
        {
            Preloader.Load();
            InitializeComponent();
            viewInitializer.InitializeView(this);

            DataContext = viewModel;
            Loaded += Load;
            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }


        #endregion Public Constructors

        #region Private Methods

        private void ViewClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Closing -= ViewClosing;
            DimensionConfigurationMainViewModel viewModel = DataContext as DimensionConfigurationMainViewModel;
            viewModel.Close -= CloseView;
            // Reports the dismissal to the view model. Because Close was unsubscribed just above,
            // any Close this raises no longer reaches CloseView.
            viewModel.CloseView(false);

            DialogResult = false;
            DataContext = null;
        }

        private void CloseView(bool result)
        {
            // Detached so that the closing that follows does not run ViewClosing and replace the
            // result with false.
            Closing -= ViewClosing;
            (DataContext as DimensionConfigurationMainViewModel).Close -= CloseView;
            DialogResult = result;
            Close();
        }

        private void Load(object sender, System.EventArgs args)
        {
            // Unsubscribed first, so the view model's Load runs once per window even if Loaded is
            // raised again.
            Loaded -= Load;
            (DataContext as DimensionConfigurationMainViewModel).Load();
        }
        #endregion Private Methods

    }
}
