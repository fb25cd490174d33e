/*
 * Enums and key-code constants for the color picker's input handling; VerticalChannel names are
 * saved as text by SetChannel, and KeyChars lists the control characters that TextBoxHelper's
 * KeyPress filters check.
 */
namespace ToolSet.ColorPicker.Enums
{
    internal enum InputType
    {
        None,
        Hsv,
        Hsl,
        Rgb,
        RgbDecimal,
        Hex,
        Int,
        Matrix,
        Vertical
    }

    public enum VerticalChannel
    {
        HslHue,
        HslSaturation,
        HslLightness,
        HsvHue,
        HsvSaturation,
        HsvValue,
        Red,
        Green,
        Blue
    }

    public static class KeyChars
    {
        public const char SelectAll = (char)1;
        public const char Copy = (char)3;
        public const char Backspace = (char)8;
        public const char Paste = (char)22;
    }
}
