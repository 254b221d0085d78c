// Stand-in for Borland.Vcl.Windows: the drawing functions of the Windows API (FillRect, FrameRect,
// Rectangle, Polygon, DrawEdge with its BDR_* / BF_* flags, DrawFrameControl with its DFC_* / DFCS_*
// kinds and states). They draw through the DeviceContext of a DC handle with the brush of a brush
// handle, in the classic grey 3D colours of the system colour scheme: edges one pixel per ring,
// check boxes, radio buttons, push buttons, scroll arrows, size grips, caption buttons and menu
// glyphs as Windows 2000 drew them.
using System;
using System.Collections.Generic;
using Borland.Delphi.System;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;

namespace Borland.Vcl.Windows
{
  public partial class Unit
  {
    // DrawEdge edges.
    public const int BDR_RAISEDOUTER = 0x1, BDR_SUNKENOUTER = 0x2, BDR_RAISEDINNER = 0x4, BDR_SUNKENINNER = 0x8,
      BDR_OUTER = 0x3, BDR_INNER = 0xC, BDR_RAISED = 0x5, BDR_SUNKEN = 0xA,
      EDGE_RAISED = 0x5, EDGE_SUNKEN = 0xA, EDGE_ETCHED = 0x6, EDGE_BUMP = 0x9;

    // DrawEdge flags.
    public const int BF_LEFT = 0x1, BF_TOP = 0x2, BF_RIGHT = 0x4, BF_BOTTOM = 0x8, BF_TOPLEFT = 0x3,
      BF_TOPRIGHT = 0x6, BF_BOTTOMLEFT = 0x9, BF_BOTTOMRIGHT = 0xC, BF_RECT = 0xF, BF_DIAGONAL = 0x10,
      BF_MIDDLE = 0x800, BF_SOFT = 0x1000, BF_ADJUST = 0x2000, BF_FLAT = 0x4000, BF_MONO = 0x8000;

    // DrawFrameControl kinds.
    public const int DFC_CAPTION = 1, DFC_MENU = 2, DFC_SCROLL = 3, DFC_BUTTON = 4, DFC_POPUPMENU = 5;

    // DrawFrameControl states: the glyph (by kind) and the look.
    public const int DFCS_CAPTIONCLOSE = 0x0, DFCS_CAPTIONMIN = 0x1, DFCS_CAPTIONMAX = 0x2,
      DFCS_CAPTIONRESTORE = 0x3, DFCS_CAPTIONHELP = 0x4,
      DFCS_MENUARROW = 0x0, DFCS_MENUCHECK = 0x1, DFCS_MENUBULLET = 0x2, DFCS_MENUARROWRIGHT = 0x4,
      DFCS_SCROLLUP = 0x0, DFCS_SCROLLDOWN = 0x1, DFCS_SCROLLLEFT = 0x2, DFCS_SCROLLRIGHT = 0x3,
      DFCS_SCROLLCOMBOBOX = 0x5, DFCS_SCROLLSIZEGRIP = 0x8, DFCS_SCROLLSIZEGRIPRIGHT = 0x10,
      DFCS_BUTTONCHECK = 0x0, DFCS_BUTTONRADIOIMAGE = 0x1, DFCS_BUTTONRADIOMASK = 0x2, DFCS_BUTTONRADIO = 0x4,
      DFCS_BUTTON3STATE = 0x8, DFCS_BUTTONPUSH = 0x10,
      DFCS_INACTIVE = 0x100, DFCS_PUSHED = 0x200, DFCS_CHECKED = 0x400, DFCS_TRANSPARENT = 0x800,
      DFCS_HOT = 0x1000, DFCS_ADJUSTRECT = 0x2000, DFCS_FLAT = 0x4000, DFCS_MONO = 0x8000;

    /// <summary>The RGB value of system colour Index.</summary>
    static int Sys(int Index)
    {
      return GdiObjects.GetSysColor(Index);
    }

    /// <summary>Fills a rectangle (logical coordinates) with a colour.</summary>
    static void FillSolid(DeviceContext dc, TRect R, int Rgb)
    {
      if (R.Right <= R.Left || R.Bottom <= R.Top) return;
      var brush = new TBrush();
      brush.Color = (TColor)(Rgb & 0xFFFFFF);
      dc.FillRect(R, brush);
      brush.Free();
    }

    /// <summary>Pixels to paint, gathered first and then filled row by row in runs of one colour.</summary>
    sealed class PixelGrid
    {
      readonly int FLeft, FTop, FWidth, FHeight;
      readonly int[] FColors;

      public PixelGrid(TRect R)
      {
        FLeft = R.Left;
        FTop = R.Top;
        FWidth = Math.Max(0, R.Right - R.Left);
        FHeight = Math.Max(0, R.Bottom - R.Top);
        FColors = new int[FWidth * FHeight];
        for (int i = 0; i < FColors.Length; i++) FColors[i] = -1;
      }

      public int Width { get { return FWidth; } }
      public int Height { get { return FHeight; } }

      /// <summary>Sets pixel (X, Y) of the grid (grid coordinates); outside it nothing happens.</summary>
      public void Set(int X, int Y, int Rgb)
      {
        if (X >= 0 && Y >= 0 && X < FWidth && Y < FHeight) FColors[Y * FWidth + X] = Rgb & 0xFFFFFF;
      }

      public void Fill(int Rgb)
      {
        for (int i = 0; i < FColors.Length; i++) FColors[i] = Rgb & 0xFFFFFF;
      }

      public void Paint(DeviceContext dc)
      {
        for (int y = 0; y < FHeight; y++)
        {
          int x = 0;
          while (x < FWidth)
          {
            int c = FColors[y * FWidth + x], end = x + 1;
            while (end < FWidth && FColors[y * FWidth + end] == c) end++;
            if (c >= 0) FillSolid(dc, new TRect(FLeft + x, FTop + y, FLeft + end, FTop + y + 1), c);
            x = end;
          }
        }
      }
    }

    // ---- Rectangles and polygons --------------------------------------------------------------

    /// <summary>Fills the rectangle (right and bottom left out) with the brush (or the system colour brush COLOR_* + 1).</summary>
    public static int FillRect(uint hDC, ref TRect lprc, uint hbr)
    {
      DeviceContext dc = DCOf(hDC);
      TBrush brush = BrushOf(hbr);
      if (dc == null || brush == null) return 0;
      dc.FillRect(lprc, brush);
      return 1;
    }

    /// <summary>A one pixel frame just inside the rectangle, in the brush.</summary>
    public static int FrameRect(uint hDC, ref TRect lprc, uint hbr)
    {
      DeviceContext dc = DCOf(hDC);
      TBrush brush = BrushOf(hbr);
      if (dc == null || brush == null) return 0;
      dc.FrameRect(lprc, brush);
      return 1;
    }

    /// <summary>A rectangle outlined with the DC's pen and filled with its brush.</summary>
    public static BOOL Rectangle(uint DC, int X1, int Y1, int X2, int Y2)
    {
      DeviceContext dc = DCOf(DC);
      if (dc == null) return false;
      dc.Rectangle(X1, Y1, X2, Y2);
      return true;
    }

    /// <summary>The polygon of the first Count points, outlined with the DC's pen and filled with its brush.</summary>
    public static BOOL Polygon(uint DC, TPoint[] Points, int Count)
    {
      DeviceContext dc = DCOf(DC);
      if (dc == null || Points == null || Count < 2 || Count > Points.Length) return false;
      var pts = new TPoint[Count];
      Array.Copy(Points, pts, Count);
      dc.Polygon(pts);
      return true;
    }

    // ---- Edges --------------------------------------------------------------------------------

    /// <summary>One ring of an edge: the top and left lines in one colour, then the bottom and right in another.</summary>
    static void EdgeRing(DeviceContext dc, ref TRect R, int Flags, int TopLeft, int BottomRight)
    {
      if ((Flags & BF_TOP) != 0) FillSolid(dc, new TRect(R.Left, R.Top, R.Right, R.Top + 1), TopLeft);
      if ((Flags & BF_LEFT) != 0) FillSolid(dc, new TRect(R.Left, R.Top, R.Left + 1, R.Bottom), TopLeft);
      if ((Flags & BF_BOTTOM) != 0) FillSolid(dc, new TRect(R.Left, R.Bottom - 1, R.Right, R.Bottom), BottomRight);
      if ((Flags & BF_RIGHT) != 0) FillSolid(dc, new TRect(R.Right - 1, R.Top, R.Right, R.Bottom), BottomRight);
      if ((Flags & BF_TOP) != 0) R.Top++;
      if ((Flags & BF_LEFT) != 0) R.Left++;
      if ((Flags & BF_BOTTOM) != 0) R.Bottom--;
      if ((Flags & BF_RIGHT) != 0) R.Right--;
    }

    /// <summary>
    ///  Draws the 3D edge of a rectangle: an outer ring (BDR_RAISEDOUTER or BDR_SUNKENOUTER) and an
    ///  inner one (BDR_RAISEDINNER or BDR_SUNKENINNER) on the sides of grfFlags (BF_LEFT, BF_TOP,
    ///  BF_RIGHT, BF_BOTTOM), BF_SOFT, BF_FLAT and BF_MONO changing the colours; BF_MIDDLE fills
    ///  the inside, BF_ADJUST leaves the rectangle as the inside. Diagonal edges are drawn as
    ///  plain ones.
    /// </summary>
    public static BOOL DrawEdge(uint hdc, ref TRect qrc, uint edge, uint grfFlags)
    {
      DeviceContext dc = DCOf(hdc);
      if (dc == null) return false;
      int e = (int)edge, f = (int)grfFlags;
      bool soft = (f & BF_SOFT) != 0, flat = (f & BF_FLAT) != 0, mono = (f & BF_MONO) != 0;
      TRect r = qrc;
      if ((e & BDR_OUTER) != 0)
      {
        int tl, br;
        if (flat || mono)
          tl = br = mono ? Sys(COLOR_WINDOWFRAME) : Sys(COLOR_BTNSHADOW);
        else if ((e & BDR_RAISEDOUTER) != 0)
        {
          tl = soft ? Sys(COLOR_BTNHIGHLIGHT) : Sys(COLOR_3DLIGHT);
          br = Sys(COLOR_3DDKSHADOW);
        }
        else
        {
          tl = soft ? Sys(COLOR_3DDKSHADOW) : Sys(COLOR_BTNSHADOW);
          br = Sys(COLOR_BTNHIGHLIGHT);
        }
        EdgeRing(dc, ref r, f, tl, br);
      }
      if ((e & BDR_INNER) != 0)
      {
        int tl, br;
        if (flat || mono)
          tl = br = mono ? Sys(COLOR_WINDOW) : Sys(COLOR_BTNFACE);
        else if ((e & BDR_RAISEDINNER) != 0)
        {
          tl = soft ? Sys(COLOR_3DLIGHT) : Sys(COLOR_BTNHIGHLIGHT);
          br = Sys(COLOR_BTNSHADOW);
        }
        else
        {
          tl = soft ? Sys(COLOR_BTNSHADOW) : Sys(COLOR_3DDKSHADOW);
          br = Sys(COLOR_3DLIGHT);
        }
        EdgeRing(dc, ref r, f, tl, br);
      }
      if ((f & BF_MIDDLE) != 0)
        FillSolid(dc, r, mono || flat ? Sys(COLOR_WINDOW) : Sys(COLOR_BTNFACE));
      if ((f & BF_ADJUST) != 0) qrc = r;
      return true;
    }

    // ---- Frame controls -----------------------------------------------------------------------

    // The check mark: 7 x 7 pixels, row by row.
    static readonly string[] CheckGlyph = { "......X", ".....XX", "X...XXX", "XX.XXX.", "XXXXX..", ".XXX...", "..X...." };

    /// <summary>The largest square centred in a rectangle.</summary>
    static TRect CentredSquare(TRect R)
    {
      int s = Math.Max(0, Math.Min(R.Right - R.Left, R.Bottom - R.Top));
      int l = R.Left + (R.Right - R.Left - s) / 2, t = R.Top + (R.Bottom - R.Top - s) / 2;
      return new TRect(l, t, l + s, t + s);
    }

    /// <summary>Draws a 7 x 7 glyph, scaled by whole pixels, centred in R.</summary>
    static void DrawGlyph(DeviceContext dc, TRect R, string[] Glyph, int Rgb, int OffsetX = 0, int OffsetY = 0)
    {
      int w = R.Right - R.Left, h = R.Bottom - R.Top;
      int k = Math.Max(1, Math.Min(w, h) / 9);
      int gw = Glyph[0].Length * k, gh = Glyph.Length * k;
      var grid = new PixelGrid(new TRect(R.Left + (w - gw) / 2 + OffsetX, R.Top + (h - gh) / 2 + OffsetY, R.Left + (w - gw) / 2 + gw + OffsetX, R.Top + (h - gh) / 2 + gh + OffsetY));
      for (int y = 0; y < gh; y++)
        for (int x = 0; x < gw; x++)
          if (Glyph[y / k][x / k] == 'X') grid.Set(x, y, Rgb);
      grid.Paint(dc);
    }

    /// <summary>A triangle pointing in Direction (0 up, 1 down, 2 left, 3 right) centred in R.</summary>
    static void DrawArrow(DeviceContext dc, TRect R, int Direction, int Rgb, int Offset)
    {
      int w = R.Right - R.Left, h = R.Bottom - R.Top;
      int n = Math.Max(1, (Math.Min(w, h) - 2) / 3);
      bool vertical = Direction < 2;
      int gw = vertical ? 2 * n - 1 : n, gh = vertical ? n : 2 * n - 1;
      int left = R.Left + (w - gw) / 2 + Offset, top = R.Top + (h - gh) / 2 + Offset;
      var grid = new PixelGrid(new TRect(left, top, left + gw, top + gh));
      for (int i = 0; i < n; i++)
      {
        // Row i from the tip: 2i+1 pixels wide.
        int tip = Direction == 0 || Direction == 2 ? i : n - 1 - i;
        for (int j = n - 1 - i; j <= n - 1 + i; j++)
          if (vertical) grid.Set(j, tip, Rgb);
          else grid.Set(tip, j, Rgb);
      }
      grid.Paint(dc);
    }

    /// <summary>The face of a push button: raised, or sunken when pushed; flat and mono looks as asked. Returns the inside.</summary>
    static TRect ButtonFace(DeviceContext dc, TRect R, int State)
    {
      bool pushed = (State & (DFCS_PUSHED | DFCS_CHECKED)) != 0;
      int flags = BF_RECT | BF_MIDDLE | BF_ADJUST | BF_SOFT;
      if ((State & DFCS_FLAT) != 0) flags |= BF_FLAT;
      if ((State & DFCS_MONO) != 0) flags |= BF_MONO;
      uint hdc = dc.Handle;
      if (pushed && (State & (DFCS_FLAT | DFCS_MONO)) == 0)
        DrawEdge(hdc, ref R, BDR_SUNKENOUTER | BDR_SUNKENINNER, (uint)(flags & ~BF_SOFT));
      else
        DrawEdge(hdc, ref R, pushed ? (uint)EDGE_SUNKEN : BDR_RAISEDOUTER | BDR_RAISEDINNER, (uint)flags);
      if ((State & DFCS_CHECKED) != 0 && (State & DFCS_PUSHED) == 0)
      {
        // A checked (down) button shows a dither of face and highlight.
        var grid = new PixelGrid(R);
        for (int y = 0; y < grid.Height; y++)
          for (int x = 0; x < grid.Width; x++)
            grid.Set(x, y, ((x + y) & 1) == 0 ? Sys(COLOR_BTNHIGHLIGHT) : Sys(COLOR_BTNFACE));
        grid.Paint(dc);
      }
      return R;
    }

    static void DrawCheckBox(DeviceContext dc, TRect R, int State)
    {
      TRect box = CentredSquare(R);
      if (box.Right - box.Left < 3) return;
      uint hdc = dc.Handle;
      if ((State & (DFCS_FLAT | DFCS_MONO)) != 0)
        DrawEdge(hdc, ref box, BDR_SUNKENOUTER, (uint)(BF_RECT | BF_ADJUST | ((State & DFCS_MONO) != 0 ? BF_MONO : BF_FLAT)));
      else
        DrawEdge(hdc, ref box, EDGE_SUNKEN, BF_RECT | BF_ADJUST);
      bool grey = (State & (DFCS_INACTIVE | DFCS_PUSHED)) != 0;
      bool third = (State & DFCS_BUTTON3STATE) != 0 && (State & DFCS_CHECKED) != 0;
      if (third)
      {
        var grid = new PixelGrid(box);
        for (int y = 0; y < grid.Height; y++)
          for (int x = 0; x < grid.Width; x++)
            grid.Set(x, y, ((x + y) & 1) == 0 ? Sys(COLOR_BTNHIGHLIGHT) : Sys(COLOR_BTNFACE));
        grid.Paint(dc);
      }
      else if ((State & DFCS_TRANSPARENT) == 0)
        FillSolid(dc, box, grey ? Sys(COLOR_BTNFACE) : Sys(COLOR_WINDOW));
      if ((State & DFCS_CHECKED) != 0)
        DrawGlyph(dc, box, CheckGlyph, (State & DFCS_INACTIVE) != 0 || third ? Sys(COLOR_BTNSHADOW) : Sys(COLOR_WINDOWTEXT));
    }

    static void DrawRadio(DeviceContext dc, TRect R, int State)
    {
      TRect box = CentredSquare(R);
      int s = box.Right - box.Left;
      if (s < 4) return;
      var grid = new PixelGrid(box);
      double c = s / 2.0, radius = s / 2.0;
      bool mask = (State & 0xF) == DFCS_BUTTONRADIOMASK, flat = (State & (DFCS_FLAT | DFCS_MONO)) != 0;
      bool grey = (State & (DFCS_INACTIVE | DFCS_PUSHED)) != 0, checkedDot = (State & DFCS_CHECKED) != 0;
      for (int y = 0; y < s; y++)
        for (int x = 0; x < s; x++)
        {
          double dx = x + 0.5 - c, dy = y + 0.5 - c, d = Math.Sqrt(dx * dx + dy * dy);
          bool topLeft = x + y < s - 1;
          if (mask)
          {
            grid.Set(x, y, d < radius ? 0 : 0xFFFFFF);
            continue;
          }
          if (d >= radius) continue;
          if (d >= radius - 1)
            grid.Set(x, y, flat ? Sys(COLOR_BTNSHADOW) : topLeft ? Sys(COLOR_BTNSHADOW) : Sys(COLOR_BTNHIGHLIGHT));
          else if (d >= radius - 2 && !flat)
            grid.Set(x, y, topLeft ? Sys(COLOR_3DDKSHADOW) : Sys(COLOR_3DLIGHT));
          else if (checkedDot && d < Math.Max(1, radius / 3))
            grid.Set(x, y, (State & DFCS_INACTIVE) != 0 ? Sys(COLOR_BTNSHADOW) : Sys(COLOR_WINDOWTEXT));
          else if ((State & DFCS_TRANSPARENT) == 0)
            grid.Set(x, y, grey ? Sys(COLOR_BTNFACE) : Sys(COLOR_WINDOW));
        }
      grid.Paint(dc);
    }

    static void DrawSizeGrip(DeviceContext dc, TRect R, int State)
    {
      if ((State & DFCS_TRANSPARENT) == 0) FillSolid(dc, R, Sys(COLOR_BTNFACE));
      int w = R.Right - R.Left, h = R.Bottom - R.Top, size = Math.Min(w, h);
      var grid = new PixelGrid(R);
      bool right = (State & DFCS_SCROLLSIZEGRIPRIGHT) != 0;
      for (int y = 0; y < h; y++)
        for (int x = 0; x < w; x++)
        {
          int d = (right ? x : w - 1 - x) + (h - 1 - y);
          if (d < 1 || d >= size - 1) continue;
          int phase = d % 4;
          if (phase == 1 || phase == 2) grid.Set(x, y, Sys(COLOR_BTNSHADOW));
          else if (phase == 3) grid.Set(x, y, Sys(COLOR_BTNHIGHLIGHT));
        }
      grid.Paint(dc);
    }

    static void DrawCaptionGlyph(DeviceContext dc, TRect R, int Glyph, int Rgb, int Offset)
    {
      int w = R.Right - R.Left, h = R.Bottom - R.Top;
      int s = Math.Max(3, Math.Min(w, h) - 4);
      int l = R.Left + (w - s) / 2 + Offset, t = R.Top + (h - s) / 2 + Offset;
      var grid = new PixelGrid(new TRect(l, t, l + s, t + s));
      int thick = Math.Max(1, s / 8);
      switch (Glyph)
      {
        case DFCS_CAPTIONCLOSE:
          for (int i = 1; i < s - 1; i++)
            for (int k = 0; k <= thick; k++)
            {
              grid.Set(i + k - thick / 2, i, Rgb);
              grid.Set(s - 1 - i + k - thick / 2, i, Rgb);
            }
          break;
        case DFCS_CAPTIONMIN:
          for (int y = s - 1 - thick; y < s - 1; y++)
            for (int x = 1; x < s / 2 + 1; x++) grid.Set(x, y, Rgb);
          break;
        case DFCS_CAPTIONMAX:
          for (int x = 0; x < s; x++)
          {
            for (int y = 0; y <= thick; y++) grid.Set(x, y, Rgb);
            grid.Set(x, s - 1, Rgb);
          }
          for (int y = 0; y < s; y++) { grid.Set(0, y, Rgb); grid.Set(s - 1, y, Rgb); }
          break;
        case DFCS_CAPTIONRESTORE:
          int b = s * 2 / 3;
          for (int pass = 0; pass < 2; pass++)
          {
            int ox = pass == 0 ? s - b : 0, oy = pass == 0 ? 0 : s - b;
            for (int x = 0; x < b; x++)
            {
              for (int y = 0; y <= thick; y++) grid.Set(ox + x, oy + y, Rgb);
              grid.Set(ox + x, oy + b - 1, Rgb);
            }
            for (int y = 0; y < b; y++) { grid.Set(ox, oy + y, Rgb); grid.Set(ox + b - 1, oy + y, Rgb); }
          }
          break;
        default:
          // A question mark: a hook and a dot.
          int mid = s / 2;
          for (int x = mid - s / 4; x <= mid + s / 4; x++) grid.Set(x, 0, Rgb);
          for (int y = 0; y < s / 3; y++) grid.Set(mid + s / 4, y, Rgb);
          for (int y = s / 3; y < s * 2 / 3; y++) grid.Set(mid, y, Rgb);
          grid.Set(mid, s - 1, Rgb);
          break;
      }
      grid.Paint(dc);
    }

    static void DrawMenuGlyph(DeviceContext dc, TRect R, int Glyph)
    {
      FillSolid(dc, R, 0xFFFFFF);
      switch (Glyph)
      {
        case DFCS_MENUCHECK:
          DrawGlyph(dc, R, CheckGlyph, 0);
          break;
        case DFCS_MENUBULLET:
          TRect box = CentredSquare(R);
          int s = box.Right - box.Left, dot = Math.Max(2, s / 3);
          var grid = new PixelGrid(box);
          double c = s / 2.0;
          for (int y = 0; y < s; y++)
            for (int x = 0; x < s; x++)
            {
              double dx = x + 0.5 - c, dy = y + 0.5 - c;
              if (Math.Sqrt(dx * dx + dy * dy) < dot / 2.0 + 0.3) grid.Set(x, y, 0);
            }
          grid.Paint(dc);
          break;
        case DFCS_MENUARROWRIGHT:
          DrawArrow(dc, R, 2, 0, 0);
          break;
        default:
          DrawArrow(dc, R, 3, 0, 0);
          break;
      }
    }

    /// <summary>
    ///  Draws a frame control of kind uType (DFC_BUTTON: check box, 3-state box, radio button,
    ///  push button; DFC_SCROLL: arrow buttons, combo box button, size grips; DFC_CAPTION: close,
    ///  minimize, maximize, restore, help buttons; DFC_MENU / DFC_POPUPMENU: arrow, check and
    ///  bullet glyphs) in state uState (DFCS_INACTIVE, DFCS_PUSHED, DFCS_CHECKED, DFCS_FLAT,
    ///  DFCS_MONO, DFCS_TRANSPARENT; DFCS_ADJUSTRECT leaves the rectangle as the inside).
    /// </summary>
    public static BOOL DrawFrameControl(uint DC, ref TRect Rect, uint uType, uint uState)
    {
      DeviceContext dc = DCOf(DC);
      if (dc == null) return false;
      int state = (int)uState, glyph = state & 0xFF;
      TRect r = Rect;
      bool inactive = (state & DFCS_INACTIVE) != 0;
      int offset = (state & DFCS_PUSHED) != 0 ? 1 : 0;
      switch ((int)uType)
      {
        case DFC_BUTTON:
          if ((glyph & DFCS_BUTTONPUSH) != 0)
            r = ButtonFace(dc, r, state);
          else if ((glyph & (DFCS_BUTTONRADIO | DFCS_BUTTONRADIOIMAGE | DFCS_BUTTONRADIOMASK)) != 0)
            DrawRadio(dc, r, state);
          else
            DrawCheckBox(dc, r, state);
          break;
        case DFC_SCROLL:
          if (glyph == DFCS_SCROLLSIZEGRIP || glyph == DFCS_SCROLLSIZEGRIPRIGHT)
          {
            DrawSizeGrip(dc, r, state);
            break;
          }
          {
            TRect inside = ButtonFace(dc, r, state & ~DFCS_CHECKED);
            int direction = glyph == DFCS_SCROLLCOMBOBOX ? 1 : glyph & 3;
            if (inactive)
            {
              DrawArrow(dc, inside, direction, Sys(COLOR_BTNHIGHLIGHT), offset + 1);
              DrawArrow(dc, inside, direction, Sys(COLOR_BTNSHADOW), offset);
            }
            else
              DrawArrow(dc, inside, direction, Sys(COLOR_BTNTEXT), offset);
            r = inside;
          }
          break;
        case DFC_CAPTION:
          {
            TRect inside = ButtonFace(dc, r, state & ~DFCS_CHECKED);
            if (inactive)
            {
              DrawCaptionGlyph(dc, inside, glyph, Sys(COLOR_BTNHIGHLIGHT), offset + 1);
              DrawCaptionGlyph(dc, inside, glyph, Sys(COLOR_BTNSHADOW), offset);
            }
            else
              DrawCaptionGlyph(dc, inside, glyph, Sys(COLOR_BTNTEXT), offset);
            r = inside;
          }
          break;
        case DFC_MENU:
        case DFC_POPUPMENU:
          DrawMenuGlyph(dc, r, glyph);
          break;
        default:
          return false;
      }
      if ((state & DFCS_ADJUSTRECT) != 0) Rect = r;
      return true;
    }
  }
}
