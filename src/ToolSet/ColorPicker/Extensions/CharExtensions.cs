namespace ToolSet.ColorPicker.Extensions
{
    public static class CharExtensions
    {
        /// <summary>Determines whether a character is a hexadecimal digit.</summary>
        /// <param name="character">The character.</param>
        public static bool IsHex(this char character) => ('/' < character && character < ':') || ('@' < character && character < 'G') || ('`' < character && character < 'g');
    }
}
