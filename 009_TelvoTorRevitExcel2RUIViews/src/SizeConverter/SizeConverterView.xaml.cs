/*
 * Code-behind for the size converter view; it only loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace TelvoTor.Revit.Excel2R.UI.Views.SizeConverter
{
    /// <summary>
    /// Interaction logic for SizeConverterView.xaml
    /// </summary>
    public partial class SizeConverterView
    {
        public SizeConverterView()
        {
            InitializeComponent();
        }
    }
}
