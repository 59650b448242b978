/*
 * Holds what the Excel import window binds: a draw-info text that starts hidden, the fonts on
 * offer and the chosen one. Each setter goes through the base class's SetProperty.
 */
using System.Collections.ObjectModel;
using System.Windows;
using TelvoTor.Wpf.Extensions.Base;

namespace TelvoTor.Revit.Excel2R.UI.ViewModel.Create
{
    /// <summary>The view model of the Excel import window: what its views bind.</summary>
    public class Excel2RevitViewModel : ViewModelBaseWithUIValidation
    {
        private string _drawInfo;
        private Visibility _drawInfoVisible = Visibility.Collapsed;
        private object _selectedFont;

        public string DrawInfo { get => _drawInfo; set => SetProperty(ref _drawInfo, value); }
        public Visibility DrawInfoVisible { get => _drawInfoVisible; set => SetProperty(ref _drawInfoVisible, value); }
        /// <summary>
        /// One fixed collection, filled in place rather than replaced.
        /// </summary>
        public ObservableCollection<object> RevitAvailableFonts { get; } = new ObservableCollection<object>();
        public object SelectedFont { get => _selectedFont; set => SetProperty(ref _selectedFont, value); }
    }
}
