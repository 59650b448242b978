using System;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base
{
    /// <summary>Base of the dimensioning windows' view models: the window closes through it.</summary>
    public class ViewModelBaseForDetails
    {
        /// <summary>Raised with the dialog result when the view model asks its window to close.</summary>
        public event Action<bool> Close;

        public void CloseView(bool result) => Close?.Invoke(result);
    }
}
