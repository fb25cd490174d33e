/*
 * Holds one 32-bit pixel as B, G, R and a padding byte, in the byte order of a 32bpp GDI+ bitmap,
 * so the renderers can write it through a pointer. It is built from ints, rounded doubles, a Color
 * or hex text. It turns into a Color, lowercase hex, a packed int, HSV or HSL.
 */
using System;
using System.Drawing;

namespace ToolSet.ColorPicker.Structs {
	public struct ColorRgb32 {
		public byte B;
		public byte G;
		public byte R;
		/// <summary>
		/// The padding keeps the struct at 4 bytes, one pixel, so incrementing a pointer moves a
		/// whole pixel.
		/// </summary>
		private byte _unused;
		private static readonly string[] HexNumbers = { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "a", "b", "c", "d", "e", "f" };

		public ColorRgb32( int r, int g, int b )
		{
			// The casts keep only the low 8 bits, so 256 becomes 0 and -1 becomes 255.
			R = ( byte ) r;
			G = ( byte ) g;
			B = ( byte ) b;
			_unused = 0;
		}

		public ColorRgb32( double r, double g, double b )
		{
			R = ( byte ) Math.Round( r );
			G = ( byte ) Math.Round( g );
			B = ( byte ) Math.Round( b );
			_unused = 0;
		}

		public ColorRgb32( Color color )
		{
			R = color.R;
			G = color.G;
			B = color.B;
			_unused = 0;
		}

		/// <summary>
		/// Three digits are each doubled, so "f80" gives ff, 88, 00. With six or more characters
		/// the first six are used. Any other length gives black, including "#f80", which has four.
		/// </summary>
		public ColorRgb32( string hex )
		{
			if ( hex.Length == 3 ) {
				R = ( byte ) ( ( HexToDec( hex[0] ) << 4 ) | ( HexToDec( hex[0] ) ) );
				G = ( byte ) ( ( HexToDec( hex[1] ) << 4 ) | ( HexToDec( hex[1] ) ) );
				B = ( byte ) ( ( HexToDec( hex[2] ) << 4 ) | ( HexToDec( hex[2] ) ) );
			} else if ( hex.Length >= 6 ) {
				if ( hex.Length > 6 )
					hex = hex.Substring( 0, 6 );
				R = ( byte ) ( ( HexToDec( hex[0] ) << 4 ) | ( HexToDec( hex[1] ) ) );
				G = ( byte ) ( ( HexToDec( hex[2] ) << 4 ) | ( HexToDec( hex[3] ) ) );
				B = ( byte ) ( ( HexToDec( hex[4] ) << 4 ) | ( HexToDec( hex[5] ) ) );
			} else {
				R = 0;
				G = 0;
				B = 0;
			}

			_unused = 0;
		}

		/// <summary>
		/// Maps '0'..'9', 'A'..'F' and 'a'..'f' to 0..15 by character range, e.g. 'B' - '7' = 66 -
		/// 55 = 11; any other character, '#' included, counts as 0.
		/// </summary>
		private static int HexToDec( char input )
		{
			if ( input > '/' && input < ':' )
				return input - '0';
			if ( input > '@' && input < 'G' )
				return input - '7';
			if ( input > '`' && input < 'g' )
				return input - 'W';
			return 0;
		}

		public Color ToColor()
		{
			return Color.FromArgb( R, G, B );
		}

		public string ToHex()
		{
			return HexNumbers[R >> 4] + HexNumbers[R & 15] + HexNumbers[G >> 4] + HexNumbers[G & 15] + HexNumbers[B >> 4] + HexNumbers[B & 15];
		}

		public int ToBGR()
		{
			// R goes in the low byte, so R 0x12, G 0x34, B 0x56 give 0x563412.
			return R + ( G << 8 ) + ( B << 16 );
		}

		/// <summary>
		/// Value is max/255, and saturation is (max - min)/max, or 0 for black. For hue, the
		/// channels are shifted so the smallest becomes 0, and the ratio of the rest gives the
		/// angle within the largest channel's sector.
		/// </summary>
		public ColorHsv ToHsv()
		{
			const int FullCircle = 360;
			double R = this.R, G = this.G, B = this.B;
			double max = Max3( R, G, B );
			double min = Min3( R, G, B );

			double h;
			double s;
			double v = max / 255;

			if ( max > 0 )
				s = ( max - min ) / max;
			else
				s = 0;

			// Each channel becomes c/min - 1 = (c - min)/min, which zeroes the smallest one; e.g.
			// (200, 150, 100) becomes (1, 0.5, 0).
			if ( min > 0 ) {
				R /= min;
				R -= 1;
				G /= min;
				G -= 1;
				B /= min;
				B -= 1;
			}

			min = Min3( R, G, B );

			// Grays, black and white included, have no hue and get 0.
			if ( R == G && G == B )
				return new ColorHsv( 0, s, v );
			if ( min > 0 ) {
				R /= min;
				G /= min;
				B /= min;
			}

			max = Max3( R, G, B );

			// With red largest and blue smallest, hue = 60·G/R, so (1, 0.5, 0) gives 30°; with
			// green smallest, the angle counts back from 360.
			if ( max == R ) {
				if ( G > 0 )
					h = 60 * ( G / R );
				else
					h = FullCircle + -60 * ( B / R );
			} else if ( max == G ) {
				if ( R > 0 )
					h = 120 - ( R / G ) * 60;
				else
					h = 120 + ( B / G ) * 60;
			} else {
				if ( G > 0 )
					h = 240 - ( G / B ) * 60;
				else
					h = 240 + ( R / B ) * 60;
			}

			// Wraps 360 to 0, so pure red (255, 0, 0), which reaches 360 above, comes out as hue
			// 0.
			h = ( h + FullCircle ) % FullCircle;

			return new ColorHsv( h, s, v );
		}

		public ColorHsl ToHsl()
		{
			return ToHsv().ToHsl();
		}

		private static double Max3( double a, double b, double c ) =>
			a > b ? a > c ? a : c : b > c ? b : c;
		private static double Min3( double a, double b, double c ) =>
			a < b ? a < c ? a : c : b < c ? b : c;
	}
}
