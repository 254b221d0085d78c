using System;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETORGraph;

namespace ZALNETOR.Vcl.ZALNETORUtils
{
  /// <summary>
  /// The helpers the panels, group boxes, meters and bars call: text drawn clipped to a part of its rectangle, caption placement and height, and the small
  /// arrow triangles of spin buttons.
  /// </summary>
  public partial class Unit
  {
    /// <summary>
    /// Draws aText into aRect like the other ZALNETORDrawTextExt; with dtClip in Styles only the
    /// part inside ClipRect is painted (an empty ClipRect paints nothing then).
    /// </summary>
    public static TRect ZALNETORDrawTextExt(TCanvas aCanvas, string aText, ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption Effects, TRect aRect, int Flags, TLMDDrawTextStyles Styles, ref TRect ClipRect)
    {
      if (!HasStyle(Styles, TLMDDrawTextStyle.dtClip))
        return ZALNETORDrawTextExt(aCanvas, aText, Effects, aRect, Flags, Styles, IntPtr.Zero);
      uint rgn = Borland.Vcl.Windows.Unit.CreateRectRgn(ClipRect.Left, ClipRect.Top, ClipRect.Right, ClipRect.Bottom);
      try
      {
        Borland.Vcl.Windows.Unit.SelectClipRgn(aCanvas.Handle, rgn);
        return ZALNETORDrawTextExt(aCanvas, aText, Effects, aRect, Flags, Styles, IntPtr.Zero);
      }
      finally
      {
        Borland.Vcl.Windows.Unit.SelectClipRgn(aCanvas.Handle, 0);
        Borland.Vcl.Windows.Unit.DeleteObject(rgn);
      }
    }

    /// <summary>
    /// The rectangle aText takes in aFont with its effect (turned by an FX caption's Angle),
    /// placed inside aRect as aAlignment says.
    /// </summary>
    public static TRect ZALNETORAlignTextRect(TLMDAlignment aAlignment, string aText, ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption Effects, TRect aRect, TFont aFont, bool MultiLine, bool Accel, int Flags)
    {
      TBitmap b = new TBitmap();
      try
      {
        b.Width = 1;
        b.Height = 1;
        TRect m = new TRect(0, 0, RectWidth(aRect), RectHeight(aRect));
        ZALNETORDrawTextCalcExt(b.Canvas, aText, Effects, ref m, aFont, MultiLine, Accel, 0, Flags);
        int w = RectWidth(m), h = RectHeight(m);
        int col = (int)aAlignment % 3, row = (int)aAlignment / 3;
        int x = aRect.Left, y = aRect.Top;
        if (col == 1) x = aRect.Left + (RectWidth(aRect) - w) / 2;
        else if (col == 2) x = aRect.Right - w;
        if (row == 1) y = aRect.Top + (RectHeight(aRect) - h) / 2;
        else if (row == 2) y = aRect.Bottom - h;
        return new TRect(x, y, x + w, y + h);
      }
      finally
      {
        b.Free();
      }
    }

    /// <summary>
    /// Draws a small filled arrow of Size rows whose left edge starts at X, Y: pointing up, or
    /// pointing down when Down is set (its tip then lies at the bottom). A disabled arrow is
    /// drawn embossed in the system highlight and shadow colours.
    /// </summary>
    public static void ZALNETORDrawTriangle(TCanvas aCanvas, int X, int Y, int Size, TColor aColor, bool Down, bool Enabled)
    {
      if (!Enabled)
      {
        TriangleAt(aCanvas, X + 1, Y + 1, Size, TColor.clBtnHighlight, Down);
        TriangleAt(aCanvas, X, Y, Size, TColor.clBtnShadow, Down);
      }
      else
        TriangleAt(aCanvas, X, Y, Size, aColor, Down);
    }

    private static void TriangleAt(TCanvas aCanvas, int X, int Y, int Size, TColor aColor, bool Down)
    {
      aCanvas.Brush.Style = TBrushStyle.bsSolid;
      aCanvas.Brush.Color = aColor;
      for (int i = 0; i < Size; i++)
      {
        // Row i of an up arrow is 2*i+1 pixels wide, of a down arrow 2*(Size-1-i)+1.
        int half = Down ? Size - 1 - i : i;
        int cx = X + Size - 1;
        aCanvas.FillRect(new TRect(cx - half, Y + i, cx + half + 1, Y + i + 1));
      }
    }
  }
}
