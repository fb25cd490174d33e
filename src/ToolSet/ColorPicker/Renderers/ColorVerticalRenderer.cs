/*
 * Draws and reads a 1×256 slider strip for one channel chosen by VerticalChannel. GetBitmap paints
 * that channel from its maximum on the top row to its minimum at the bottom, holding the other
 * channels at the current color. GetColor maps a row back to a color with only that channel
 * changed. Both flip y the same way, so row 0 stands for the maximum in each channel. Each
 * GetBitmap call repaints the same buffer through FastBitmapRgb32.
 */
using System.Drawing;
using System.Drawing.Imaging;
using ToolSet.ColorPicker.Enums;
using ToolSet.ColorPicker.Structs;

namespace ToolSet.ColorPicker.Renderers {
	public class ColorVerticalRenderer : Renderer {
		/// <summary>
		/// conv255to360 turns 255 into 360; conv360to256 turns 180 degrees into 128.
		/// </summary>
		private const float conv255to360 = 360f / 255;
		private const float conv360to256 = 256f / 360;

		public ColorVerticalRenderer()
		{
			// One pixel wide, so each 4-byte pixel is a whole row and the pointer walks straight
			// down the strip.
			_buffer = new Bitmap( 1, 256, PixelFormat.Format32bppRgb );
		}

		/// <summary>
		/// Example: y = 0 on HslSaturation gives saturation 1 and y = 255 gives 0; rows out of
		/// range are pinned first, so y = 300 acts as 255.
		/// </summary>
		public ColorHsl GetColor( VerticalChannel channel, ColorHsl color, int y )
		{
			if ( y < 0 )
				y = 0;
			else if ( y > 255 )
				y = 255;

			// Only the chosen channel changes: HSV and RGB cases convert there and back, and HSL
			// cases edit this method's struct copy directly.
			switch ( channel ) {
				case VerticalChannel.HsvHue: {
					var hsv = color.ToHsv();
					hsv.Hue = ( 255 - y ) / 255.0 * 360;
					color = hsv.ToHsl();
					break;
				}
				case VerticalChannel.HsvSaturation: {
					var hsv = color.ToHsv();
					hsv.Saturation = ( 255 - y ) / 255.0;
					color = hsv.ToHsl();
					break;
				}
				case VerticalChannel.HsvValue: {
					var hsv = color.ToHsv();
					hsv.Value = ( 255 - y ) / 255.0;
					color = hsv.ToHsl();
					break;
				}

				case VerticalChannel.HslHue:
					color.Hue = ( 255 - y ) / 255.0 * 360;
					break;
				case VerticalChannel.HslSaturation:
					color.Saturation = ( 255 - y ) / 255.0;
					break;
				case VerticalChannel.HslLightness:
					color.Lightness = ( 255 - y ) / 255.0;
					break;

				case VerticalChannel.Red: {
					var rgb = color.ToRgb32();
					rgb.R = ( byte ) ( 255 - y );
					color = rgb.ToHsl();
					break;
				}
				case VerticalChannel.Green: {
					var rgb = color.ToRgb32();
					rgb.G = ( byte ) ( 255 - y );
					color = rgb.ToHsl();
					break;
				}
				case VerticalChannel.Blue: {
					var rgb = color.ToRgb32();
					rgb.B = ( byte ) ( 255 - y );
					color = rgb.ToHsl();
					break;
				}
			}

			return color;
		}

		public unsafe Bitmap GetBitmap( VerticalChannel channel, ColorHsl color )
		{
			using ( var fastBmp = new FastBitmapRgb32( _buffer ) ) {
				var data = fastBmp.DataPointer;
				switch ( channel ) {
					case VerticalChannel.HsvHue:
					case VerticalChannel.HslHue:
						// render hues
						for ( int y = 255 ; y >= 0 ; y-- ) {
							FastHueToRgb( data, y * conv255to360 );
							data++;
						}

						break;

					case VerticalChannel.HsvSaturation: {
						var hsv = color.ToHsv();
						// Hue goes in scaled by conv360to256 and value on 0..255, while y / 255f
						// sweeps saturation from 1 at the top down to 0.
						float hue = ( float ) hsv.Hue * conv360to256;
						float value = ( float ) hsv.Value * 255;
						for ( int y = 255 ; y >= 0 ; y-- ) {
							FastHsvToRgb( data, hue, y / 255f, value );
							data++;
						}

						break;
					}
					case VerticalChannel.HsvValue: {
						var hsv = color.ToHsv();
						float hue = ( float ) hsv.Hue * conv360to256;
						float sat = ( float ) hsv.Saturation;
						for ( int y = 255 ; y >= 0 ; y-- ) {
							// y itself is the value on the 0..255 scale, 255 at the top.
							FastHsvToRgb( data, hue, sat, y );
							data++;
						}

						break;
					}

					case VerticalChannel.HslSaturation: {
						float hue = ( float ) color.Hue * conv360to256;
						float lig = ( float ) color.Lightness * 255;
						for ( int y = 255 ; y >= 0 ; y-- ) {
							FastHslToRgb( data, hue, y / 255f, lig );
							data++;
						}

						break;
					}
					case VerticalChannel.HslLightness: {
						float hue = ( float ) color.Hue * conv360to256;
						float sat = ( float ) color.Saturation;
						for ( int y = 255 ; y >= 0 ; y-- ) {
							FastHslToRgb( data, hue, sat, y );
							data++;
						}

						break;
					}

					case VerticalChannel.Red: {
						var colorRgb = color.ToRgb32();
						// RGB strips write bytes directly: the chosen channel falls from 255 to 0
						// down the strip and the other two keep color's values.
						for ( int r = 255 ; r >= 0 ; r-- ) {
							data->R = ( byte ) r;
							data->G = colorRgb.G;
							data->B = colorRgb.B;
							data++;
						}

						break;
					}
					case VerticalChannel.Green: {
						var colorRgb = color.ToRgb32();
						for ( int g = 255 ; g >= 0 ; g-- ) {
							data->R = colorRgb.R;
							data->G = ( byte ) g;
							data->B = colorRgb.B;
							data++;
						}

						break;
					}
					case VerticalChannel.Blue: {
						var colorRgb = color.ToRgb32();
						for ( int b = 255 ; b >= 0 ; b-- ) {
							data->R = colorRgb.R;
							data->G = colorRgb.G;
							data->B = ( byte ) b;
							data++;
						}

						break;
					}
				}
			}

			// Returns the buffer object itself, which the next call repaints.
			return _buffer;
		}
	}
}
