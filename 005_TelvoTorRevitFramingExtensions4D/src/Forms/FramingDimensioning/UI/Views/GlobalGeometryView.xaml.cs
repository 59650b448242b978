/*
 * Code-behind for the global geometry user control. The constructor only builds the XAML content,
 * with no further behaviour or state.
 */
using System.Windows.Controls;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for GlobalGeometryView.xaml
    /// </summary>
    public partial class GlobalGeometryView : UserControl
    {
        #region Public Constructors

        public GlobalGeometryView()
        {
            InitializeComponent();
        }


        #endregion Public Constructors

    }
}
