/*
 * Code-behind for the measure details user control. It only builds the XAML content and adds no
 * behaviour.
 */
using System.Windows;
using System.Windows.Controls;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for MeasureDetailsView.xaml
    /// </summary>
    public partial class MeasureDetailsView : UserControl
    {
        public MeasureDetailsView()
        {
            InitializeComponent();
        }
    }
}
