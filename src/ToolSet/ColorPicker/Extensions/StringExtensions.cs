/*
 * Character checks for text entering the picker's text boxes, plus ampersand escaping. Each Is
 * check returns false for null and true for an empty string, because the loop never runs.
 */
namespace ToolSet.ColorPicker.Extensions
{
    public static class StringExtensions
    {
        public static string EscapeAmpersand(this string text)
        {
            // Doubling '&' makes Windows Forms show it literally rather than as a mnemonic marker;
            // null stays null.
            return text?.Replace("&", "&&");
        }

        public static bool IsIntegerNumber(this string text)
        {
            if (text == null)
            {
                return false;
            }
            for (int i = 0; i < text.Length; i++)
            {
                if (!char.IsDigit(text[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public static bool IsDecimalNumber(this string text)
        {
            if (text == null)
            {
                return false;
            }
            for (int i = 0; i < text.Length; i++)
            {
                // Only characters are screened, not the format: any number of dots passes, so
                // "1.2.3" is true, while signs, spaces and commas are false.
                if (text[i] != '.' && !char.IsDigit(text[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>Determines whether a hexadecimal string.</summary>
        /// <param name="text">The string.</param>
        public static bool IsHex(this string text)
        {
            if (text == null)
            {
                return false;
            }
            for (int i = 0; i < text.Length; i++)
            {
                if (!text[i].IsHex())
                {
                    return false;
                }
            }
            return true;
        }
    }
}
