using System;
using Borland.Delphi.System;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;

namespace ZALNETOR.Vcl.ZALNETORUtils
{
  /// <summary>
  /// The helpers of the picture, shape, clock and scrolling text controls: masked bitmap drawing,
  /// bitmaps made from a rectangle or from the screen, and text measured with its 3D effect.
  /// </summary>
  public partial class Unit
  {
    /// <summary>
    /// Draws aBitmap into aRect of Canvas only where aMask (laid over aRect from its top left)
    /// differs from BackColor, the colour the mask was cleared with; MaskColor is the colour the
    /// mask's shape was drawn in.
    /// </summary>
    public static void ZALNETORMaskBmpDraw(TCanvas Canvas, TRect aRect, TBitmap aMask, TBitmap aBitmap, TColor MaskColor, TColor BackColor)
    {
      if (Canvas == null || aMask == null || aBitmap == null || aMask.Empty || aBitmap.Empty)
        return;
      int w = Math.Min(aRect.Right - aRect.Left, Math.Min(aMask.Width, aBitmap.Width));
      int h = Math.Min(aRect.Bottom - aRect.Top, Math.Min(aMask.Height, aBitmap.Height));
      TColor back = (TColor)Borland.Vcl.Graphics.Unit.ColorToRGB(BackColor);
      for (int y = 0; y < h; y++)
        for (int x = 0; x < w; x++)
          if (aMask.Canvas.get_Pixels(x, y) != back)
            Canvas.set_Pixels(aRect.Left + x, aRect.Top + y, aBitmap.Canvas.get_Pixels(x, y));
    }

    /// <summary>Makes aBitmap the size of aRect, filled with aColor.</summary>
    public static void ZALNETORBmpCreateFromRect(TBitmap aBitmap, TRect aRect, TColor aColor)
    {
      aBitmap.Width = Math.Max(0, aRect.Right - aRect.Left);
      aBitmap.Height = Math.Max(0, aRect.Bottom - aRect.Top);
      aBitmap.Canvas.Brush.Style = TBrushStyle.bsSolid;
      aBitmap.Canvas.Brush.Color = aColor;
      aBitmap.Canvas.FillRect(new TRect(0, 0, aBitmap.Width, aBitmap.Height));
    }

    /// <summary>
    /// Makes the mask and the masked face of the picture in aRect of srcCanvas: aMask black where
    /// the picture shows and white where it has TransColor, aBitmap the picture with black there.
    /// </summary>
    public static void ZALNETORBmpCreateMasksExt(TCanvas srcCanvas, TRect aRect, TBitmap aMask, TBitmap aBitmap, TColor TransColor)
    {
      int w = Math.Max(0, aRect.Right - aRect.Left), h = Math.Max(0, aRect.Bottom - aRect.Top);
      aMask.Width = w;
      aMask.Height = h;
      aBitmap.Width = w;
      aBitmap.Height = h;
      TColor trans = (TColor)Borland.Vcl.Graphics.Unit.ColorToRGB(TransColor);
      for (int y = 0; y < h; y++)
        for (int x = 0; x < w; x++)
        {
          TColor c = srcCanvas.get_Pixels(aRect.Left + x, aRect.Top + y);
          aMask.Canvas.set_Pixels(x, y, c == trans ? TColor.clWhite : TColor.clBlack);
          aBitmap.Canvas.set_Pixels(x, y, c == trans ? TColor.clBlack : c);
        }
    }

    /// <summary>Makes aBitmap a copy of the screen's pixels in aRect (screen coordinates).</summary>
    public static void ZALNETORBmpFromDesktop(TBitmap aBitmap, TRect aRect)
    {
      aBitmap.Width = Math.Max(0, aRect.Right - aRect.Left);
      aBitmap.Height = Math.Max(0, aRect.Bottom - aRect.Top);
      uint dc = Borland.Vcl.Windows.Unit.GetDC(0);
      TCanvas screen = new TCanvas();
      try
      {
        screen.Handle = dc;
        aBitmap.Canvas.CopyRect(new TRect(0, 0, aBitmap.Width, aBitmap.Height), screen, aRect);
      }
      finally
      {
        screen.Handle = 0;
        screen.Free();
        Borland.Vcl.Windows.Unit.ReleaseDC(0, dc);
      }
    }

    /// <summary>The height of a line of aFont's text with the room its 3D effect takes.</summary>
    public static int ZALNETORGet3DTextHeight(ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption Effects, TFont aFont)
    {
      TRect r = new TRect(0, 0, 0, 0);
      ZALNETORDrawTextCalc("Wg", Effects, ref r, aFont, false, false, 0, 0);
      return r.Bottom - r.Top;
    }

    /// <summary>The width of aText in aFont with the room its 3D effect takes.</summary>
    public static int ZALNETORGet3DTextWidth(string aText, ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption Effects, TFont aFont)
    {
      TRect r = new TRect(0, 0, 0, 0);
      ZALNETORDrawTextCalc(aText, Effects, ref r, aFont, false, false, 0, 0);
      return r.Right - r.Left;
    }

    /// <summary>As ZALNETORDrawTextCalcExt, measured on a canvas of its own.</summary>
    public static void ZALNETORDrawTextCalc(string aText, ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption Effects, ref TRect aRect, TFont aFont, bool MultiLine, bool Accel, int Extend, int Flags)
    {
      TBitmap bmp = new TBitmap();
      try
      {
        bmp.Width = 1;
        bmp.Height = 1;
        ZALNETORDrawTextCalcExt(bmp.Canvas, aText, Effects, ref aRect, aFont, MultiLine, Accel, Extend, Flags);
      }
      finally
      {
        bmp.Free();
      }
    }
  }
}
