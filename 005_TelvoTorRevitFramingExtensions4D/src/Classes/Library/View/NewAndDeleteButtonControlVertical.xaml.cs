/*
 * Code-behind for a XAML-defined control; its constructor only builds the elements declared in its
 * XAML.
 */
using System.Windows.Controls;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.Library.View;

/// <summary>
/// Interaction logic for NewAndDeleteButtonControlVertical.xaml
/// </summary>
public partial class NewAndDeleteButtonControlVertical
{
    public NewAndDeleteButtonControlVertical()
    {
        InitializeComponent();
    }
}
