/*
 * Wraps the configuration settings view model in a dialog that closes in one of two ways. Either
 * the view model raises Close with a result, or the user closes the window, which reports false
 * back through the view model's CloseView. Each path removes the other's handler first, so one
 * close does not trigger the other.
 */
using System.ComponentModel;
using System.Windows;

using TelvoTor.Common.UI.ViewInitialization;
using TelvoTor.Common.UI.ViewInitialization.ViewInitiliazers;
using TelvoTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for ConfigurationSettingsMainView.xaml
    /// </summary>
    public partial class ConfigurationSettingsMainView : Window
    {
        #region Public Constructors

        public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel)
            : this(viewModel, new EmptyViewInitializer())
        {

        }

        public ConfigurationSettingsMainView(
            ConfigurationSettingsMainViewModel viewModel,
            IViewInitializer viewInitializer)
        {
            InitializeComponent();
            viewInitializer.InitializeView(this);

            DataContext = viewModel;
            viewModel.Close += CloseView;
            Closing += ViewClosing;

        }

        #endregion Public Constructors

        #region Private Methods

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            // Removed first, so this cleanup runs only once for the window.
            Closing -= ViewClosing;
            ConfigurationSettingsMainViewModel viewModel =
                DataContext as ConfigurationSettingsMainViewModel;

            viewModel.Close -= CloseView;
            // Reports the dismissal to the view model. Because Close was unsubscribed just above,
            // any Close this raises no longer reaches this view.
            viewModel.CloseView(false);

            DialogResult = false;
            DataContext = null;
        }

        private void CloseView(bool result)
        {
            // Without this, the closing that follows would run ViewClosing and replace the result
            // with false.
            Closing -= ViewClosing;
            (DataContext as ConfigurationSettingsMainViewModel).Close -= CloseView;
            DialogResult = result;
            Close();
        }

        #endregion Private Methods

    }
}
