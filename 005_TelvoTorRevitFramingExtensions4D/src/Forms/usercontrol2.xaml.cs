/*
 * Code-behind for a WPF user control that only loads its XAML content.
 */
using System.Windows;
using System.Windows.Controls;

namespace TelvoTor.Revit.FramingExtensions4D.Forms
{
    
    public partial class UserControl2 : UserControl
    {
        public UserControl2()
        {
          
            InitializeComponent();
        }
    }
}
