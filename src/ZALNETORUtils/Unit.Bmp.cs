using System;
using Borland.Delphi.System;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;

namespace ZALNETOR.Vcl.ZALNETORUtils
{
  /// <summary>
  /// The bitmap drawing helpers. Their flags: 8 centred at its own size, 16 stretched to the
  /// rectangle (with 512 and 1024 as well: keeping its aspect ratio, 512 alone: scaled to the
  /// rectangle's width, 1024 alone: to its height), 32 tiled, 64 or 128 transparent (pixels of
  /// the transparent colour are left out); with none of 8, 16 and 32 the bitmap is drawn at its own
  /// size at the top left. Other bits (1, 0x1000) do not change the drawing. The bitmap never
  /// reaches outside the rectangle.
  /// </summary>
  public partial class Unit
  {
    private const int BMP_CENTER = 8;
    private const int BMP_STRETCH = 16;
    private const int BMP_TILE = 32;
    private const int BMP_TRANSPARENT = 64;
    private const int BMP_TRANSCOLOR = 128;
    private const int BMP_KEEP_WIDTH = 512;
    private const int BMP_KEEP_HEIGHT = 1024;

    /// <summary>
    /// Adds to aList each number of equal parts that a strip aWidth pixels wide divides into, from
    /// 1 up (for 48: 1, 2, 3, 4, 6, 8, 12, 16, 24, 48).
    /// </summary>
    public static void ZALNETORGetDivider(Borland.Vcl.Classes.TStrings aList, int aWidth)
    {
      for (int i = 1; i <= aWidth; i++)
        if (aWidth % i == 0)
          aList.Add(i.ToString());
    }

    /// <summary>
    /// Draws aBitmap into aRect of Canvas as Flags say; returns where the bitmap went (aRect when
    /// tiled, clipped to aRect otherwise). An empty bitmap or rectangle draws nothing.
    /// </summary>
    public static TRect ZALNETORBmpDraw(TCanvas Canvas, TRect aRect, TBitmap aBitmap, ushort Flags, TColor TransColor)
    {
      return BmpDrawAt(Canvas, aRect, aBitmap, Flags, 0, 0, TransColor);
    }

    /// <summary>
    /// As ZALNETORBmpDraw, but tiles start at the origin pos (x in the low word, y in the high
    /// word) shifted back into aRect, so that pieces drawn for neighbouring rectangles join up.
    /// </summary>
    public static void ZALNETORBmpClipDraw(TCanvas Canvas, TRect aRect, TBitmap aBitmap, ushort Flags, int pos, TColor TransColor)
    {
      BmpDrawAt(Canvas, aRect, aBitmap, Flags, pos & 0xFFFF, (pos >> 16) & 0xFFFF, TransColor);
    }

    private static TRect BmpDrawAt(TCanvas Canvas, TRect aRect, TBitmap aBitmap, ushort Flags, int OrgX, int OrgY, TColor TransColor)
    {
      TRect none = new TRect(aRect.Left, aRect.Top, aRect.Left, aRect.Top);
      if (Canvas == null || aBitmap == null || aBitmap.Empty || aRect.Right <= aRect.Left || aRect.Bottom <= aRect.Top)
        return none;
      int w = aBitmap.Width, h = aBitmap.Height;
      int rw = aRect.Right - aRect.Left, rh = aRect.Bottom - aRect.Top;
      bool transparent = (Flags & (BMP_TRANSPARENT | BMP_TRANSCOLOR)) != 0;
      if ((Flags & BMP_TILE) != 0)
      {
        int x0 = aRect.Left - (OrgX % w);
        int y0 = aRect.Top - (OrgY % h);
        for (int y = y0; y < aRect.Bottom; y += h)
          for (int x = x0; x < aRect.Right; x += w)
            DrawClipped(Canvas, aRect, new TRect(x, y, x + w, y + h), aBitmap, transparent, TransColor);
        return aRect;
      }
      TRect dest;
      if ((Flags & BMP_STRETCH) != 0)
      {
        int dw = rw, dh = rh;
        bool keepWidth = (Flags & BMP_KEEP_WIDTH) != 0, keepHeight = (Flags & BMP_KEEP_HEIGHT) != 0;
        if (keepWidth && keepHeight)
        {
          // The largest size of the bitmap's proportions that fits.
          if ((long)rw * h <= (long)rh * w)
            dh = Math.Max(1, (int)((long)h * rw / w));
          else
            dw = Math.Max(1, (int)((long)w * rh / h));
        }
        else if (keepWidth)
          dh = Math.Max(1, (int)((long)h * rw / w));
        else if (keepHeight)
          dw = Math.Max(1, (int)((long)w * rh / h));
        dest = new TRect(aRect.Left, aRect.Top, aRect.Left + dw, aRect.Top + dh);
        if ((Flags & BMP_CENTER) != 0)
          dest = new TRect(dest.Left + (rw - dw) / 2, dest.Top + (rh - dh) / 2, dest.Right + (rw - dw) / 2, dest.Bottom + (rh - dh) / 2);
      }
      else if ((Flags & BMP_CENTER) != 0)
        dest = new TRect(aRect.Left + (rw - w) / 2, aRect.Top + (rh - h) / 2, aRect.Left + (rw - w) / 2 + w, aRect.Top + (rh - h) / 2 + h);
      else
        dest = new TRect(aRect.Left, aRect.Top, aRect.Left + w, aRect.Top + h);
      return DrawClipped(Canvas, aRect, dest, aBitmap, transparent, TransColor);
    }

    /// <summary>
    /// Draws aBitmap stretched to Dest, only the part inside Clip; returns that part.
    /// </summary>
    private static TRect DrawClipped(TCanvas Canvas, TRect Clip, TRect Dest, TBitmap aBitmap, bool Transparent, TColor TransColor)
    {
      TRect part = new TRect(Math.Max(Clip.Left, Dest.Left), Math.Max(Clip.Top, Dest.Top), Math.Min(Clip.Right, Dest.Right), Math.Min(Clip.Bottom, Dest.Bottom));
      if (part.Right <= part.Left || part.Bottom <= part.Top)
        return new TRect(Clip.Left, Clip.Top, Clip.Left, Clip.Top);
      int dw = Dest.Right - Dest.Left, dh = Dest.Bottom - Dest.Top;
      // The source pixels that land in the visible part.
      TRect src = new TRect(
        (int)((long)(part.Left - Dest.Left) * aBitmap.Width / dw),
        (int)((long)(part.Top - Dest.Top) * aBitmap.Height / dh),
        (int)(((long)(part.Right - Dest.Left) * aBitmap.Width + dw - 1) / dw),
        (int)(((long)(part.Bottom - Dest.Top) * aBitmap.Height + dh - 1) / dh));
      if (!Transparent)
      {
        Canvas.CopyRect(part, aBitmap.Canvas, src);
        return part;
      }
      TBitmap piece = new TBitmap();
      try
      {
        piece.Width = src.Right - src.Left;
        piece.Height = src.Bottom - src.Top;
        piece.Canvas.CopyRect(new TRect(0, 0, piece.Width, piece.Height), aBitmap.Canvas, src);
        piece.TransparentColor = TransColor;
        piece.Transparent = true;
        Canvas.StretchDraw(part, piece);
      }
      finally
      {
        piece.Free();
      }
      return part;
    }
  }
}
