using System.Windows.Controls;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{

    /// <summary>
    /// Interaction logic for SplitDimensionsView.xaml
    /// </summary>
    public partial class SplitDimensionsView : UserControl
    {

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SplitDimensionsView"/> class.
        /// </summary>
        public SplitDimensionsView()
        {
            // The layout comes entirely from the XAML, and no code-behind logic is added.
            InitializeComponent();
        }

        #endregion Public Constructors

    }
}
