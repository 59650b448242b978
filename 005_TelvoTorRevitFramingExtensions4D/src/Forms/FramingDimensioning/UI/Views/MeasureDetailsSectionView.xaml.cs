using System.Windows.Controls;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for MeasureDetailsSectionView.xaml
    /// </summary>
    public partial class MeasureDetailsSectionView : UserControl
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasureDetailsSectionView"/> class.
        /// </summary>
        public MeasureDetailsSectionView()
        {
            // The layout comes entirely from the XAML, and no code-behind logic is added.
            InitializeComponent();
        }
        #endregion Public Constructors

    }
}
