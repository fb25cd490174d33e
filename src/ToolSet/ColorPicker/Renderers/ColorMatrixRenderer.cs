/*
 * Draws and reads a 256×256 picker square. One channel, chosen by VerticalChannel, stays fixed at
 * the current color's value while the other two run along x and y. GetBitmap fills the buffer
 * through FastBitmapRgb32 and can ring the current color. GetColor turns a pixel back into a
 * color, and GetColorLocation turns a color into its pixel, so all three must use the same axes
 * for each channel. In every channel the top row holds the highest y-axis value.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using ToolSet.ColorPicker.Enums;
using ToolSet.ColorPicker.Structs;

namespace ToolSet.ColorPicker.Renderers {
	public class ColorMatrixRenderer : Renderer {
		public ColorMatrixRenderer()
		{
			// 32bpp with an unused fourth byte matches the four-byte ColorRgb32 that GetBitmap
			// writes through a pointer.
			_buffer = new Bitmap( 256, 256, PixelFormat.Format32bppRgb );
		}

		/// <summary>
		/// Returns color with its two non-fixed channels taken from pixel (x, y); the HSV and RGB
		/// cases reach them through a conversion and back. E.g. HslHue with x = 128, y = 0 gives
		/// saturation 128/255 ≈ 0.502 and lightness 1.
		/// </summary>
		public ColorHsl GetColor( VerticalChannel channel, ColorHsl color, int x, int y )
		{
			// Coordinates outside 0..255 are pinned to the nearest edge, so x = -7 acts as 0 and y
			// = 300 as 255.
			if ( x < 0 )
				x = 0;
			else if ( x > 255 )
				x = 255;
			if ( y < 0 )
				y = 0;
			else if ( y > 255 )
				y = 255;

			// Flips y so the top row (y = 0) maps to 255, the channel maximum, matching the rows
			// GetBitmap draws.
			y = 255 - y;

			switch ( channel ) {
				case VerticalChannel.HsvHue: {
					var hsv = color.ToHsv();
					hsv.Saturation = x / 255d;
					hsv.Value = y / 255d;
					color = hsv.ToHsl();
					break;
				}
				case VerticalChannel.HsvSaturation: {
					var hsv = color.ToHsv();
					hsv.Hue = x / 255d * 360;
					hsv.Value = y / 255d;
					color = hsv.ToHsl();
					break;
				}
				case VerticalChannel.HsvValue: {
					var hsv = color.ToHsv();
					hsv.Hue = x / 255d * 360;
					hsv.Saturation = y / 255d;
					color = hsv.ToHsl();
					break;
				}

				// ColorHsl is a struct, so these setters change only this method's copy, and they
				// clamp into range.
				case VerticalChannel.HslHue:
					color.Saturation = x / 255d;
					color.Lightness = y / 255d;
					break;
				case VerticalChannel.HslSaturation:
					color.Hue = x / 255d * 360;
					color.Lightness = y / 255d;
					break;
				case VerticalChannel.HslLightness:
					color.Hue = x / 255d * 360;
					color.Saturation = y / 255d;
					break;

				// After clamping, x and y are already 0..255, so the byte casts keep their values.
				case VerticalChannel.Red: {
					var rgb = color.ToRgb32();
					rgb.G = ( byte ) y;
					rgb.B = ( byte ) x;
					color = rgb.ToHsl();
					break;
				}
				case VerticalChannel.Green: {
					var rgb = color.ToRgb32();
					rgb.R = ( byte ) y;
					rgb.B = ( byte ) x;
					color = rgb.ToHsl();
					break;
				}
				case VerticalChannel.Blue: {
					var rgb = color.ToRgb32();
					rgb.G = ( byte ) y;
					rgb.R = ( byte ) x;
					color = rgb.ToHsl();
					break;
				}
			}

			return color;
		}

		/// <summary>
		/// Repaints the whole buffer for the fixed channel at color's value and returns the buffer
		/// object itself, so each call overwrites the picture from the previous one.
		/// </summary>
		public unsafe Bitmap GetBitmap( VerticalChannel channel, ColorHsl color, bool highlightSelection )
		{
			// rgb supplies the fixed RGB channel and picks the marker contrast.
			var rgb = color.ToRgb32();
			var hsv = color.ToHsv();

			// The lock ends with this using, before Graphics draws the marker on the same bitmap
			// below.
			using ( var fastBmp = new FastBitmapRgb32( _buffer ) ) {
				// The index packs column in its low 8 bits and row in the high 8: index 513 is
				// column 1, row 2, so y is 253. This relies on rows being exactly 1024 bytes, with
				// no gap between them.
				const int pixelCount = 256 * 256;
				var data = fastBmp.DataPointer;
				switch ( channel ) {
					case VerticalChannel.HsvHue: {
						// Hue goes in on the 0..255 scale, like x in the hue-on-x cases.
						float hue = ( float ) hsv.Hue / 360 * 255;
						for ( int i = 0 ; i < pixelCount ; i++ ) {
							int x = i & 0xff;
							int y = 255 - ( i >> 8 );
							// The calls pass hue and the third channel on a 0..255 scale and
							// saturation as 0..1, so x is divided by 255 only where it stands for
							// saturation.
							FastHsvToRgb( data, hue, x / 255f, y );
							data++;
						}

						break;
					}
					case VerticalChannel.HsvSaturation: {
						// Saturation is fixed; x is the hue and y the value, both passed on
						// 0..255.
						float sat = ( float ) hsv.Saturation;
						for ( int i = 0 ; i < pixelCount ; i++ ) {
							int x = i & 0xff;
							int y = 255 - ( i >> 8 );
							FastHsvToRgb( data, x, sat, y );
							data++;
						}

						break;
					}
					case VerticalChannel.HsvValue: {
						// Value is scaled to 0..255 for the third argument, and y / 255f becomes
						// the saturation.
						float val = ( float ) hsv.Value * 255;
						for ( int i = 0 ; i < pixelCount ; i++ ) {
							int x = i & 0xff;
							int y = 255 - ( i >> 8 );
							FastHsvToRgb( data, x, y / 255f, val );
							data++;
						}

						break;
					}

					case VerticalChannel.HslHue: {
						float hue = ( float ) color.Hue / 360 * 255;
						for ( int i = 0 ; i < pixelCount ; i++ ) {
							int x = i & 0xff;
							int y = 255 - ( i >> 8 );
							FastHslToRgb( data, hue, x / 255f, y );
							data++;
						}

						break;
					}
					case VerticalChannel.HslSaturation: {
						float sat = ( float ) color.Saturation;
						for ( int i = 0 ; i < pixelCount ; i++ ) {
							int x = i & 0xff;
							int y = 255 - ( i >> 8 );
							FastHslToRgb( data, x, sat, y );
							data++;
						}

						break;
					}
					case VerticalChannel.HslLightness: {
						float lig = ( float ) color.Lightness * 255;
						for ( int i = 0 ; i < pixelCount ; i++ ) {
							int x = i & 0xff;
							int y = 255 - ( i >> 8 );
							FastHslToRgb( data, x, y / 255f, lig );
							data++;
						}

						break;
					}

					case VerticalChannel.Red:
						for ( int i = 0 ; i < pixelCount ; i++ ) {
							// Red stays fixed, the column is blue and the flipped row is green,
							// the same axes GetColor and GetColorLocation use.
							data->R = rgb.R;
							data->G = ( byte ) ( 255 - ( i >> 8 ) );
							data->B = ( byte ) ( i & 0xff );
							data++;
						}

						break;
					case VerticalChannel.Green:
						for ( int i = 0 ; i < pixelCount ; i++ ) {
							data->R = ( byte ) ( 255 - ( i >> 8 ) );
							data->G = rgb.G;
							data->B = ( byte ) ( i & 0xff );
							data++;
						}

						break;
					case VerticalChannel.Blue:
						for ( int i = 0 ; i < pixelCount ; i++ ) {
							data->R = ( byte ) ( i & 0xff );
							data->G = ( byte ) ( 255 - ( i >> 8 ) );
							data->B = rgb.B;
							data++;
						}

						break;
				}
			}

			// The ring contrasts with the selected color: a channel sum above 381 (an average
			// above 127) draws black, otherwise white, so white (sum 765) gets a black ring.
			if ( highlightSelection ) {
				using ( var brush = new SolidBrush( rgb.R + rgb.B + rgb.G > 381 ? Color.Black : Color.White) )
				using ( var pen = new Pen( brush ) )
				using ( var g = Graphics.FromImage( _buffer ) ) {
					var location = GetColorLocation( channel, color );
					g.SmoothingMode = SmoothingMode.AntiAlias;
					// A 10×10 box at location minus 5 is a circle of radius 5 centred on the
					// color's pixel; near an edge, part of it falls outside the bitmap.
					g.DrawEllipse( pen, location.X - 5, location.Y - 5, 10, 10 );
				}
			}

			return _buffer;
		}

		/// <summary>
		/// Inverse of GetColor: scales each axis channel to 0..255, rounds it and flips y. E.g.
		/// HslHue with saturation 0.5 and lightness 1 gives (128, 0), since Math.Round(127.5)
		/// rounds to the even 128.
		/// </summary>
		private static Point GetColorLocation( VerticalChannel channel, ColorHsl color )
		{
			switch ( channel ) {
				case VerticalChannel.HsvHue: {
					var hsv = color.ToHsv();
					return new Point(
						( int ) Math.Round( hsv.Saturation * 255 ),
						255 - ( int ) Math.Round( hsv.Value * 255 )
					);
				}
				case VerticalChannel.HsvSaturation: {
					var hsv = color.ToHsv();
					return new Point(
						( int ) Math.Round( hsv.Hue / 360 * 255 ),
						255 - ( int ) Math.Round( hsv.Value * 255 )
					);
				}
				case VerticalChannel.HsvValue: {
					var hsv = color.ToHsv();
					return new Point(
						( int ) Math.Round( hsv.Hue / 360 * 255 ),
						255 - ( int ) Math.Round( hsv.Saturation * 255 )
					);
				}
				case VerticalChannel.HslHue: {
					return new Point(
						( int ) Math.Round( color.Saturation * 255 ),
						255 - ( int ) Math.Round( color.Lightness * 255 )
					);
				}
				case VerticalChannel.HslSaturation: {
					return new Point(
						( int ) Math.Round( color.Hue / 360 * 255 ),
						255 - ( int ) Math.Round( color.Lightness * 255 )
					);
				}
				case VerticalChannel.HslLightness: {
					return new Point(
						( int ) Math.Round( color.Hue / 360 * 255 ),
						255 - ( int ) Math.Round( color.Saturation * 255 )
					);
				}
				case VerticalChannel.Red: {
					var rgb = color.ToRgb32();
					return new Point(
						rgb.B,
						255 - rgb.G
					);
				}
				case VerticalChannel.Green: {
					var rgb = color.ToRgb32();
					return new Point(
						rgb.B,
						255 - rgb.R
					);
				}
				// Covers Blue and any other enum value: red on x, green on y.
				default: {
					var rgb = color.ToRgb32();
					return new Point(
						rgb.R,
						255 - rgb.G
					);
				}
			}
		}
	}
}
