using System.Windows.Controls;

namespace TelvoTor.Revit.Excel2R.UI.Views.Create
{
    /// <summary>
    /// Interaction logic for FillCollorImportView.xaml
    /// </summary>
    public partial class FillCollorImportView
    {
        /// <summary>
        /// Holds no logic; the fill-colour option is bound through the data context.
        /// </summary>
        public FillCollorImportView()
        {
            InitializeComponent();
        }
    }
}
