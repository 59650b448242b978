using System.Windows.Controls;

namespace TelvoTor.Revit.Excel2R.UI.Views.Create
{
    /// <summary>
    /// Interaction logic for TextAndLineStylesView.xaml
    /// </summary>
    public partial class TextAndLineStylesView
    {
        /// <summary>
        /// Holds no logic; the font options bind to the inherited data context.
        /// </summary>
        public TextAndLineStylesView()
        {
            InitializeComponent();
        }
    }
}
