/*
 * Holds a color as hue in degrees 0..360 and saturation and lightness 0..1, each clamped on set.
 * It converts to HSV, to RGB through HSV and to System.Drawing.Color. It also writes and reads the
 * text form hsl/hue/saturation/lightness, with numbers in invariant culture.
 */
using System;
using System.Drawing;
using System.Globalization;

namespace ToolSet.ColorPicker.Structs {
	public struct ColorHsl {
		private double _hue;
		private double _saturation;
		private double _lightness;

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

		public double Lightness
		{
			get =>
				_lightness;
			set =>
				_lightness = MinMax( 0, 1, value );
		}

		public ColorHsl( double hue, double saturation, double lightness )
		{
			// The property setters use this, so every field must be assigned before they run;
			// default does that.
			this = default;
			Hue = hue;
			Saturation = saturation;
			Lightness = lightness;
		}

		public ColorHsl( string serialized )
		{
			this = default;
			try {
				string[] parts = serialized.Split( SerialSeparator );
				if ( parts.Length != 4 || !string.Equals( parts[0], "hsl", StringComparison.OrdinalIgnoreCase ) )
					throw new Exception( "Invalid serial format." );

				Hue = double.Parse( parts[1], CultureInfo.InvariantCulture );
				Saturation = double.Parse( parts[2], CultureInfo.InvariantCulture );
				Lightness = double.Parse( parts[3], CultureInfo.InvariantCulture );
			} catch ( Exception ) {
				Hue = 0;
				Saturation = 1;
				Lightness = 1;
			}
		}

		private static double MinMax( double min, double max, double value )
		{
			if ( value < min )
				return min;
			return value > max ? max : value;
		}

		public ColorRgb32 ToRgb32()
		{
			return ToHsv().ToRgb32();
		}

		public ColorHsv ToHsv()
		{
			// Below lightness 0.5, value = L(1 + S) and saturation = 2 - 2/(1 + S) = 2S/(1 + S);
			// e.g. L = 0.25, S = 1 gives value 0.5 and saturation 1.
			if ( _lightness < 0.5 )
				return new ColorHsv( _hue, 2.0 - 2.0 / ( 1.0 + _saturation ), _lightness + _saturation * _lightness );

			// value is at least 0.5 here, so the next division never divides by zero.
			double value = _lightness + _saturation * ( 1.0 - _lightness );
			// Example: L = 0.75 and S = 0.5 give value 0.875 and saturation 2 - 1.5/0.875 ≈ 0.286.
			return new ColorHsv( _hue, 2.0 - 2.0 * _lightness / value, value );
		}

		public Color ToColor()
		{
			var rgb = ToRgb32();
			return Color.FromArgb( rgb.R, rgb.G, rgb.B );
		}

		public string Serialize() =>
			"hsl" +
			SerialSeparator +
			_hue.ToString( CultureInfo.InvariantCulture ) +
			SerialSeparator +
			_saturation.ToString( CultureInfo.InvariantCulture ) +
			SerialSeparator +
			_lightness.ToString( CultureInfo.InvariantCulture );
	}
}
