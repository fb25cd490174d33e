/*
 * Parses numbers from text-box input. Doubles use the invariant culture, and a failed parse
 * becomes 0 in ParseDouble or null in TryParseDouble; a failed int parse becomes 0.
 */
using System.Globalization;

namespace ToolSet.ColorPicker.Helpers
{
    public static class ParseHelper
    {
        public static double ParseDouble(this string text)
        {
            if (!TryParse(text, out double result))
                return 0;

            return result;
        }

        public static double? TryParseDouble(string text)
        {
            // A lone dot, possibly with spaces, counts as 0 so that a half-typed decimal is kept;
            // text must not be null, since Trim is called on it.
            if (text.Trim() == ".")
                return 0;

            if (!TryParse(text, out double result))
                return null;

            return result;
        }

        private static bool TryParse(string input, out double number)
        {
            // Accepts surrounding spaces, a sign, '.', ',' as a thousands separator and an
            // exponent: "1,000.5" gives 1000.5 and "1e3" gives 1000.
            return double.TryParse(input, NumberStyles.AllowLeadingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands | NumberStyles.AllowExponent | NumberStyles.AllowTrailingWhite, CultureInfo.InvariantCulture, out number);
        }

        public static int ParseInt(this string text)
        {
            if (!int.TryParse(text, out int result))
                return 0;

            return result;
        }
    }
}
