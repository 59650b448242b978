/*
 * An attached bool property for text boxes. When it is set to true on a TextBox, a TextChanged
 * handler is added that pushes the current text into the source of the Text binding on each
 * keystroke, instead of at the binding's usual moment.
 */
using System.Windows;
using System.Windows.Controls;

namespace TelvoTor.TreeListViewControl.TreeListViewCustom
{
    /// <summary>
    /// Lets a text box of the tree list view push its text to its binding on every change.
    /// </summary>
    public class TextChangedBehavior
    {
        public static readonly DependencyProperty UpdateOnTextChangedProperty =
            DependencyProperty.RegisterAttached("UpdateOnTextChanged", typeof(bool), typeof(TextChangedBehavior),
                                                new PropertyMetadata(false, OnChanged));

        public static bool GetUpdateOnTextChanged(DependencyObject o) => (bool)o.GetValue(UpdateOnTextChangedProperty);

        public static void SetUpdateOnTextChanged(DependencyObject o, bool value) => o.SetValue(UpdateOnTextChangedProperty, value);

        /// <summary>
        /// Only a change to true on a TextBox adds a handler. Other element types, and changes to
        /// false, are ignored.
        /// </summary>
        private static void OnChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            if (o is TextBox box && (bool)e.NewValue)
            {
                // GetBindingExpression returns null when Text has no binding, and the
                // null-conditional call then does nothing.
                box.TextChanged += (s, a) => box.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
            }
        }
    }
}
