/*
 * Stores an index, a number's text and its original digit count, and gives the leading zeros
 * needed toward that count.
 */
namespace TelvoTor.Revit.SmartSheets.Classes
{
    public class StringEndNumber
    {
        public int Index { get; set; }
        public string Number { get; set; }
        public int OriginalNumberLength { get; set; }

        public string GetStringToPad(int number)
        {
            var s = number.ToString();

            if (OriginalNumberLength - s.Length == 1) return "0";
            // Capped at two zeros: width 4 and number 5 differ by 3, yet this returns "00"; no
            // shortfall returns empty.
            if (OriginalNumberLength - s.Length > 1) return "00";

            return "";
        }
    }
}
