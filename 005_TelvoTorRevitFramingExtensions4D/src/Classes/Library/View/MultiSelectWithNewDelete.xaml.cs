/*
 * Code-behind for a XAML-defined view whose base type is declared in the XAML; its constructor
 * only builds the view's contents.
 */
using System.Windows;
using System.Windows.Controls;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.Library.View;

/// <summary>
/// Interaction logic for MultiSelectWithNewDelete.xaml
/// </summary>
public partial class MultiSelectWithNewDelete
{
    public MultiSelectWithNewDelete()
    {
        InitializeComponent();
    }
}
