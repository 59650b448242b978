/*
 * Shows a configuration selection dialog bound to the given view model and closes it when the view
 * model raises Close, passing the bool on as DialogResult. Both the Closing handler and CloseView
 * detach from the view model's Close event, so a closed window is not called back.
 */
using System.Windows;

using TelvoTor.Common.UI.ViewInitialization;
using TelvoTor.Common.UI.ViewInitialization.ViewInitiliazers;
using TelvoTor.Wpf.Preload;
using TelvoTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for ConfigurationSelectionMainView.xaml
    /// </summary>
    public partial class ConfigurationSelectionMainView : Window
    {

        #region Public Constructors

        public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel)
            : this(viewModel, new EmptyViewInitializer())
        {

        }

        /// <summary>
        /// The initializer runs after InitializeComponent, so it sees the built visual tree. The
        /// one-argument overload supplies an EmptyViewInitializer.
        /// </summary>
        public ConfigurationSelectionMainView(
            ViewModelBaseForDetails viewModel,
            IViewInitializer viewInitializer)
        {
            Preloader.Load();
            InitializeComponent();
            viewInitializer.InitializeView(this);

            DataContext = viewModel;
            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        #endregion Public Constructors

        #region Private Methods

        private void ViewClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            (DataContext as ViewModels.ConfigurationSelectionMainViewModel).Close -= CloseView;
        }


        private void CloseView(bool result)
        {
            (DataContext as ViewModels.ConfigurationSelectionMainViewModel).Close -= CloseView;
            // Setting DialogResult requires that the window was shown with ShowDialog.
            DialogResult = result;
            Close();
        }

        #endregion Private Methods

    }
}
