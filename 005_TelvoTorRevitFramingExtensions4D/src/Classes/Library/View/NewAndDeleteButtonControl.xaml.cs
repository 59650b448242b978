using System.Windows.Controls;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.Library.View;

/// <summary>
/// Interaction logic for NewAndDeleteButtonControl.xaml
/// </summary>
public partial class NewAndDeleteButtonControl
{
    /// <summary>
    /// InitializeComponent builds the horizontal new/delete buttons defined in the matching XAML.
    /// </summary>
    public NewAndDeleteButtonControl()
    {
        InitializeComponent();
    }
}
