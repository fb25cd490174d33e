/*
 * Compares two System.Drawing colors by their A, R, G and B bytes alone, whereas Color equality
 * also compares names.
 */
using System.Drawing;

namespace ToolSet.ColorPicker.Extensions
{
    public static class ColorExtensions
    {
        public static bool IsColorEquals(this Color color, Color other)
        {
            return color.R == other.R && color.G == other.G && color.B == other.B && color.A == other.A;
        }
    }
}
