// Stand-in for the maker's Ac.Mui.Utils.Culture: puts back the thread's culture as the program
// started with it, and makes numbers use the English decimal point.
using System.Globalization;
using System.Threading;

namespace Ac.Mui.Utils
{
    public static class Culture
    {
        private static readonly CultureInfo Original = Thread.CurrentThread.CurrentCulture;

        public static void ResetCurrentCultureToOriginal() => Thread.CurrentThread.CurrentCulture = Original;

        public static void SetEnglishDecimalNumberFormat()
        {
            var culture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            culture.NumberFormat.NumberDecimalSeparator = ".";
            culture.NumberFormat.NumberGroupSeparator = ",";
            Thread.CurrentThread.CurrentCulture = culture;
        }
    }
}
