// Stand-in for the maker's Ac.WpfControls.IntegerUpDown: a text box that holds a whole number.
using System.Windows.Controls;

namespace Ac.WpfControls
{
    public class IntegerUpDown : TextBox
    {
        public int? Value
        {
            get => int.TryParse(Text, out var v) ? v : (int?)null;
            set => Text = value?.ToString() ?? "";
        }
    }
}
