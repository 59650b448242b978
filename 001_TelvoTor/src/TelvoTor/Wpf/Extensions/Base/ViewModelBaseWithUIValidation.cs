using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace TelvoTor.Wpf.Extensions.Base
{
    /// <summary>
    /// Base of the view models of the tools' windows: the window closes through the view model,
    /// which may refuse while its input is not valid.
    /// </summary>
    public class ViewModelBaseWithUIValidation : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Raised with the dialog result when the view model asks its window to close.</summary>
        public event Action<bool> Close;

        /// <summary>The window that shows this view model.</summary>
        public object ParentUIControl { get; set; }

        /// <summary>Called once, when the window is first shown.</summary>
        public virtual void ViewLoaded()
        {
        }

        public virtual bool CanClose(object parameter) => true;

        public void CloseView(bool result) => Close?.Invoke(result);

        protected void SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
