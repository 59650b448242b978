/*
 * Code-behind for a WPF window: its constructor runs Preloader.Load, then builds the contents
 * declared in its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using TelvoTor.Wpf.Preload;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.Library.View;

/// <summary>
/// Interaction logic for MultiSelectWindow.xaml
/// </summary>
public partial class MultiSelectWindow : Window
{
    public MultiSelectWindow()
    {
        // Runs before InitializeComponent, so its work is done before the XAML is built.
        Preloader.Load();
        InitializeComponent();
    }
}
