using System.Windows.Controls;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for GlobalGeometryMeasureSettingsView.xaml
    /// </summary>
    public partial class GlobalGeometryMeasureSettingsView : UserControl
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalGeometryMeasureSettingsView"/> class.
        /// </summary>
        public GlobalGeometryMeasureSettingsView()
        {
            // The layout comes entirely from the XAML, and no code-behind logic is added.
            InitializeComponent();
        }

        #endregion Public Constructors

    }
}
