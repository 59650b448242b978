using System.Windows.Controls;

namespace TelvoTor.Revit.Excel2R.UI.Views.Create
{
    /// <summary>
    /// Interaction logic for SelectExcelFileView.xaml
    /// </summary>
    public partial class SelectExcelFileView
    {
        /// <summary>
        /// Holds no logic; file and worksheet choice live in the view model.
        /// </summary>
        public SelectExcelFileView()
        {
            InitializeComponent();
        }
    }
}
