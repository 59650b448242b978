/*
 * Static helpers that show a warning message box titled with the current component's display name.
 * The text comes either from a localization code, optionally formatted with arguments, or from
 * text supplied directly. Any exception, including one from the localization or title lookup, is
 * swallowed, so a failure simply shows nothing.
 */
using System;
using System.Windows.Forms;
using Ac.Mui;

namespace TelvoTor.Revit.DynamicLegend
{
    public class UtilitiesDynamicLegend
    {
        public static void ShowMessage(string messageCode)
        {
            try
            {
                System.Windows.Forms.MessageBox.Show(Localization.GetString(messageCode), CurrentComponent.Component.DisplayName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            catch (Exception)
            {
            }
        }

        public static void ShowMessage(string messageCode, params string[] args)
        {
            try
            {
                System.Windows.Forms.MessageBox.Show(Localization.GetString(messageCode, args), CurrentComponent.Component.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// For text the caller has already built, such as the formatted selection-count message in
        /// SelectEmptyViews.
        /// </summary>
        public static void ShowText(string text)
        {
            try
            {
                System.Windows.Forms.MessageBox.Show(text, CurrentComponent.Component.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception)
            {
            }
        }

    }
}
