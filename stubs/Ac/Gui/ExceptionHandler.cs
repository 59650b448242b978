// Stand-in for the maker's Ac.Gui.Forms.ExceptionHandler: shows an error in a message box and
// writes it to the console.
using System;
using System.Windows.Forms;

namespace Ac.Gui.Forms
{
    public static class ExceptionHandler
    {
        public static void Show(Exception exception) => Show(exception, "", "");

        public static void Show(Exception exception, string caption, string message)
        {
            var text = (string.IsNullOrEmpty(message) ? "" : message + Environment.NewLine) + exception;
            Console.Error.WriteLine("Error: " + text);
            MessageBox.Show(text, string.IsNullOrEmpty(caption) ? "Error" : caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
