// Stand-in for the GDI beneath Borland.Vcl.Graphics: the table of GDI handles (GdiObjects), the
// system colour scheme and the stock objects, and device contexts (DeviceContext): a TBitmap drawn
// on the way GDI draws, with the font, pen and brush selected into it, text and background colours,
// the raster operation, an origin and a clip region. TCanvas draws through a device context; the
// GDI functions of Borland.Vcl.Windows find the same objects through their handles.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Borland.Vcl.Types;
using SD = System.Drawing;

namespace Borland.Vcl.Graphics
{
  /// <summary>
  ///  GDI handles: each is a number standing for an object (a TFont, TPen, TBrush, TBitmap, TIcon,
  ///  a DeviceContext, or whatever the GDI functions make), found again through Find.
  /// </summary>
  public static class GdiObjects
  {
    static readonly Dictionary<uint, object> Table = new Dictionary<uint, object>();
    static uint NextHandle = 0x10000;

    /// <summary>Gives Obj a new handle.</summary>
    public static uint Add(object Obj)
    {
      lock (Table)
      {
        NextHandle += 4;
        Table[NextHandle] = Obj;
        return NextHandle;
      }
    }

    /// <summary>The object of a handle; null when the handle is unknown.</summary>
    public static object Find(int Handle)
    {
      return Find(unchecked((uint)Handle));
    }

    /// <summary>The object of a handle; null when the handle is unknown.</summary>
    public static object Find(uint Handle)
    {
      lock (Table)
      {
        object obj;
        return Table.TryGetValue(Handle, out obj) ? obj : null;
      }
    }

    /// <summary>Forgets a handle.</summary>
    public static void Remove(uint Handle)
    {
      lock (Table)
        Table.Remove(Handle);
    }

    // The classic grey 3D colour scheme, by COLOR_* index, as 0x00BBGGRR.
    static readonly int[] SysColors =
    {
      RGB(192, 192, 192), // COLOR_SCROLLBAR
      RGB(0, 128, 128),   // COLOR_BACKGROUND
      RGB(0, 0, 128),     // COLOR_ACTIVECAPTION
      RGB(128, 128, 128), // COLOR_INACTIVECAPTION
      RGB(192, 192, 192), // COLOR_MENU
      RGB(255, 255, 255), // COLOR_WINDOW
      RGB(0, 0, 0),       // COLOR_WINDOWFRAME
      RGB(0, 0, 0),       // COLOR_MENUTEXT
      RGB(0, 0, 0),       // COLOR_WINDOWTEXT
      RGB(255, 255, 255), // COLOR_CAPTIONTEXT
      RGB(192, 192, 192), // COLOR_ACTIVEBORDER
      RGB(192, 192, 192), // COLOR_INACTIVEBORDER
      RGB(128, 128, 128), // COLOR_APPWORKSPACE
      RGB(0, 0, 128),     // COLOR_HIGHLIGHT
      RGB(255, 255, 255), // COLOR_HIGHLIGHTTEXT
      RGB(192, 192, 192), // COLOR_BTNFACE
      RGB(128, 128, 128), // COLOR_BTNSHADOW
      RGB(128, 128, 128), // COLOR_GRAYTEXT
      RGB(0, 0, 0),       // COLOR_BTNTEXT
      RGB(192, 192, 192), // COLOR_INACTIVECAPTIONTEXT
      RGB(255, 255, 255), // COLOR_BTNHIGHLIGHT
      RGB(0, 0, 0),       // COLOR_3DDKSHADOW
      RGB(223, 223, 223), // COLOR_3DLIGHT
      RGB(0, 0, 0),       // COLOR_INFOTEXT
      RGB(255, 255, 225), // COLOR_INFOBK
      RGB(181, 181, 181), // (25, unused)
      RGB(0, 0, 255),     // COLOR_HOTLIGHT
      RGB(16, 132, 208),  // COLOR_GRADIENTACTIVECAPTION
      RGB(181, 181, 181), // COLOR_GRADIENTINACTIVECAPTION
      RGB(0, 0, 128),     // COLOR_MENUHILIGHT
      RGB(192, 192, 192)  // COLOR_MENUBAR
    };

    static int RGB(int r, int g, int b)
    {
      return r | (g << 8) | (b << 16);
    }

    /// <summary>The RGB value (0x00BBGGRR) of system colour Index (COLOR_*); 0 for an unknown index.</summary>
    public static int GetSysColor(int Index)
    {
      return Index >= 0 && Index < SysColors.Length ? SysColors[Index] : 0;
    }

    // The stock objects: what a new device context has selected, and what a canvas puts back.
    public static readonly TPen BlackPen = new TPen();
    public static readonly TBrush WhiteBrush = new TBrush();
    public static readonly TBrush HollowBrush = NewHollowBrush();
    public static readonly TFont SystemFont = NewSystemFont();

    static TBrush NewHollowBrush()
    {
      var b = new TBrush();
      b.Style = TBrushStyle.bsClear;
      return b;
    }

    static TFont NewSystemFont()
    {
      var f = new TFont();
      f.Name = "System";
      f.Height = 16;
      f.Style = TFontStyles.fsBold;
      f.Color = TColor.clBlack;
      return f;
    }

    // A drawing surface for measuring (text, region bounds).
    static readonly SD.Bitmap MeasureBitmap = new SD.Bitmap(1, 1);
    internal static readonly SD.Graphics Measure = SD.Graphics.FromImage(MeasureBitmap);
  }

  /// <summary>
  ///  A device context: draws on Bitmap in logical coordinates. Device point (0,0) is the surface
  ///  pixel (OriginX, OriginY); logical point (0,0) is device point (OffsetX, OffsetY). Drawing stays
  ///  within VisibleRect and ClipRegion (device coordinates; null for no limit). Font, Pen, Brush,
  ///  TextColor, BkColor, BkMode, TextAlign, Rop2 and PenPos are what GDI keeps in a DC.
  /// </summary>
  public class DeviceContext
  {
    public const int TRANSPARENT = 1, OPAQUE = 2;
    public const int TA_UPDATECP = 1, TA_RIGHT = 2, TA_CENTER = 6, TA_BOTTOM = 8, TA_BASELINE = 24;
    public const int ETO_OPAQUE = 2, ETO_CLIPPED = 4;
    public const int R2_NOT = 6, R2_XORPEN = 7, R2_COPYPEN = 13;
    public const int SRCCOPY = 0x00CC0020;

    uint FHandle;

    public TBitmap Bitmap;
    public int OriginX, OriginY;
    public int OffsetX, OffsetY;
    public TRect? VisibleRect;
    public SD.Region ClipRegion;
    public TFont Font = GdiObjects.SystemFont;
    public TPen Pen = GdiObjects.BlackPen;
    public TBrush Brush = GdiObjects.WhiteBrush;
    public int TextColor = 0;
    public int BkColor = 0xFFFFFF;
    public int BkMode = OPAQUE;
    public int TextAlign;
    public int Rop2 = R2_COPYPEN;
    public TPoint PenPos;

    /// <summary>
    ///  While InPath (between BeginPath and EndPath) lines, shapes and text draw nothing: their
    ///  outlines are added to Path, in device coordinates.
    /// </summary>
    public bool InPath;
    public SD.Drawing2D.GraphicsPath Path;

    /// <summary>Text is laid out without extra space around it, trailing spaces included.</summary>
    internal static readonly SD.StringFormat TextFormat = NewTextFormat();

    static SD.StringFormat NewTextFormat()
    {
      var f = (SD.StringFormat)SD.StringFormat.GenericTypographic.Clone();
      f.FormatFlags |= SD.StringFormatFlags.MeasureTrailingSpaces | SD.StringFormatFlags.NoWrap | SD.StringFormatFlags.NoClip;
      return f;
    }

    public DeviceContext(TBitmap Bitmap)
    {
      this.Bitmap = Bitmap;
    }

    /// <summary>The DC's handle (given on first use).</summary>
    public uint Handle
    {
      get
      {
        if (FHandle == 0)
          FHandle = GdiObjects.Add(this);
        return FHandle;
      }
    }

    /// <summary>Gives the handle back.</summary>
    public void Release()
    {
      if (FHandle != 0)
      {
        GdiObjects.Remove(FHandle);
        FHandle = 0;
      }
    }

    // ---- Coordinates and clipping -------------------------------------------------------------

    static TRect Intersect(TRect a, TRect b)
    {
      return new TRect(System.Math.Max(a.Left, b.Left), System.Math.Max(a.Top, b.Top), System.Math.Min(a.Right, b.Right), System.Math.Min(a.Bottom, b.Bottom));
    }

    static bool IsEmpty(TRect r)
    {
      return r.Right <= r.Left || r.Bottom <= r.Top;
    }

    /// <summary>Turns 0x00BBGGRR into System.Drawing's 0x00RRGGBB and back.</summary>
    internal static int SwapRB(int c)
    {
      return (c & 0x00FF00) | ((c >> 16) & 0xFF) | ((c & 0xFF) << 16);
    }

    /// <summary>The device area drawing can reach: the visible rectangle within the surface.</summary>
    TRect DeviceBounds()
    {
      int w = Bitmap == null ? 0 : Bitmap.Width, h = Bitmap == null ? 0 : Bitmap.Height;
      var r = new TRect(-OriginX, -OriginY, w - OriginX, h - OriginY);
      if (VisibleRect.HasValue)
        r = Intersect(r, VisibleRect.Value);
      return r;
    }

    /// <summary>The device rectangle of a logical one, widened by Margin, within the device bounds.</summary>
    TRect DeviceRect(int Left, int Top, int Right, int Bottom, int Margin)
    {
      if (Right < Left) { int t = Left; Left = Right; Right = t; }
      if (Bottom < Top) { int t = Top; Top = Bottom; Bottom = t; }
      return Intersect(new TRect(Left + OffsetX - Margin, Top + OffsetY - Margin, Right + OffsetX + Margin, Bottom + OffsetY + Margin), DeviceBounds());
    }

    /// <summary>The drawable area within the clip region, in logical coordinates.</summary>
    public TRect ClipBox
    {
      get
      {
        TRect r = DeviceBounds();
        if (ClipRegion != null)
        {
          SD.RectangleF b;
          lock (GdiObjects.Measure)
            b = ClipRegion.GetBounds(GdiObjects.Measure);
          r = Intersect(r, new TRect((int)System.Math.Floor(b.Left), (int)System.Math.Floor(b.Top), (int)System.Math.Ceiling(b.Right), (int)System.Math.Ceiling(b.Bottom)));
        }
        if (IsEmpty(r))
          return new TRect(0, 0, 0, 0);
        return new TRect(r.Left - OffsetX, r.Top - OffsetY, r.Right - OffsetX, r.Bottom - OffsetY);
      }
    }

    /// <summary>True when device point (X, Y) can be drawn on.</summary>
    bool Reachable(int X, int Y)
    {
      TRect b = DeviceBounds();
      if (X < b.Left || X >= b.Right || Y < b.Top || Y >= b.Bottom)
        return false;
      return ClipRegion == null || ClipRegion.IsVisible(X, Y);
    }

    /// <summary>
    ///  A System.Drawing surface on the bitmap for drawing in logical coordinates, clipped like this
    ///  DC; null when there is nothing to draw on. The caller disposes it.
    /// </summary>
    public SD.Graphics CreateGraphics()
    {
      SD.Bitmap image = Bitmap == null ? null : Bitmap.Image;
      if (image == null)
        return null;
      SD.Graphics g = SD.Graphics.FromImage(image);
      g.SmoothingMode = SD.Drawing2D.SmoothingMode.None;
      g.InterpolationMode = SD.Drawing2D.InterpolationMode.NearestNeighbor;
      g.TranslateTransform(OriginX, OriginY);
      TRect b = DeviceBounds();
      using (var clip = new SD.Region(new SD.Rectangle(b.Left, b.Top, System.Math.Max(0, b.Right - b.Left), System.Math.Max(0, b.Bottom - b.Top))))
      {
        if (ClipRegion != null)
          clip.Intersect(ClipRegion);
        g.Clip = clip;
      }
      g.TranslateTransform(OffsetX, OffsetY);
      return g;
    }

    /// <summary>
    ///  Renders Draw (logical coordinates, in white) over device rectangle R within the clip region;
    ///  returns which pixels of R it covered (row by row).
    /// </summary>
    bool[] Coverage(TRect R, Action<SD.Graphics> Draw)
    {
      int w = R.Right - R.Left, h = R.Bottom - R.Top;
      int[] buf = new int[w * h];
      GCHandle pin = GCHandle.Alloc(buf, GCHandleType.Pinned);
      try
      {
        using (var bmp = new SD.Bitmap(w, h, w * 4, SD.Imaging.PixelFormat.Format32bppRgb, pin.AddrOfPinnedObject()))
        using (SD.Graphics g = SD.Graphics.FromImage(bmp))
        {
          g.SmoothingMode = SD.Drawing2D.SmoothingMode.None;
          g.TranslateTransform(-R.Left, -R.Top);
          if (ClipRegion != null)
            g.Clip = ClipRegion;
          g.TranslateTransform(OffsetX, OffsetY);
          Draw(g);
        }
      }
      finally
      {
        pin.Free();
      }
      bool[] covered = new bool[w * h];
      for (int i = 0; i < covered.Length; i++)
        covered[i] = ((buf[i] >> 8) & 0xFF) >= 128;
      return covered;
    }

    /// <summary>Which pixels of device rectangle R the clip region lets through; null when all.</summary>
    bool[] ClipMask(TRect R)
    {
      if (ClipRegion == null || IsEmpty(R))
        return null;
      return Coverage(R, g =>
      {
        using (var white = new SD.SolidBrush(SD.Color.White))
          g.FillRectangle(white, R.Left - OffsetX, R.Top - OffsetY, R.Right - R.Left, R.Bottom - R.Top);
      });
    }

    /// <summary>Applies binary raster operation Rop (R2_*) to pen P and destination D.</summary>
    static int ApplyRop2(int Rop, int P, int D)
    {
      int code = Rop - 1, r = 0;
      for (int k = 0; k < 4; k++)
        if (((code >> k) & 1) != 0)
          r |= ((k & 2) != 0 ? P : ~P) & ((k & 1) != 0 ? D : ~D);
      return r & 0xFFFFFF;
    }

    /// <summary>Applies ternary raster operation code Rop (the ROP3 index) to pattern P, source S and destination D.</summary>
    static int ApplyRop3(int Rop, int P, int S, int D)
    {
      int r = 0;
      for (int k = 0; k < 8; k++)
        if (((Rop >> k) & 1) != 0)
          r |= ((k & 4) != 0 ? P : ~P) & ((k & 2) != 0 ? S : ~S) & ((k & 1) != 0 ? D : ~D);
      return r & 0xFFFFFF;
    }

    /// <summary>
    ///  Paints colour Rgb over device rectangle R through binary raster operation Rop: only its
    ///  Covered pixels (clipped already), or all of it within the clip region when Covered is null.
    /// </summary>
    void PaintPixels(TRect R, bool[] Covered, int Rgb, int Rop)
    {
      TRect b = Intersect(R, DeviceBounds());
      if (IsEmpty(b) || Rop == 11)
        return;
      int[] bits = Bitmap.Bits;
      int sw = Bitmap.Width, rw = R.Right - R.Left, bw = b.Right - b.Left;
      bool[] clip = Covered == null ? ClipMask(b) : null;
      int px = SwapRB(Rgb & 0xFFFFFF);
      for (int y = b.Top; y < b.Bottom; y++)
        for (int x = b.Left; x < b.Right; x++)
        {
          if (Covered != null && !Covered[(y - R.Top) * rw + x - R.Left])
            continue;
          if (clip != null && !clip[(y - b.Top) * bw + x - b.Left])
            continue;
          int i = (y + OriginY) * sw + x + OriginX;
          int v = Rop == R2_COPYPEN ? px : ApplyRop2(Rop, px, bits[i] & 0xFFFFFF);
          bits[i] = (bits[i] & ~0xFFFFFF) | v;
        }
    }

    /// <summary>Paints Rgb through Rop on the device pixels listed (x, y pairs), within the clip.</summary>
    void PaintPoints(List<int> Points, int Rgb, int Rop)
    {
      if (Points.Count == 0 || Rop == 11)
        return;
      int minX = int.MaxValue, minY = int.MaxValue, maxX = int.MinValue, maxY = int.MinValue;
      for (int i = 0; i < Points.Count; i += 2)
      {
        minX = System.Math.Min(minX, Points[i]); maxX = System.Math.Max(maxX, Points[i]);
        minY = System.Math.Min(minY, Points[i + 1]); maxY = System.Math.Max(maxY, Points[i + 1]);
      }
      TRect b = Intersect(new TRect(minX, minY, maxX + 1, maxY + 1), DeviceBounds());
      if (IsEmpty(b))
        return;
      bool[] clip = ClipMask(b);
      int[] bits = Bitmap.Bits;
      int sw = Bitmap.Width, bw = b.Right - b.Left;
      int px = SwapRB(Rgb & 0xFFFFFF);
      for (int i = 0; i < Points.Count; i += 2)
      {
        int x = Points[i], y = Points[i + 1];
        if (x < b.Left || x >= b.Right || y < b.Top || y >= b.Bottom)
          continue;
        if (clip != null && !clip[(y - b.Top) * bw + x - b.Left])
          continue;
        int k = (y + OriginY) * sw + x + OriginX;
        int v = Rop == R2_COPYPEN ? px : ApplyRop2(Rop, px, bits[k] & 0xFFFFFF);
        bits[k] = (bits[k] & ~0xFFFFFF) | v;
      }
    }

    // ---- Pixels -------------------------------------------------------------------------------

    /// <summary>The RGB value of a pixel; -1 (CLR_INVALID) outside the drawable area.</summary>
    public int GetPixel(int X, int Y)
    {
      int dx = X + OffsetX, dy = Y + OffsetY;
      if (!Reachable(dx, dy))
        return -1;
      return SwapRB(Bitmap.Bits[(dy + OriginY) * Bitmap.Width + dx + OriginX] & 0xFFFFFF);
    }

    /// <summary>Sets a pixel to RGB value Rgb (when it is in the drawable area).</summary>
    public void SetPixel(int X, int Y, int Rgb)
    {
      int dx = X + OffsetX, dy = Y + OffsetY;
      if (!Reachable(dx, dy))
        return;
      int i = (dy + OriginY) * Bitmap.Width + dx + OriginX;
      int[] bits = Bitmap.Bits;
      bits[i] = (bits[i] & ~0xFFFFFF) | SwapRB(Rgb & 0xFFFFFF);
    }

    // ---- Lines --------------------------------------------------------------------------------

    /// <summary>The dash pattern (on, off, ...) of a thin pen of Style; null for a solid line.</summary>
    static int[] DashPattern(TPenStyle Style)
    {
      switch (Style)
      {
        case TPenStyle.psDash: return new[] { 18, 6 };
        case TPenStyle.psDot: return new[] { 3, 3 };
        case TPenStyle.psDashDot: return new[] { 9, 6, 3, 6 };
        case TPenStyle.psDashDotDot: return new[] { 9, 3, 3, 3, 3, 3 };
        default: return null;
      }
    }

    /// <summary>
    ///  Adds the device pixels of a thin line from (X0, Y0) to (X1, Y1), the end point left out, in
    ///  the dash Pattern from position Phase on.
    /// </summary>
    void LinePixels(List<int> Points, int X0, int Y0, int X1, int Y1, int[] Pattern, ref int Phase)
    {
      int dx = System.Math.Abs(X1 - X0), dy = System.Math.Abs(Y1 - Y0);
      int sx = X0 < X1 ? 1 : -1, sy = Y0 < Y1 ? 1 : -1;
      int err = dx - dy, x = X0, y = Y0;
      int period = 0;
      if (Pattern != null)
        foreach (int p in Pattern)
          period += p;
      while (x != X1 || y != Y1)
      {
        bool on = true;
        if (Pattern != null)
        {
          int pos = Phase % period, seg = 0;
          while (pos >= Pattern[seg]) { pos -= Pattern[seg]; seg++; }
          on = (seg & 1) == 0;
          Phase++;
        }
        if (on)
        {
          Points.Add(x + OffsetX);
          Points.Add(y + OffsetY);
        }
        int e2 = 2 * err;
        if (e2 > -dy) { err -= dy; x += sx; }
        if (e2 < dx) { err += dx; y += sy; }
      }
    }

    /// <summary>True when the selected pen draws as a thin (one pixel) line.</summary>
    bool ThinPen
    {
      get { return Pen.Width <= 1; }
    }

    /// <summary>The device pixels of the thin lines through Points (closed when Closed), in the pen's dash pattern.</summary>
    List<int> ThinLinePixels(TPoint[] Points, bool Closed)
    {
      var pixels = new List<int>();
      int[] pattern = DashPattern(Pen.Style);
      int phase = 0;
      for (int i = 0; i + 1 < Points.Length; i++)
        LinePixels(pixels, Points[i].X, Points[i].Y, Points[i + 1].X, Points[i + 1].Y, pattern, ref phase);
      if (Closed)
        LinePixels(pixels, Points[Points.Length - 1].X, Points[Points.Length - 1].Y, Points[0].X, Points[0].Y, pattern, ref phase);
      return pixels;
    }

    static SD.Point[] DrawingPoints(TPoint[] Points)
    {
      var pts = new SD.Point[Points.Length];
      for (int i = 0; i < pts.Length; i++)
        pts[i] = new SD.Point(Points[i].X, Points[i].Y);
      return pts;
    }

    /// <summary>Draws the lines through Points (closed when Closed) with the selected pen.</summary>
    void Lines(TPoint[] Points, bool Closed)
    {
      if (Points == null || Points.Length < 2)
        return;
      SD.Point[] pts = DrawingPoints(Points);
      Shape(Bounds(Points), null, (g, pen) =>
      {
        if (Closed)
          g.DrawPolygon(pen, pts);
        else
          g.DrawLines(pen, pts);
      }, Points, Closed, p =>
      {
        if (Closed)
          p.AddPolygon(pts);
        else
          p.AddLines(pts);
      });
    }

    static TRect Bounds(TPoint[] Points)
    {
      int l = int.MaxValue, t = int.MaxValue, r = int.MinValue, b = int.MinValue;
      foreach (TPoint p in Points)
      {
        l = System.Math.Min(l, p.X); r = System.Math.Max(r, p.X + 1);
        t = System.Math.Min(t, p.Y); b = System.Math.Max(b, p.Y + 1);
      }
      return new TRect(l, t, r, b);
    }

    /// <summary>Moves the pen; in a path, a new figure starts there.</summary>
    public void MoveTo(int X, int Y)
    {
      PenPos = new TPoint(X, Y);
      if (InPath && Path != null)
        Path.StartFigure();
    }

    /// <summary>A line from the pen position to (X, Y), the end point left out; the pen moves there.</summary>
    public void LineTo(int X, int Y)
    {
      if (InPath)
      {
        TPoint from = PenPos;
        AddToPath(p => p.AddLine(from.X, from.Y, X, Y), false);
      }
      else
        Lines(new[] { PenPos, new TPoint(X, Y) }, false);
      PenPos = new TPoint(X, Y);
    }

    public void Polyline(TPoint[] Points)
    {
      Lines(Points, false);
    }

    /// <summary>Adds what Add makes (logical coordinates) to Path: as a new figure, or going on from the last one.</summary>
    void AddToPath(Action<SD.Drawing2D.GraphicsPath> Add, bool NewFigure)
    {
      if (Path == null)
        Path = new SD.Drawing2D.GraphicsPath();
      using (var p = new SD.Drawing2D.GraphicsPath())
      using (var m = new SD.Drawing2D.Matrix())
      {
        Add(p);
        m.Translate(OffsetX, OffsetY);
        p.Transform(m);
        if (NewFigure)
          Path.StartFigure();
        Path.AddPath(p, !NewFigure);
      }
    }

    // ---- Filled shapes ------------------------------------------------------------------------

    /// <summary>
    ///  Draws a shape as GDI does: its inside (FillDraw) with the selected brush, its outline with
    ///  the selected pen: thin pens along the lines through ThinOutline when given (pixel by pixel,
    ///  the end point left out), else by StrokeDraw. With the copy raster operation the drawing goes
    ///  straight through System.Drawing; otherwise through coverage masks, the outline's pixels
    ///  left out of the inside so that no pixel is combined twice. In a path, AddPath adds the
    ///  shape's outline to it instead.
    /// </summary>
    void Shape(TRect LogicalBounds, Action<SD.Graphics, SD.Brush> FillDraw, Action<SD.Graphics, SD.Pen> StrokeDraw, TPoint[] ThinOutline, bool Closed,
      Action<SD.Drawing2D.GraphicsPath> AddPath)
    {
      if (InPath)
      {
        AddToPath(AddPath, true);
        return;
      }
      bool fill = FillDraw != null && Brush.Style != TBrushStyle.bsClear;
      bool stroke = Pen.Style != TPenStyle.psClear && (StrokeDraw != null || ThinOutline != null);
      List<int> outline = stroke && ThinPen && ThinOutline != null ? ThinLinePixels(ThinOutline, Closed) : null;
      int penRgb = Unit.ColorToRGB(Pen.Color);
      if (Rop2 == R2_COPYPEN)
      {
        if (fill)
          using (SD.Graphics g = CreateGraphics())
          using (SD.Brush brush = Brush.CreateDrawingBrush(BkColor, BkMode == OPAQUE))
            if (g != null && brush != null)
              FillDraw(g, brush);
        if (stroke && outline != null)
          PaintPoints(outline, penRgb, Rop2);
        else if (stroke)
          using (SD.Graphics g = CreateGraphics())
          using (SD.Pen pen = Pen.CreateDrawingPen(penRgb))
            if (g != null)
            {
              if (!ThinPen)
                pen.DashStyle = SD.Drawing2D.DashStyle.Solid;
              StrokeDraw(g, pen);
            }
        return;
      }
      TRect dev = DeviceRect(LogicalBounds.Left, LogicalBounds.Top, LogicalBounds.Right, LogicalBounds.Bottom, System.Math.Max(1, Pen.Width) + 1);
      if (IsEmpty(dev))
        return;
      int w = dev.Right - dev.Left;
      bool[] strokeCovered = null;
      if (stroke && outline != null)
      {
        strokeCovered = new bool[w * (dev.Bottom - dev.Top)];
        for (int i = 0; i < outline.Count; i += 2)
          if (outline[i] >= dev.Left && outline[i] < dev.Right && outline[i + 1] >= dev.Top && outline[i + 1] < dev.Bottom)
            strokeCovered[(outline[i + 1] - dev.Top) * w + outline[i] - dev.Left] = true;
      }
      else if (stroke)
        strokeCovered = Coverage(dev, g =>
        {
          using (SD.Pen pen = Pen.CreateDrawingPen(0xFFFFFF))
          {
            if (!ThinPen)
              pen.DashStyle = SD.Drawing2D.DashStyle.Solid;
            StrokeDraw(g, pen);
          }
        });
      if (fill)
      {
        bool[] covered = Coverage(dev, g =>
        {
          using (var white = new SD.SolidBrush(SD.Color.White))
            FillDraw(g, white);
        });
        if (strokeCovered != null)
          for (int i = 0; i < covered.Length; i++)
            covered[i] &= !strokeCovered[i];
        PaintPixels(dev, covered, Unit.ColorToRGB(Brush.Color), Rop2);
      }
      if (stroke && outline != null)
        PaintPoints(outline, penRgb, Rop2);
      else if (stroke)
        PaintPixels(dev, strokeCovered, penRgb, Rop2);
    }

    /// <summary>A rectangle: filled with the brush, outlined with the pen (right and bottom left out).</summary>
    public void Rectangle(int X1, int Y1, int X2, int Y2)
    {
      int l = System.Math.Min(X1, X2), t = System.Math.Min(Y1, Y2), r = System.Math.Max(X1, X2), b = System.Math.Max(Y1, Y2);
      if (r - l < 1 || b - t < 1)
        return;
      // Without a pen the filled area is one pixel smaller, as in GDI.
      int shrink = Pen.Style == TPenStyle.psClear ? 1 : 0;
      Shape(new TRect(l, t, r, b),
        (g, brush) => g.FillRectangle(brush, l, t, r - l - shrink, b - t - shrink),
        (g, pen) => g.DrawRectangle(pen, l, t, r - l - 1, b - t - 1),
        new[] { new TPoint(l, t), new TPoint(r - 1, t), new TPoint(r - 1, b - 1), new TPoint(l, b - 1) }, true,
        p => p.AddRectangle(new SD.Rectangle(l, t, r - l - 1, b - t - 1)));
    }

    /// <summary>An ellipse in the bounding rectangle (right and bottom left out).</summary>
    public void Ellipse(int X1, int Y1, int X2, int Y2)
    {
      int l = System.Math.Min(X1, X2), t = System.Math.Min(Y1, Y2), w = System.Math.Abs(X2 - X1) - 1, h = System.Math.Abs(Y2 - Y1) - 1;
      if (w < 0 || h < 0)
        return;
      Shape(new TRect(l, t, l + w + 1, t + h + 1),
        (g, brush) => g.FillEllipse(brush, l, t, w, h),
        (g, pen) => g.DrawEllipse(pen, l, t, w, h), null, false,
        p => p.AddEllipse(l, t, w, h));
    }

    /// <summary>A rectangle with corners rounded by ellipses W wide and H high.</summary>
    public void RoundRect(int X1, int Y1, int X2, int Y2, int W, int H)
    {
      int l = System.Math.Min(X1, X2), t = System.Math.Min(Y1, Y2), r = System.Math.Max(X1, X2) - 1, b = System.Math.Max(Y1, Y2) - 1;
      if (r <= l || b <= t)
        return;
      int cw = System.Math.Max(1, System.Math.Min(System.Math.Abs(W), r - l)), ch = System.Math.Max(1, System.Math.Min(System.Math.Abs(H), b - t));
      Func<SD.Drawing2D.GraphicsPath> path = () =>
      {
        var p = new SD.Drawing2D.GraphicsPath();
        p.AddArc(l, t, cw, ch, 180, 90);
        p.AddArc(r - cw, t, cw, ch, 270, 90);
        p.AddArc(r - cw, b - ch, cw, ch, 0, 90);
        p.AddArc(l, b - ch, cw, ch, 90, 90);
        p.CloseFigure();
        return p;
      };
      Shape(new TRect(l, t, r + 1, b + 1),
        (g, brush) => { using (var p = path()) g.FillPath(brush, p); },
        (g, pen) => { using (var p = path()) g.DrawPath(pen, p); }, null, false,
        p => { using (var q = path()) p.AddPath(q, false); });
    }

    /// <summary>
    ///  The start angle and (counter-clockwise, negative) sweep of the part of the ellipse in the
    ///  bounding rectangle from the ray through (X3, Y3) to the ray through (X4, Y4).
    /// </summary>
    static void ArcAngles(float Cx, float Cy, int X3, int Y3, int X4, int Y4, out float Start, out float Sweep)
    {
      Start = (float)(System.Math.Atan2(Y3 - Cy, X3 - Cx) * 180 / System.Math.PI);
      float end = (float)(System.Math.Atan2(Y4 - Cy, X4 - Cx) * 180 / System.Math.PI);
      float ccw = Start - end;
      while (ccw <= 0)
        ccw += 360;
      while (ccw > 360)
        ccw -= 360;
      Sweep = -ccw;
    }

    /// <summary>An elliptic arc, counter-clockwise from the ray through (X3, Y3) to the ray through (X4, Y4).</summary>
    public void Arc(int X1, int Y1, int X2, int Y2, int X3, int Y3, int X4, int Y4)
    {
      int l = System.Math.Min(X1, X2), t = System.Math.Min(Y1, Y2), w = System.Math.Abs(X2 - X1) - 1, h = System.Math.Abs(Y2 - Y1) - 1;
      if (w < 1 || h < 1)
        return;
      float start, sweep;
      ArcAngles(l + w / 2f, t + h / 2f, X3, Y3, X4, Y4, out start, out sweep);
      Shape(new TRect(l, t, l + w + 1, t + h + 1), null, (g, pen) => g.DrawArc(pen, l, t, w, h, start, sweep), null, false,
        p => p.AddArc(l, t, w, h, start, sweep));
    }

    /// <summary>A pie slice: the arc of Arc closed by two radii, filled with the brush.</summary>
    public void Pie(int X1, int Y1, int X2, int Y2, int X3, int Y3, int X4, int Y4)
    {
      int l = System.Math.Min(X1, X2), t = System.Math.Min(Y1, Y2), w = System.Math.Abs(X2 - X1) - 1, h = System.Math.Abs(Y2 - Y1) - 1;
      if (w < 1 || h < 1)
        return;
      float start, sweep;
      ArcAngles(l + w / 2f, t + h / 2f, X3, Y3, X4, Y4, out start, out sweep);
      Shape(new TRect(l, t, l + w + 1, t + h + 1),
        (g, brush) => g.FillPie(brush, l, t, w, h, start, sweep),
        (g, pen) => g.DrawPie(pen, l, t, w, h, start, sweep), null, false,
        p => p.AddPie(l, t, w, h, start, sweep));
    }

    /// <summary>A polygon filled with the brush (alternate filling) and outlined with the pen.</summary>
    public void Polygon(TPoint[] Points)
    {
      if (Points == null || Points.Length < 2)
        return;
      SD.Point[] pts = DrawingPoints(Points);
      Shape(Bounds(Points),
        Points.Length > 2 ? (g, brush) => g.FillPolygon(brush, pts, SD.Drawing2D.FillMode.Alternate) : (Action<SD.Graphics, SD.Brush>)null,
        (g, pen) => g.DrawPolygon(pen, pts), Points, true,
        p => p.AddPolygon(pts));
    }

    /// <summary>Fills a rectangle (right and bottom left out) with brush B; the raster operation does not apply.</summary>
    public void FillRect(TRect R, TBrush B)
    {
      if (R.Right <= R.Left || R.Bottom <= R.Top || B == null || B.Style == TBrushStyle.bsClear)
        return;
      TRect dev = DeviceRect(R.Left, R.Top, R.Right, R.Bottom, 0);
      if (IsEmpty(dev))
        return;
      if (B.IsSolid)
      {
        PaintPixels(dev, null, Unit.ColorToRGB(B.Color), R2_COPYPEN);
        return;
      }
      using (SD.Graphics g = CreateGraphics())
      using (SD.Brush brush = B.CreateDrawingBrush(BkColor, BkMode == OPAQUE))
        if (g != null && brush != null)
          g.FillRectangle(brush, R.Left, R.Top, R.Right - R.Left, R.Bottom - R.Top);
    }

    /// <summary>A one pixel frame on the inside of R, painted with brush B.</summary>
    public void FrameRect(TRect R, TBrush B)
    {
      if (R.Right <= R.Left || R.Bottom <= R.Top)
        return;
      FillRect(new TRect(R.Left, R.Top, R.Right, R.Top + 1), B);
      FillRect(new TRect(R.Left, R.Bottom - 1, R.Right, R.Bottom), B);
      FillRect(new TRect(R.Left, R.Top + 1, R.Left + 1, R.Bottom - 1), B);
      FillRect(new TRect(R.Right - 1, R.Top + 1, R.Right, R.Bottom - 1), B);
    }

    /// <summary>Inverts every other pixel of the frame of R: drawn twice, it is gone.</summary>
    public void DrawFocusRect(TRect R)
    {
      if (R.Right <= R.Left || R.Bottom <= R.Top)
        return;
      var frame = new List<int>();
      for (int x = R.Left; x < R.Right; x++)
      {
        frame.Add(x); frame.Add(R.Top);
        if (R.Bottom - 1 > R.Top) { frame.Add(x); frame.Add(R.Bottom - 1); }
      }
      for (int y = R.Top + 1; y < R.Bottom - 1; y++)
      {
        frame.Add(R.Left); frame.Add(y);
        if (R.Right - 1 > R.Left) { frame.Add(R.Right - 1); frame.Add(y); }
      }
      var pixels = new List<int>();
      for (int i = 0; i < frame.Count; i += 2)
      {
        int dx = frame[i] + OffsetX, dy = frame[i + 1] + OffsetY;
        if (((dx + dy) & 1) == 0)
        {
          pixels.Add(dx);
          pixels.Add(dy);
        }
      }
      PaintPoints(pixels, 0xFFFFFF, R2_XORPEN);
    }

    /// <summary>Fills the area around (X, Y): up to colour Rgb, or (Surface) the area of colour Rgb, with the brush colour.</summary>
    public bool FloodFill(int X, int Y, int Rgb, bool Surface)
    {
      int sx = X + OffsetX, sy = Y + OffsetY;
      if (!Reachable(sx, sy) || Brush.Style == TBrushStyle.bsClear)
        return false;
      TRect b = DeviceBounds();
      bool[] clip = ClipMask(b);
      int[] bits = Bitmap.Bits;
      int sw = Bitmap.Width, bw = b.Right - b.Left, bh = b.Bottom - b.Top;
      int target = SwapRB(Rgb & 0xFFFFFF), fill = SwapRB(Unit.ColorToRGB(Brush.Color) & 0xFFFFFF);
      var done = new bool[bw * bh];
      var stack = new Stack<int>();
      stack.Push((sy - b.Top) * bw + sx - b.Left);
      while (stack.Count > 0)
      {
        int k = stack.Pop();
        if (done[k] || (clip != null && !clip[k]))
          continue;
        int x = k % bw + b.Left, y = k / bw + b.Top;
        int i = (y + OriginY) * sw + x + OriginX;
        int c = bits[i] & 0xFFFFFF;
        if (Surface ? c != target : c == target)
          continue;
        done[k] = true;
        bits[i] = (bits[i] & ~0xFFFFFF) | fill;
        if (x > b.Left) stack.Push(k - 1);
        if (x + 1 < b.Right) stack.Push(k + 1);
        if (y > b.Top) stack.Push(k - bw);
        if (y + 1 < b.Bottom) stack.Push(k + bw);
      }
      return true;
    }

    // ---- Text ---------------------------------------------------------------------------------

    /// <summary>The width and height of Text in the selected font.</summary>
    public SD.Size TextExtent(string Text)
    {
      return new SD.Size(Font.TextWidth(Text), Font.LineHeight);
    }

    /// <summary>
    ///  Writes Text at (X, Y) in the selected font and text colour, placed by TextAlign, on a
    ///  background of BkColor when BkMode is OPAQUE. ETO_OPAQUE fills Rect with BkColor first;
    ///  ETO_CLIPPED keeps the text within Rect.
    /// </summary>
    public void ExtTextOut(int X, int Y, int Options, TRect? Rect, string Text)
    {
      Text = Text ?? "";
      int w = Font.TextWidth(Text), h = Font.LineHeight;
      int left = X, top = Y;
      if ((TextAlign & TA_UPDATECP) != 0)
      {
        left = PenPos.X;
        top = PenPos.Y;
      }
      if ((TextAlign & TA_CENTER) == TA_CENTER)
        left -= w / 2;
      else if ((TextAlign & TA_RIGHT) != 0)
        left -= w;
      if ((TextAlign & TA_BASELINE) == TA_BASELINE)
        top -= Font.Ascent;
      else if ((TextAlign & TA_BOTTOM) != 0)
        top -= h;
      if (InPath)
      {
        SD.Font pathFont = Font.DrawingFont;
        if (Text.Length > 0)
          AddToPath(p => p.AddString(Text, pathFont.FontFamily, (int)pathFont.Style, pathFont.Size, new SD.PointF(left, top), TextFormat), true);
        return;
      }
      TRect limit = DeviceBounds();
      if ((Options & ETO_CLIPPED) != 0 && Rect.HasValue)
        limit = Intersect(limit, DeviceRect(Rect.Value.Left, Rect.Value.Top, Rect.Value.Right, Rect.Value.Bottom, 0));
      if ((Options & ETO_OPAQUE) != 0 && Rect.HasValue)
        PaintPixels(DeviceRect(Rect.Value.Left, Rect.Value.Top, Rect.Value.Right, Rect.Value.Bottom, 0), null, BkColor, R2_COPYPEN);
      if (BkMode == OPAQUE && w > 0)
        PaintPixels(Intersect(DeviceRect(left, top, left + w, top + h, 0), limit), null, BkColor, R2_COPYPEN);
      if (Text.Length > 0)
      {
        // Room for overhanging (italic) glyphs; the glyphs are drawn solid, without smoothing.
        int pad = h / 2 + 1;
        TRect dev = Intersect(DeviceRect(left - pad, top, left + w + pad, top + h, 0), limit);
        if (!IsEmpty(dev))
        {
          SD.Font font = Font.DrawingFont;
          bool[] covered = Coverage(dev, g =>
          {
            using (var white = new SD.SolidBrush(SD.Color.White))
              g.DrawString(Text, font, white, left, top, TextFormat);
          });
          PaintPixels(dev, covered, TextColor, R2_COPYPEN);
        }
      }
      if ((TextAlign & TA_UPDATECP) != 0)
        PenPos = new TPoint(left + w, PenPos.Y);
    }

    // ---- Pictures -----------------------------------------------------------------------------

    /// <summary>
    ///  Copies the rectangle (SX, SY, SW, SH) of Source (logical coordinates) into (X, Y, W, H),
    ///  stretched, through ternary raster operation Rop (SRCCOPY, SRCAND, PATCOPY, ...); a
    ///  negative width or height mirrors. Source may be null for operations without a source.
    /// </summary>
    public void StretchBlt(int X, int Y, int W, int H, DeviceContext Source, int SX, int SY, int SW, int SH, int Rop)
    {
      if (Source == null)
        Blt(X, Y, W, H, null, 0, 0, W, H, Rop, -1);
      else
        Blt(X, Y, W, H, Source.Bitmap, SX + Source.OffsetX + Source.OriginX, SY + Source.OffsetY + Source.OriginY, SW, SH, Rop, -1);
    }

    /// <summary>
    ///  Copies the rectangle (SX, SY, SW, SH) of bitmap Source (its own pixels) into logical (X, Y,
    ///  W, H) through Rop; source pixels of RGB value TransparentRgb (unless -1) are left out.
    /// </summary>
    internal void Blt(int X, int Y, int W, int H, TBitmap Source, int SX, int SY, int SW, int SH, int Rop, int TransparentRgb)
    {
      if (W == 0 || H == 0 || SW == 0 || SH == 0)
        return;
      bool flipX = false, flipY = false;
      if (W < 0) { X += W + 1; W = -W; flipX = !flipX; }
      if (H < 0) { Y += H + 1; H = -H; flipY = !flipY; }
      if (SW < 0) { SX += SW + 1; SW = -SW; flipX = !flipX; }
      if (SH < 0) { SY += SH + 1; SH = -SH; flipY = !flipY; }
      TRect dev = DeviceRect(X, Y, X + W, Y + H, 0);
      if (IsEmpty(dev))
        return;
      int[] src = null;
      int srcW = 0, srcH = 0;
      if (Source != null)
      {
        if (Source.Empty)
          return;
        src = Source.Bits;
        srcW = Source.Width;
        srcH = Source.Height;
        if (Source == Bitmap)
          src = (int[])src.Clone();
      }
      int[] bits = Bitmap.Bits;
      int sw = Bitmap.Width, bw = dev.Right - dev.Left;
      bool[] clip = ClipMask(dev);
      int code = (Rop >> 16) & 0xFF;
      int pattern = SwapRB(Unit.ColorToRGB(Brush.Color) & 0xFFFFFF);
      int transparent = TransparentRgb < 0 ? -1 : SwapRB(TransparentRgb & 0xFFFFFF);
      int x0 = X + OffsetX, y0 = Y + OffsetY;
      for (int y = dev.Top; y < dev.Bottom; y++)
      {
        int j = y - y0;
        int sy = SY + (int)(((flipY ? H - 1 - j : j) + 0.5) * SH / H);
        if (src != null && (sy < 0 || sy >= srcH))
          continue;
        for (int x = dev.Left; x < dev.Right; x++)
        {
          if (clip != null && !clip[(y - dev.Top) * bw + x - dev.Left])
            continue;
          int i = x - x0;
          int sx = SX + (int)(((flipX ? W - 1 - i : i) + 0.5) * SW / W);
          int s = 0, sFull = 0;
          if (src != null)
          {
            if (sx < 0 || sx >= srcW)
              continue;
            sFull = src[sy * srcW + sx];
            s = sFull & 0xFFFFFF;
            if (s == transparent)
              continue;
          }
          int di = (y + OriginY) * sw + x + OriginX;
          if (code == 0xCC)
            bits[di] = sFull;
          else
            bits[di] = (bits[di] & ~0xFFFFFF) | ApplyRop3(code, pattern, s, bits[di] & 0xFFFFFF);
        }
      }
    }

    /// <summary>Blends ARGB pixels (SW x SH, row by row) into logical (X, Y, W, H), stretched, by their alpha.</summary>
    internal void AlphaBlt(int X, int Y, int W, int H, int[] Argb, int SW, int SH)
    {
      if (W <= 0 || H <= 0 || SW <= 0 || SH <= 0)
        return;
      TRect dev = DeviceRect(X, Y, X + W, Y + H, 0);
      if (IsEmpty(dev))
        return;
      int[] bits = Bitmap.Bits;
      int sw = Bitmap.Width, bw = dev.Right - dev.Left;
      bool[] clip = ClipMask(dev);
      int x0 = X + OffsetX, y0 = Y + OffsetY;
      for (int y = dev.Top; y < dev.Bottom; y++)
      {
        int sy = (int)((y - y0 + 0.5) * SH / H);
        for (int x = dev.Left; x < dev.Right; x++)
        {
          if (clip != null && !clip[(y - dev.Top) * bw + x - dev.Left])
            continue;
          int sx = (int)((x - x0 + 0.5) * SW / W);
          int s = Argb[sy * SW + sx];
          int a = (s >> 24) & 0xFF;
          if (a == 0)
            continue;
          int di = (y + OriginY) * sw + x + OriginX;
          int d = bits[di];
          int r = (((s >> 16) & 0xFF) * a + ((d >> 16) & 0xFF) * (255 - a)) / 255;
          int g = (((s >> 8) & 0xFF) * a + ((d >> 8) & 0xFF) * (255 - a)) / 255;
          int b = ((s & 0xFF) * a + (d & 0xFF) * (255 - a)) / 255;
          bits[di] = (d & ~0xFFFFFF) | (r << 16) | (g << 8) | b;
        }
      }
    }
  }
}
