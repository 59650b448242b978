using TelvoTor.Wpf.Extensions.Base;

namespace TelvoTor.Revit.Excel2R.UI.ViewModel.SizeConverter
{
    /// <summary>The view model of the size converter window; its view binds nothing of its own.</summary>
    public class SizeConverterMainViewModel : ViewModelBaseWithUIValidation
    {
    }
}
