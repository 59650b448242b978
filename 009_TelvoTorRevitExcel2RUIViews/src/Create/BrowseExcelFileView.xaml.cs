using System.Windows.Controls;

namespace TelvoTor.Revit.Excel2R.UI.Views.Create
{
    /// <summary>
    /// Interaction logic for BrowseExcelFileView.xaml
    /// </summary>
    public partial class BrowseExcelFileView
    {
        /// <summary>
        /// Holds no logic; everything is driven by the bound view model.
        /// </summary>
        public BrowseExcelFileView()
        {
            InitializeComponent();
        }
    }
}
