/*
 * Locks a bitmap's pixels for writing as 32bpp RGB and exposes them as a ColorRgb32 pointer, which
 * stays valid only until Dispose unlocks them. The renderers wrap it in using, so the lock ends
 * before the bitmap is used elsewhere.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using ToolSet.ColorPicker.Structs;

namespace ToolSet.ColorPicker.Renderers {
	public class FastBitmapRgb32 : IDisposable {
		private readonly Bitmap _bitmap;

		private BitmapData _bitmapData;

		public readonly unsafe ColorRgb32* DataPointer;

		public readonly Size Size;

		public unsafe FastBitmapRgb32( Bitmap bitmap )
		{
			_bitmap = bitmap;
			var rect = new Rectangle( Point.Empty, _bitmap.Size );
			Size = rect.Size;
			_bitmapData = _bitmap.LockBits( rect, ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb );
			DataPointer = ( ColorRgb32* ) _bitmapData.Scan0;
		}

		~FastBitmapRgb32()
		{
			Dispose();
		}

		public void Dispose()
		{
			// Dispose can run twice, from using and from the finalizer; the null check turns the
			// second call into a no-op.
			if ( _bitmapData == null )
				return;

			_bitmap.UnlockBits( _bitmapData );
			_bitmapData = null;
		}
	}
}
