/*
 * Code-behind for the available sheets view: checking the radio button and changing the control's
 * enabled state both go to one shared validation method, CallValidationOnUIElements, so both
 * events get the same handling.
 */
using System.Windows;

namespace TelvoTor.Revit.Excel2R.UI.Views.Create
{
    /// <summary>
    /// Interaction logic for ExcelAvailableSheetsView.xaml
    /// </summary>
    public partial class ExcelAvailableSheetsView
    {
        public ExcelAvailableSheetsView()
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
        }
    }
}
