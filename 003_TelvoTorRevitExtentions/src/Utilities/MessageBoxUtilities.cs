using System.Windows.Forms;

namespace TelvoTor.Revit.Extentions.Utilities
{
    public static class MessageBoxUtilities
    {
        /// <summary>
        /// Shows a message with the product's caption; topMost keeps the box above the host's
        /// window, showCancel adds a Cancel button to OK.
        /// </summary>
        public static DialogResult ShowMessage1(string message, MessageBoxIcon icon, bool topMost, bool showCancel)
        {
            var buttons = showCancel ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK;

            if (!topMost)
            {
                return MessageBox.Show(message, Caption, buttons, icon);
            }

            using (var owner = new Form { TopMost = true, ShowInTaskbar = false })
            {
                return MessageBox.Show(owner, message, Caption, buttons, icon);
            }
        }

        private const string Caption = "TelvoTor";
    }
}
