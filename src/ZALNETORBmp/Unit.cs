using System;
using System.Runtime.CompilerServices;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;

namespace ZALNETOR.Vcl.ZALNETORBmp
{
	/// <summary>
	/// Bitmap effects. Each takes an area of a source bitmap (its corners included, clipped to
	/// the bitmap) and writes the result into a target bitmap at a point; source and target may
	/// be the same bitmap.
	/// </summary>
	public class Unit
	{
		/// <summary>The pixels of the area, row by row, and its size.</summary>
		private static TColor[,] ReadArea(TBitmap source, TRect sourceRect, out int w, out int h)
		{
			int x0 = Math.Max(0, sourceRect.Left), y0 = Math.Max(0, sourceRect.Top);
			int x1 = Math.Min(source.Width - 1, sourceRect.Right), y1 = Math.Min(source.Height - 1, sourceRect.Bottom);
			w = Math.Max(0, x1 - x0 + 1);
			h = Math.Max(0, y1 - y0 + 1);
			TColor[,] px = new TColor[w, h];
			for (int y = 0; y < h; y++)
				for (int x = 0; x < w; x++)
					px[x, y] = source.Canvas.get_Pixels(x0 + x, y0 + y);
			return px;
		}

		private static void WriteArea(TBitmap target, TPoint targetPt, TColor[,] px, int w, int h)
		{
			for (int y = 0; y < h; y++)
				for (int x = 0; x < w; x++)
				{
					int tx = targetPt.X + x, ty = targetPt.Y + y;
					if (tx >= 0 && ty >= 0 && tx < target.Width && ty < target.Height)
						target.Canvas.set_Pixels(tx, ty, px[x, y]);
				}
		}

		private static int Rgb(TColor c)
		{
			return Borland.Vcl.Graphics.Unit.ColorToRGB(c);
		}

		private static TColor FromRgb(int r, int g, int b)
		{
			r = Math.Max(0, Math.Min(255, r));
			g = Math.Max(0, Math.Min(255, g));
			b = Math.Max(0, Math.Min(255, b));
			return (TColor)(r | (g << 8) | (b << 16));
		}

		/// <summary>The area upside down.</summary>
		public static void LMDBMPFlipVertical(TBitmap source, TRect sourceRect, TBitmap target, TPoint targetPt)
		{
			int w, h;
			TColor[,] px = ReadArea(source, sourceRect, out w, out h);
			TColor[,] res = new TColor[w, h];
			for (int y = 0; y < h; y++)
				for (int x = 0; x < w; x++)
					res[x, y] = px[x, h - 1 - y];
			WriteArea(target, targetPt, res, w, h);
		}

		/// <summary>The area mirrored left to right.</summary>
		public static void LMDBMPFlipHorizonzal(TBitmap source, TRect sourceRect, TBitmap target, TPoint targetPt)
		{
			int w, h;
			TColor[,] px = ReadArea(source, sourceRect, out w, out h);
			TColor[,] res = new TColor[w, h];
			for (int y = 0; y < h; y++)
				for (int x = 0; x < w; x++)
					res[x, y] = px[w - 1 - x, y];
			WriteArea(target, targetPt, res, w, h);
		}

		/// <summary>The area in grey: each pixel gets its luminance (30% red, 59% green, 11% blue).</summary>
		public static void LMDBMPGrayScale(TBitmap source, TRect sourceRect, TBitmap target, TPoint targetPt)
		{
			int w, h;
			TColor[,] px = ReadArea(source, sourceRect, out w, out h);
			for (int y = 0; y < h; y++)
				for (int x = 0; x < w; x++)
				{
					int c = Rgb(px[x, y]);
					int l = ((c & 0xff) * 30 + ((c >> 8) & 0xff) * 59 + ((c >> 16) & 0xff) * 11) / 100;
					px[x, y] = FromRgb(l, l, l);
				}
			WriteArea(target, targetPt, px, w, h);
		}

		/// <summary>The area in inverted colours.</summary>
		public static void LMDBMPInvert(TBitmap source, TRect sourceRect, TBitmap target, TPoint targetPt)
		{
			int w, h;
			TColor[,] px = ReadArea(source, sourceRect, out w, out h);
			for (int y = 0; y < h; y++)
				for (int x = 0; x < w; x++)
				{
					int c = Rgb(px[x, y]);
					px[x, y] = FromRgb(255 - (c & 0xff), 255 - ((c >> 8) & 0xff), 255 - ((c >> 16) & 0xff));
				}
			WriteArea(target, targetPt, px, w, h);
		}

		/// <summary>
		/// The area lighter or darker: Value (-255 to 255) is added to each colour channel.
		/// </summary>
		public static void LMDBMPBrightness(TBitmap source, TRect sourceRect, TBitmap target, TPoint targetPt, TLMDBrightness Value)
		{
			int d = (int)Value;
			int w, h;
			TColor[,] px = ReadArea(source, sourceRect, out w, out h);
			for (int y = 0; y < h; y++)
				for (int x = 0; x < w; x++)
				{
					int c = Rgb(px[x, y]);
					px[x, y] = FromRgb((c & 0xff) + d, ((c >> 8) & 0xff) + d, ((c >> 16) & 0xff) + d);
				}
			WriteArea(target, targetPt, px, w, h);
		}

		/// <summary>
		/// Blends the area of source with overlay (read from overlayPt on) and writes the result
		/// into target at targetPt: Strength (0 to 1) is the overlay's share. Pixels the overlay
		/// does not cover are copied unchanged.
		/// </summary>
		public static void LMDBMPAlphaBlend(TBitmap source, TBitmap overlay, TRect sourceRect, TPoint overlayPt, TBitmap target, float Strength, TPoint targetPt)
		{
			float s = Math.Max(0f, Math.Min(1f, Strength));
			int w, h;
			TColor[,] px = ReadArea(source, sourceRect, out w, out h);
			for (int y = 0; y < h; y++)
				for (int x = 0; x < w; x++)
				{
					int ox = overlayPt.X + x, oy = overlayPt.Y + y;
					if (ox < 0 || oy < 0 || ox >= overlay.Width || oy >= overlay.Height)
						continue;
					int a = Rgb(px[x, y]), b = Rgb(overlay.Canvas.get_Pixels(ox, oy));
					px[x, y] = FromRgb(
						(int)Math.Round((a & 0xff) * (1 - s) + (b & 0xff) * s),
						(int)Math.Round(((a >> 8) & 0xff) * (1 - s) + ((b >> 8) & 0xff) * s),
						(int)Math.Round(((a >> 16) & 0xff) * (1 - s) + ((b >> 16) & 0xff) * s));
				}
			WriteArea(target, targetPt, px, w, h);
		}

		static Unit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
			InitializeBmp();
		}

		public static void InitializeBmp()
		{
		}
	}
}
