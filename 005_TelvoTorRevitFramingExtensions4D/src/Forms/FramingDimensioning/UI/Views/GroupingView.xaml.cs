/*
 * Code-behind for the grouping user control. It only builds the XAML content and holds no state or
 * logic of its own.
 */
using System.Windows.Controls;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{

    /// <summary>
    /// Interaction logic for GroupingView.xaml
    /// </summary>
    public partial class GroupingView : UserControl
    {
        #region Public Constructors

        public GroupingView()
        {
            InitializeComponent();
        }

        #endregion Public Constructors

    }
}
