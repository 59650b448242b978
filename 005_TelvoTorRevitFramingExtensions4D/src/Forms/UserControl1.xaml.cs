/*
 * Code-behind for a WPF window that exposes a frame end type and notifies bindings when it
 * changes.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace TelvoTor.Revit.FramingExtensions4D.Forms
{
    
    public partial class UserControl1 : Window, INotifyPropertyChanged
    {
        
        /// <summary>
        /// The setter raises PropertyChanged with the name EndType, which CallerMemberName
        /// supplies; it raises even when the value is unchanged.
        /// </summary>
        public FramingJoins.FrameEndType EndType
        {
            get => _endType;
            set
            {
                _endType = value;
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// Starts at _0Y2X until a caller sets another value.
        /// </summary>
        private FramingJoins.FrameEndType _endType = FramingJoins.FrameEndType._0Y2X;
        public UserControl1()
        {
          
            InitializeComponent();
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
