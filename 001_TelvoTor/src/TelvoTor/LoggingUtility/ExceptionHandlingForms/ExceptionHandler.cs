using System;

namespace TelvoTor.LoggingUtility.ExceptionHandlingForms
{
    /// <summary>Shows an error to the user in the maker's error dialog.</summary>
    public static class ExceptionHandler
    {
        public static void Show(Exception exception) => Ac.Gui.Forms.ExceptionHandler.Show(exception);
    }
}
