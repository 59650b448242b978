/*
 * Revalidates the view name text box whenever the radio button is checked or the control's enabled
 * state changes, by pushing its Text binding back to the source.
 */
using System.Windows;
using System.Windows.Controls;

namespace TelvoTor.Revit.Excel2R.UI.Views.Create
{
    /// <summary>
    /// Interaction logic for SelectRevitView.xaml
    /// </summary>
    public partial class SelectRevitView
    {
        public SelectRevitView()
        {
            InitializeComponent();
        }

        private void radioButtonCreateView_Checked(object sender, RoutedEventArgs e)
        {
            CallValidationOnUIElements();
        }

        private void UserControl_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            CallValidationOnUIElements();
        }

        private void CallValidationOnUIElements()
        {
            // The null checks cover a missing text box and a Text property with no binding.
            var bindingExpression = textBoxViewName?.GetBindingExpression(TextBox.TextProperty);
            bindingExpression?.UpdateSource();
        }
    }
}
