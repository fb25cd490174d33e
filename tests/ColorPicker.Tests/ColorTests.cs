using ToolSet.ColorPicker.Structs;
using Xunit;

namespace ColorPicker.Tests
{
    /// <summary>
    /// Conversions and parsing of the colour structs, which every box and bitmap rests on.
    /// </summary>
    public class ColorTests
    {
        /// <summary>
        /// Three digits double each digit, and eight digits drop the last two. Any other length
        /// gives black.
        /// </summary>
        [Theory]
        [InlineData("f80", "ff8800")]
        [InlineData("336699", "336699")]
        [InlineData("ABCDEF12", "abcdef")]
        [InlineData("12345", "000000")]
        public void HexText_IsReadAsShortLongOrBlack(string hex, string expected)
        {
            Assert.Equal(expected, new ColorRgb32(hex).ToHex());
        }

        [Fact]
        public void Bgr_KeepsRedInTheLowByte()
        {
            // Red 1, green 2, blue 3 pack as 0x030201: red low, blue high.
            Assert.Equal(0x030201, new ColorRgb32(1, 2, 3).ToBGR());
        }

        [Theory]
        [InlineData(255, 128, 0, 30.1, 1, 1)]
        [InlineData(51, 102, 153, 210, 0.667, 0.6)]
        [InlineData(255, 0, 0, 0, 1, 1)]
        [InlineData(255, 0, 100, 336.5, 1, 1)]
        [InlineData(128, 128, 128, 0, 0, 0.502)]
        [InlineData(0, 0, 0, 0, 0, 0)]
        public void RgbToHsv_FindsHueSaturationAndValue(int r, int g, int b, double hue, double saturation, double value)
        {
            var hsv = new ColorRgb32(r, g, b).ToHsv();
            // Hue is compared to one decimal, saturation and value to three.
            Assert.Equal(hue, hsv.Hue, 1);
            Assert.Equal(saturation, hsv.Saturation, 3);
            Assert.Equal(value, hsv.Value, 3);
        }

        [Theory]
        [InlineData(0, "ff0000")]
        [InlineData(120, "00ff00")]
        [InlineData(200, "00aaff")]
        [InlineData(300, "ff00ff")]
        [InlineData(360, "ff0000")]
        public void HsvToRgb_CoversEverySector(double hue, string hex)
        {
            Assert.Equal(hex, new ColorHsv(hue, 1, 1).ToRgb32().ToHex());
        }

        [Fact]
        public void HslAndHsv_ConvertBothWays()
        {
            var hsl = new ColorHsl(210, 0.5, 0.4);
            Assert.Equal("336699", hsl.ToRgb32().ToHex());
            var back = hsl.ToHsv().ToHsl();
            Assert.Equal(0.5, back.Saturation, 9);
            Assert.Equal(0.4, back.Lightness, 9);
            // White has lightness 1, where the HSL saturation formula would divide by zero. It
            // must give 0.
            Assert.Equal(0, new ColorHsv(0, 0, 1).ToHsl().Saturation);
        }

        [Fact]
        public void Components_AreClamped()
        {
            var hsl = new ColorHsl(400, -1, 2);
            // Out-of-range components are capped, not wrapped: hue 400 becomes 360.
            Assert.Equal(new[] { 360d, 0, 1 }, new[] { hsl.Hue, hsl.Saturation, hsl.Lightness });
        }

        [Fact]
        public void Serialized_RoundTrips_AndBadTextGivesWhite()
        {
            var hsl = new ColorHsl(123.456, 0.25, 0.75);
            Assert.Equal(hsl, new ColorHsl(hsl.Serialize()));
            // A wrong prefix, an unparsable number, null or too few parts each give the fallback
            // colour.
            Assert.Equal(new ColorHsl(0, 1, 1), new ColorHsl("hsv/1/0.5/0.5"));
            Assert.Equal(new ColorHsl(0, 1, 1), new ColorHsl("hsl/x/0.5/0.5"));
            Assert.Equal(new ColorHsl(0, 1, 1), new ColorHsl(null));
            Assert.Equal(new ColorHsv(0, 1, 1), new ColorHsv("hsv/1/2"));
        }
    }
}
