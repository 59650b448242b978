using System.Windows.Controls;

namespace TelvoTor.Revit.Excel2R.UI.Views.Create
{
    /// <summary>
    /// Interaction logic for Excel2RevitView.xaml
    /// </summary>
    public partial class Excel2RevitView
    {
        /// <summary>
        /// Holds no logic; its child views bind to the inherited data context.
        /// </summary>
        public Excel2RevitView()
        {
            InitializeComponent();
        }
    }
}
