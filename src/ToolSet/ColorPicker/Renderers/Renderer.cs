/*
 * Abstract base for renderers, holding a bitmap buffer field for subclasses and static unsafe
 * helpers that turn hue, HSV or HSL values into one ColorRgb32 pixel through a pointer. Each
 * helper splits the hue into six sectors, picks a switch case by the sector index and writes only
 * R, G and B, leaving alpha as the caller set it. FastHueToRgb takes the hue in degrees and yields
 * fully saturated colors, while the HSV and HSL helpers take the hue on a 0..255 scale. Callers
 * need an unsafe context and a valid pointer.
 */
using System.Drawing;
using ToolSet.ColorPicker.Structs;

namespace ToolSet.ColorPicker.Renderers
{
    public abstract class Renderer
    {
        protected Bitmap _buffer = null;

        #region Fast calculation hue to RGB

        /// <summary>
        /// Divides a 0..255 hue, six sectors of 42.5, into sector units; 255 / 42.5 = 6 is not a
        /// sector, so it falls to the default case.
        /// </summary>
        private const float HueSectorWidth = 255.0f / 6.0f;

        protected static unsafe void FastHueToRgb(ColorRgb32* data, float hue)
        {
            // Degrees become sixths, each case covering 60 degrees: 90 becomes 1.5, which is case
            // 1, so R is (2 - 1.5) * 255 = 127, G is 255 and B is 0.
            hue /= 60f;
            switch ((int)hue)
            {
                case 0: // R>G
                    data->R = 255;
                    data->G = (byte)(hue * 255f);
                    data->B = 0;
                    break;
                case 1: // R<G
                    data->R = (byte)((2f - hue) * 255f);
                    data->G = 255;
                    data->B = 0;
                    break;
                case 2: // G>B
                    data->R = 0;
                    data->G = 255;
                    data->B = (byte)((hue - 2f) * 255f);
                    break;
                case 3: // G<B
                    data->R = 0;
                    data->G = (byte)((4f - hue) * 255f);
                    data->B = 255;
                    break;
                case 4: // R<B
                    data->R = (byte)((hue - 4f) * 255f);
                    data->G = 0;
                    data->B = 255;
                    break;
                case 5: // R>B
                    data->R = 255;
                    data->G = 0;
                    data->B = (byte)((6f - hue) * 255f);
                    break;
                default:
                    // Hues of 360 or more land here and give red, matching hue 0.
                    data->R = 255;
                    data->G = 0;
                    data->B = 0;
                    break;
            }
        }

        #endregion Fast calculation hue to RGB

        #region Hsv and Hsl to RGB

        /// <summary>
        /// Hue here is on a 0..255 scale, not degrees, and sat is 0..1 while bright is 0..255; the
        /// result channels come out on bright's scale.
        /// </summary>
        protected static unsafe void FastHsvToRgb(ColorRgb32* data, float hue, float sat, float bright)
        {
            // For example, hue 63.75 divides to 1.5, giving sector 1 with fraction 0.5.
            hue /= HueSectorWidth;

            int hi = (int)hue;
            float f = hue - hi;

            // p is the lowest channel, bright scaled down by saturation; at sat 0 every case puts
            // bright in all three channels, giving a grey.
            byte p = (byte)(bright * (1 - sat));

            switch (hi)
            {
                case 0:
                    data->R = (byte)bright;
                    data->G = (byte)(bright * (1 - sat * (1 - f)));
                    data->B = p;
                    break;
                case 1:
                    // Tracing hue 63.75 with sat 1 and bright 255: f is 0.5, so R is 255 * (1 -
                    // 0.5) = 127 after truncation, G is 255 and B is 0.
                    data->R = (byte)(bright * (1 - sat * f));
                    data->G = (byte)bright;
                    data->B = p;
                    break;
                case 2:
                    data->R = p;
                    data->G = (byte)bright;
                    data->B = (byte)(bright * (1 - sat * (1 - f)));
                    break;
                case 3:
                    data->R = p;
                    data->G = (byte)(bright * (1 - sat * f));
                    data->B = (byte)bright;
                    break;
                case 4:
                    data->R = (byte)(bright * (1 - sat * (1 - f)));
                    data->G = p;
                    data->B = (byte)bright;
                    break;
                case 5:
                    data->R = (byte)bright;
                    data->G = p;
                    data->B = (byte)(bright * (1 - sat * f));
                    break;
                // Only reached when hue is 255 or more, which acts as the end of sector 5.
                default:
                    data->R = (byte)bright;
                    data->G = p;
                    data->B = (byte)(bright * (1 - sat));
                    break;
            }
        }

        /// <summary>
        /// Same hue scale as FastHsvToRgb; lit is 0..255 and sat is 0..1.
        /// </summary>
        protected static unsafe void FastHslToRgb(ColorRgb32* data, float hue, float sat, float lit)
        {
            hue /= HueSectorWidth;

            // Unlike FastHsvToRgb, no fraction is split off; each case measures hue from its
            // sector start directly, as in hue - 2.
            int hi = (int)hue;

            float chroma;
            // Distance of lightness from mid-grey; chroma shrinks toward both black and white. Lit
            // 63.75 gives fmid -127.5 and, at sat 1, chroma 127.5.
            float fmid = 2f * lit - 255f;
            if (fmid < 0)
                chroma = (255f + fmid) * sat;
            else
                chroma = (255f - fmid) * sat;
            // lowest is the floor shared by all channels; each case adds the whole chroma to the
            // dominant channel and part of it to the rising or falling one.
            float lowest = lit - chroma * 0.5f;

            switch (hi)
            {
                case 0:
                    data->R = (byte)(chroma + lowest);
                    // With lit 127.5 and sat 1, fmid is 0, chroma is 255 and lowest is 0; hue
                    // 21.25 divides to 0.5, so R is 255, G is 127 and B is 0.
                    data->G = (byte)(chroma * hue + lowest);
                    data->B = (byte)lowest;
                    break;
                case 1:
                    data->R = (byte)(chroma * (2f - hue) + lowest);
                    data->G = (byte)(chroma + lowest);
                    data->B = (byte)lowest;
                    break;
                case 2:
                    data->R = (byte)lowest;
                    data->G = (byte)(chroma + lowest);
                    data->B = (byte)(chroma * (hue - 2) + lowest);
                    break;
                case 3:
                    data->R = (byte)lowest;
                    data->G = (byte)(chroma * (4f - hue) + lowest);
                    data->B = (byte)(chroma + lowest);
                    break;
                case 4:
                    data->R = (byte)(chroma * (hue - 4) + lowest);
                    data->G = (byte)lowest;
                    data->B = (byte)(chroma + lowest);
                    break;
                case 5:
                    data->R = (byte)(chroma + lowest);
                    data->G = (byte)lowest;
                    data->B = (byte)(chroma * (6f - hue) + lowest);
                    break;
                default:
                    // A hue of 255 or more lands here as the red end, the same as sector 0's
                    // start.
                    data->R = (byte)(chroma + lowest);
                    data->G = (byte)lowest;
                    data->B = (byte)lowest;
                    break;
            }
        }

        #endregion Hsv and Hsl to RGB
    }
}
