using System.Globalization;
using System.Threading;

namespace TelvoTor.Revit.Extentions.Common.Culture
{
    public static class CultureUtils
    {
        /// <summary>Makes the interface texts of the common controls follow the language (e.g. "en").</summary>
        public static void SetUiCulture(string language)
        {
            if (string.IsNullOrEmpty(language)) return;
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(language);
        }
    }
}
