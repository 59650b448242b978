/*
 * Holds what the style mapping window binds: one row per old line style and one per Excel font,
 * each row with its own list of choices, plus sizes, visibilities and the draw state. Only the
 * last four properties go through SetProperty; the others are plain values.
 */
using System.Collections.ObjectModel;
using System.Windows;
using TelvoTor.Wpf.Extensions.Base;

namespace TelvoTor.Revit.Excel2R.UI.ViewModel.StylesMapping
{
    /// <summary>One line style of the previous version and the current one it maps to.</summary>
    public class LineMappingItem
    {
        public string LineNameOld { get; set; }
        public string LineNameNow { get; set; }
        public string SelectedLineNameNow { get; set; }
        /// <summary>
        /// Each row has its own collection, so each old line style can offer its own list of
        /// current names.
        /// </summary>
        public ObservableCollection<string> AvailableCurrentVersionLines { get; } = new ObservableCollection<string>();
    }

    /// <summary>One Excel font and the Revit font it maps to.</summary>
    public class FontMappingItem
    {
        public string ExcelFontName { get; set; }
        public string SelectedFontName { get; set; }
        public ObservableCollection<object> RevitAvailableFonts { get; } = new ObservableCollection<object>();
    }

    /// <summary>The view model of the text and line styles mapping window: what its view binds.</summary>
    public class FontsAndLinesMappingViewModel : ViewModelBaseWithUIValidation
    {
        private string _drawInfo;
        /// <summary>
        /// The draw-info line starts hidden; drawing starts disabled and the font button enabled.
        /// </summary>
        private Visibility _drawInfoVisible = Visibility.Collapsed;
        private bool _isDrawEnabled;
        private bool _enabledFontButton = true;

        public ObservableCollection<LineMappingItem> LinesMappingCollection { get; } = new ObservableCollection<LineMappingItem>();
        public ObservableCollection<FontMappingItem> FontsMappingCollection { get; } = new ObservableCollection<FontMappingItem>();
        /// <summary>
        /// NaN is WPF's Auto for a height, so the grids size to their rows until a number is set.
        /// </summary>
        public double LinesGridViewHeight { get; set; } = double.NaN;
        public double FontsGridViewHeight { get; set; } = double.NaN;
        /// <summary>
        /// These are plain properties, so a change made after the view has read them does not go
        /// through SetProperty.
        /// </summary>
        public Visibility LinesGridVisibility { get; set; } = Visibility.Visible;
        public Visibility FontsGridVisibility { get; set; } = Visibility.Visible;
        public Visibility FontsMappingVisibility { get; set; } = Visibility.Visible;
        public Visibility RevitVisible { get; set; } = Visibility.Visible;
        public bool EnabledFontButton { get => _enabledFontButton; set => SetProperty(ref _enabledFontButton, value); }
        public bool IsDrawEnabled { get => _isDrawEnabled; set => SetProperty(ref _isDrawEnabled, value); }
        public string DrawInfo { get => _drawInfo; set => SetProperty(ref _drawInfo, value); }
        public Visibility DrawInfoVisible { get => _drawInfoVisible; set => SetProperty(ref _drawInfoVisible, value); }
    }
}
