using System.Windows.Controls;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{

    /// <summary>
    /// Interaction logic for MeasurementNearDetailsView.xaml
    /// </summary>
    public partial class MeasurementNearDetailsView : UserControl
    {

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementNearDetailsView"/> class.
        /// </summary>
        public MeasurementNearDetailsView()
        {
            // The layout comes entirely from the XAML, and no code-behind logic is added.
            InitializeComponent();
        }

        #endregion Public Constructors

    }
}
