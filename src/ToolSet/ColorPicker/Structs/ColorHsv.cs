/*
 * Holds a color as hue 0..360 and saturation and value 0..1, each clamped on set. It converts to
 * RGB bytes, to HSL and to System.Drawing.Color. Its hsv/hue/saturation/value text form, and its
 * fallback to hue 0, saturation 1, value 1 on any parse failure, work as in ColorHsl.
 */
using System;
using System.Drawing;
using System.Globalization;

namespace ToolSet.ColorPicker.Structs {
	public struct ColorHsv {
		private double _hue;
		private double _saturation;
		private double _value;

		private const char SerialSeparator = '/';

		public double Hue
		{
			get =>
				_hue;
			set =>
				_hue = MinMax( 0, 360, value );
		}

		public double Saturation
		{
			get =>
				_saturation;
			set =>
				_saturation = MinMax( 0, 1, value );
		}

		public double Value
		{
			get =>
				_value;
			set =>
				_value = MinMax( 0, 1, value );
		}

		public ColorHsv( double hue, double saturation, double value )
		{
			this = default;
			Hue = hue;
			Saturation = saturation;
			Value = value;
		}

		public ColorHsv( string serialized )
		{
			this = default;
			try {
				string[] parts = serialized.Split( SerialSeparator );
				if ( parts.Length != 4 || !string.Equals( parts[0], "hsv", StringComparison.OrdinalIgnoreCase ) )
					throw new Exception( "Invalid serial format." );

				Hue = double.Parse( parts[1], CultureInfo.InvariantCulture );
				Saturation = double.Parse( parts[2], CultureInfo.InvariantCulture );
				Value = double.Parse( parts[3], CultureInfo.InvariantCulture );
			} catch ( Exception ) {
				Hue = 0;
				Saturation = 1;
				Value = 1;
			}
		}

		private static double MinMax( double min, double max, double value )
		{
			if ( value < min )
				return min;
			return value > max ? max : value;
		}

		/// <summary>
		/// Chroma = V·S, h = hue/60 picks one of six 60° sectors, x is the middle channel and m
		/// raises all three. E.g. hue 90 with S = V = 1 gives chroma 1, h 1.5, x 0.5, m 0, so RGB
		/// is (128, 255, 0), as 127.5 rounds to the even 128.
		/// </summary>
		public ColorRgb32 ToRgb32()
		{
			double chroma = _value * _saturation;
			double h = _hue / 60;
			double x = chroma * ( 1 - Math.Abs( h % 2 - 1 ) );
			double m = _value - chroma;

			if ( h < 1 )
				return new ColorRgb32(
					( chroma + m ) * 255,
					( x + m ) * 255,
					( m ) * 255
				);
			if ( h < 2 )
				return new ColorRgb32(
					( x + m ) * 255,
					( chroma + m ) * 255,
					( m ) * 255
				);
			if ( h < 3 )
				return new ColorRgb32(
					( m ) * 255,
					( chroma + m ) * 255,
					( x + m ) * 255
				);
			if ( h < 4 )
				return new ColorRgb32(
					( m ) * 255,
					( x + m ) * 255,
					( chroma + m ) * 255
				);
			if ( h < 5 )
				return new ColorRgb32(
					( x + m ) * 255,
					( m ) * 255,
					( chroma + m ) * 255
				);
			// Hue 360 gives h = 6, which lands here with x = 0, so it draws the same red as hue 0.
			if ( h <= 6 )
				return new ColorRgb32(
					( chroma + m ) * 255,
					( m ) * 255,
					( x + m ) * 255
				);

			// Only a NaN hue gets this far, since MinMax keeps NaN, which fails both its
			// comparisons; it yields all-zero bytes.
			return default;
		}

		public ColorHsl ToHsl()
		{
			// L = V(1 - S/2), and HSL saturation is (V - L)/min(L, 1 - L), which for L < 0.5
			// reduces to S/(2 - S). L = 1 is white, where 1 - L is zero, so saturation is set to
			// 0. E.g. V = 1 and S = 0.5 give L = 0.75 and saturation 1.
			double l = _value - _value * _saturation / 2;
			return new ColorHsl(
				_hue,
				l < .5 ? _saturation / ( 2 - _saturation ) : l == 1 ? 0 : ( _value - l ) / ( 1 - l ),
				l
			);
		}

		public Color ToColor()
		{
			var rgb = ToRgb32();
			return Color.FromArgb( rgb.R, rgb.G, rgb.B );
		}

		public string Serialize() =>
			"hsv" +
			SerialSeparator +
			_hue.ToString( CultureInfo.InvariantCulture ) +
			SerialSeparator +
			_saturation.ToString( CultureInfo.InvariantCulture ) +
			SerialSeparator +
			_value.ToString( CultureInfo.InvariantCulture );
	}
}
