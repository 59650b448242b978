/*
 * Forwards string lookups and control-text setup to the Localization class from Ac.Mui, choosing
 * which assembly is passed in with each request.
 */
using System.Text;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Windows.Markup;
using System.Xaml;

using Ac.Mui;

namespace TelvoTor.SmartBrowser.Mui
{
    public static class SmartBrowserMui
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string mlCode, string defaultValue = "")
        {
            // Looks up against this assembly, whoever the caller is.
            return Localization.GetString(Assembly.GetExecutingAssembly(),
                mlCode, defaultValue);
        }

        /// <summary>
        /// NoInlining keeps this method in its own stack frame, so GetCallingAssembly reports the
        /// assembly that called this overload rather than that caller's caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string name, object[] arguments)
        {
            return Localization.GetString(Assembly.GetCallingAssembly(),
                name, arguments);
        }

        public static void SetControlsText(Control container)
        {
            Localization.SetControlsText(container);
        }
    }
}
