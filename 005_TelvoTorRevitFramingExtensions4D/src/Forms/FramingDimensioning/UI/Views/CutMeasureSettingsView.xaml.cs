using System.Windows.Controls;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for CutMeasureSettingsView.xaml
    /// </summary>
    public partial class CutMeasureSettingsView : UserControl
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CutMeasureSettingsView"/> class.
        /// </summary>
        public CutMeasureSettingsView()
        {
            // The layout comes entirely from the XAML, and no code-behind logic is added.
            InitializeComponent();
        }


        #endregion Public Constructors
    }
}
