/*
 * Code-behind for the dimension configuration user control. The constructor only loads its XAML
 * content and adds no behaviour or state.
 */
using System.Windows.Controls;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{

    /// <summary>
    /// Компоновання налаштувань простановки розмірів
    /// </summary>
    public partial class DimensionConfigurationView : UserControl
    {
        #region Public Constructors

        public DimensionConfigurationView()
        {
            InitializeComponent();
        }

        #endregion Public Constructors

    }
}
