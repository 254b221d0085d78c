// Stand-in for Borland.Vcl.Windows: the region functions of the Windows API (CreateRectRgn,
// CreateRectRgnIndirect, CreateEllipticRgn, CreateRoundRectRgn, CreatePolygonRgn, ExtCreateRegion,
// CombineRgn, OffsetRgn, PtInRegion, GetRgnBox, GetRegionData, FillRgn), clipping (SelectClipRgn,
// ExtSelectClipRgn, GetClipRgn, GetClipBox, IntersectClipRect, ExcludeClipRect), paths (BeginPath,
// EndPath, WidenPath, PathToRegion) and window regions (SetWindowRgn, GetWindowRgn). A region
// handle stands for a System.Drawing.Region in GdiObjects made of whole pixels, as GDI's are: a
// shape is laid out row by row and a pixel belongs to it when its centre lies inside, so every
// region is a list of rectangles and combines, offsets and hit-tests exactly.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;
using SD = System.Drawing;

namespace Borland.Vcl.Windows
{
  /// <summary>Marks a value as a region handle (HRGN).</summary>
  [AttributeUsage(AttributeTargets.All)]
  public class HRGNAttribute : Attribute { }

  public partial class Unit
  {
    // CombineRgn modes.
    public const int RGN_AND = 1, RGN_OR = 2, RGN_XOR = 3, RGN_DIFF = 4, RGN_COPY = 5;
    // Region kinds (the results of the region functions); ERROR is failure.
    public const int ERROR = 0, NULLREGION = 1, SIMPLEREGION = 2, COMPLEXREGION = 3;
    // Polygon fill modes.
    public const int ALTERNATE = 1, WINDING = 2;
    /// <summary>The type of the rectangle list of RGNDATA.</summary>
    public const int RDH_RECTANGLES = 1;

    /// <summary>
    ///  A rectangle standing for "no limit" when a missing clip region is combined (a million
    ///  pixels each way: libgdiplus loses rectangles much larger than that).
    /// </summary>
    static readonly SD.Rectangle Everything = new SD.Rectangle(-(1 << 20), -(1 << 20), 1 << 21, 1 << 21);

    static readonly SD.Drawing2D.Matrix Identity = new SD.Drawing2D.Matrix();

    /// <summary>The region of a handle; null when the handle is not a region.</summary>
    static SD.Region RegionOf(uint hRgn)
    {
      return GdiObjects.Find(hRgn) as SD.Region;
    }

    static SD.Region EmptyRegion()
    {
      var r = new SD.Region();
      r.MakeEmpty();
      return r;
    }

    /// <summary>The rectangles of a region, row band by row band (whole pixels).</summary>
    internal static TRect[] RectsOf(SD.Region Region)
    {
      SD.RectangleF[] scans;
      lock (Identity)
        scans = Region.GetRegionScans(Identity);
      var rects = new List<TRect>(scans.Length);
      foreach (SD.RectangleF s in scans)
      {
        var r = new TRect((int)Math.Round(s.Left), (int)Math.Round(s.Top), (int)Math.Round(s.Right), (int)Math.Round(s.Bottom));
        if (r.Right > r.Left && r.Bottom > r.Top) rects.Add(r);
      }
      return rects.ToArray();
    }

    /// <summary>NULLREGION, SIMPLEREGION or COMPLEXREGION as the region has no, one or more rectangles.</summary>
    static int KindOf(SD.Region Region)
    {
      int n = RectsOf(Region).Length;
      return n == 0 ? NULLREGION : n == 1 ? SIMPLEREGION : COMPLEXREGION;
    }

    /// <summary>The smallest rectangle holding the region; all zero when it is empty.</summary>
    static TRect BoxOf(SD.Region Region)
    {
      TRect[] rects = RectsOf(Region);
      if (rects.Length == 0) return new TRect(0, 0, 0, 0);
      var box = rects[0];
      foreach (TRect r in rects)
      {
        box.Left = Math.Min(box.Left, r.Left);
        box.Top = Math.Min(box.Top, r.Top);
        box.Right = Math.Max(box.Right, r.Right);
        box.Bottom = Math.Max(box.Bottom, r.Bottom);
      }
      return box;
    }

    /// <summary>
    ///  The combination of two regions by a CombineRgn mode (RGN_AND, RGN_OR, RGN_XOR, RGN_DIFF),
    ///  worked out here band by band on their rectangles: libgdiplus loses rectangles in Xor,
    ///  Exclude and Complement of regions made of several.
    /// </summary>
    static SD.Region Combine(SD.Region A, SD.Region B, int Mode)
    {
      TRect[] a = RectsOf(A), b = RectsOf(B);
      var ys = new List<int>();
      foreach (TRect r in a) { ys.Add(r.Top); ys.Add(r.Bottom); }
      foreach (TRect r in b) { ys.Add(r.Top); ys.Add(r.Bottom); }
      ys.Sort();
      SD.Region result = EmptyRegion();
      List<int> pending = null;
      int pendingTop = 0, pendingBottom = 0;
      for (int i = 0; i + 1 < ys.Count; i++)
      {
        int y0 = ys[i], y1 = ys[i + 1];
        if (y1 <= y0) continue;
        List<int> spans = CombineSpans(SpansAt(a, y0), SpansAt(b, y0), Mode);
        if (pending != null && pendingBottom == y0 && SameSpans(pending, spans))
        {
          pendingBottom = y1;
          continue;
        }
        AddBand(result, pending, pendingTop, pendingBottom);
        pending = spans;
        pendingTop = y0;
        pendingBottom = y1;
      }
      AddBand(result, pending, pendingTop, pendingBottom);
      return result;
    }

    static void AddBand(SD.Region Region, List<int> Spans, int Top, int Bottom)
    {
      if (Spans == null) return;
      for (int k = 0; k + 1 < Spans.Count; k += 2)
        Region.Union(new SD.Rectangle(Spans[k], Top, Spans[k + 1] - Spans[k], Bottom - Top));
    }

    static bool SameSpans(List<int> a, List<int> b)
    {
      if (a.Count != b.Count) return false;
      for (int i = 0; i < a.Count; i++)
        if (a[i] != b[i]) return false;
      return true;
    }

    /// <summary>The x spans (start, end pairs, in order, merged) the rectangles cover in row Y.</summary>
    static List<int> SpansAt(TRect[] Rects, int Y)
    {
      var parts = new List<KeyValuePair<int, int>>();
      foreach (TRect r in Rects)
        if (r.Top <= Y && Y < r.Bottom && r.Right > r.Left)
          parts.Add(new KeyValuePair<int, int>(r.Left, r.Right));
      parts.Sort((p, q) => p.Key.CompareTo(q.Key));
      var spans = new List<int>();
      foreach (KeyValuePair<int, int> p in parts)
        if (spans.Count > 0 && p.Key <= spans[spans.Count - 1])
          spans[spans.Count - 1] = Math.Max(spans[spans.Count - 1], p.Value);
        else
        {
          spans.Add(p.Key);
          spans.Add(p.Value);
        }
      return spans;
    }

    static bool Inside(List<int> Spans, int X)
    {
      for (int k = 0; k + 1 < Spans.Count; k += 2)
        if (Spans[k] <= X && X < Spans[k + 1]) return true;
      return false;
    }

    /// <summary>Two span lists combined by a CombineRgn mode.</summary>
    static List<int> CombineSpans(List<int> A, List<int> B, int Mode)
    {
      var xs = new List<int>(A);
      xs.AddRange(B);
      xs.Sort();
      var result = new List<int>();
      for (int i = 0; i + 1 < xs.Count; i++)
      {
        int x0 = xs[i], x1 = xs[i + 1];
        if (x1 <= x0) continue;
        bool a = Inside(A, x0), b = Inside(B, x0), inside;
        switch (Mode)
        {
          case RGN_AND: inside = a && b; break;
          case RGN_OR: inside = a || b; break;
          case RGN_XOR: inside = a != b; break;
          default: inside = a && !b; break;
        }
        if (!inside) continue;
        if (result.Count > 0 && result[result.Count - 1] == x0)
          result[result.Count - 1] = x1;
        else
        {
          result.Add(x0);
          result.Add(x1);
        }
      }
      return result;
    }

    /// <summary>Replaces the region's contents with those of Source.</summary>
    static void Assign(SD.Region Dest, SD.Region Source)
    {
      Dest.MakeEmpty();
      Dest.Union(Source);
    }

    /// <summary>Gives a region a handle.</summary>
    static uint NewRegion(SD.Region Region)
    {
      return GdiObjects.Add(Region);
    }

    // ---- Laying shapes out in pixels ----------------------------------------------------------

    /// <summary>
    ///  Pixel rows of a shape: for each row from Top, the spans [start, end) of pixels inside. A
    ///  region is made of them, rows with the same spans joined into one band.
    /// </summary>
    sealed class PixelRows
    {
      readonly int FTop;
      readonly List<List<int>> FRows = new List<List<int>>();

      public PixelRows(int Top) { FTop = Top; }

      /// <summary>Adds the next row's spans (pairs of start and end, in order).</summary>
      public void AddRow(List<int> Spans) { FRows.Add(Spans); }

      static bool Same(List<int> a, List<int> b)
      {
        if (a.Count != b.Count) return false;
        for (int i = 0; i < a.Count; i++)
          if (a[i] != b[i]) return false;
        return true;
      }

      public SD.Region ToRegion()
      {
        SD.Region region = EmptyRegion();
        int i = 0;
        while (i < FRows.Count)
        {
          int j = i + 1;
          while (j < FRows.Count && Same(FRows[i], FRows[j])) j++;
          List<int> spans = FRows[i];
          for (int k = 0; k + 1 < spans.Count; k += 2)
            if (spans[k + 1] > spans[k])
              region.Union(new SD.Rectangle(spans[k], FTop + i, spans[k + 1] - spans[k], j - i));
          i = j;
        }
        return region;
      }
    }

    /// <summary>The first pixel whose centre lies at or right of X.</summary>
    static int PixelAt(double X)
    {
      return (int)Math.Ceiling(X - 0.5);
    }

    /// <summary>
    ///  The pixels inside closed polygons (each an array of points) under a fill mode:
    ///  ALTERNATE (inside an odd number of times) or WINDING (any nonzero winding).
    /// </summary>
    static SD.Region PolygonsRegion(List<SD.PointF[]> Polygons, int FillMode)
    {
      double minY = double.MaxValue, maxY = double.MinValue;
      foreach (SD.PointF[] poly in Polygons)
        foreach (SD.PointF p in poly)
        {
          minY = Math.Min(minY, p.Y);
          maxY = Math.Max(maxY, p.Y);
        }
      if (minY > maxY) return EmptyRegion();
      int top = (int)Math.Floor(minY), bottom = (int)Math.Ceiling(maxY);
      var rows = new PixelRows(top);
      var crossings = new List<KeyValuePair<double, int>>();
      for (int y = top; y < bottom; y++)
      {
        double yc = y + 0.5;
        crossings.Clear();
        foreach (SD.PointF[] poly in Polygons)
          for (int i = 0; i < poly.Length; i++)
          {
            SD.PointF a = poly[i], b = poly[(i + 1) % poly.Length];
            if (a.Y == b.Y) continue;
            bool down = a.Y < b.Y;
            double y0 = down ? a.Y : b.Y, y1 = down ? b.Y : a.Y;
            if (yc < y0 || yc >= y1) continue;
            double x = a.X + (yc - a.Y) * (b.X - a.X) / (b.Y - a.Y);
            crossings.Add(new KeyValuePair<double, int>(x, down ? 1 : -1));
          }
        crossings.Sort((p, q) => p.Key.CompareTo(q.Key));
        var spans = new List<int>();
        int winding = 0;
        for (int i = 0; i < crossings.Count; i++)
        {
          bool wasInside = FillMode == WINDING ? winding != 0 : (i & 1) == 1;
          winding += crossings[i].Value;
          bool isInside = FillMode == WINDING ? winding != 0 : (i & 1) == 0;
          if (!wasInside && isInside)
            spans.Add(PixelAt(crossings[i].Key));
          else if (wasInside && !isInside)
          {
            int end = PixelAt(crossings[i].Key);
            if (end > spans[spans.Count - 1])
              spans.Add(end);
            else
              spans.RemoveAt(spans.Count - 1);
          }
        }
        // Joins touching spans so that equal rows compare equal.
        for (int i = 2; i + 1 < spans.Count; )
          if (spans[i] <= spans[i - 1])
          {
            spans[i - 1] = Math.Max(spans[i - 1], spans[i + 1]);
            spans.RemoveRange(i, 2);
          }
          else
            i += 2;
        rows.AddRow(spans);
      }
      return rows.ToRegion();
    }

    /// <summary>
    ///  The pixels of a rectangle (Left, Top)-(Right, Bottom) with corners cut by ellipses CornerW
    ///  wide and CornerH high (a whole ellipse when they are the rectangle's size).
    /// </summary>
    static SD.Region RoundedRegion(int Left, int Top, int Right, int Bottom, int CornerW, int CornerH)
    {
      if (Right < Left) { int t = Left; Left = Right; Right = t; }
      if (Bottom < Top) { int t = Top; Top = Bottom; Bottom = t; }
      int w = Right - Left, h = Bottom - Top;
      if (w <= 0 || h <= 0) return EmptyRegion();
      double rx = Math.Min(Math.Abs(CornerW), w) / 2.0, ry = Math.Min(Math.Abs(CornerH), h) / 2.0;
      var rows = new PixelRows(Top);
      for (int y = Top; y < Bottom; y++)
      {
        double yc = y + 0.5, inset = 0;
        if (rx > 0 && ry > 0)
        {
          double dy = 0;
          if (yc < Top + ry) dy = (Top + ry - yc) / ry;
          else if (yc > Bottom - ry) dy = (yc - (Bottom - ry)) / ry;
          if (dy >= 1)
          {
            rows.AddRow(new List<int>());
            continue;
          }
          inset = rx - rx * Math.Sqrt(1 - dy * dy);
        }
        int start = PixelAt(Left + inset), end = PixelAt(Right - inset);
        rows.AddRow(end > start ? new List<int> { start, end } : new List<int>());
      }
      return rows.ToRegion();
    }

    // ---- Making regions -----------------------------------------------------------------------

    /// <summary>A rectangular region (right and bottom edges left out).</summary>
    public static uint CreateRectRgn(int p1, int p2, int p3, int p4)
    {
      int l = Math.Min(p1, p3), t = Math.Min(p2, p4), r = Math.Max(p1, p3), b = Math.Max(p2, p4);
      return NewRegion(r > l && b > t ? new SD.Region(new SD.Rectangle(l, t, r - l, b - t)) : EmptyRegion());
    }

    public static uint CreateRectRgnIndirect(ref TRect p1)
    {
      return CreateRectRgn(p1.Left, p1.Top, p1.Right, p1.Bottom);
    }

    /// <summary>The region of the ellipse in the bounding rectangle.</summary>
    public static uint CreateEllipticRgn(int p1, int p2, int p3, int p4)
    {
      return NewRegion(RoundedRegion(p1, p2, p3, p4, Math.Abs(p3 - p1), Math.Abs(p4 - p2)));
    }

    /// <summary>A rectangle with corners rounded by ellipses p5 wide and p6 high.</summary>
    public static uint CreateRoundRectRgn(int p1, int p2, int p3, int p4, int p5, int p6)
    {
      return NewRegion(RoundedRegion(p1, p2, p3, p4, p5, p6));
    }

    /// <summary>The region inside the polygon of the first Count points, filled by ALTERNATE or WINDING.</summary>
    public static uint CreatePolygonRgn(TPoint[] Points, int Count, int FillMode)
    {
      if (Points == null || Count < 2 || Count > Points.Length) return 0;
      var poly = new SD.PointF[Count];
      for (int i = 0; i < Count; i++) poly[i] = new SD.PointF(Points[i].X, Points[i].Y);
      return NewRegion(PolygonsRegion(new List<SD.PointF[]> { poly }, FillMode));
    }

    /// <summary>
    ///  A region of RGNDATA (a 32 byte header: size, type, count, rectangles' size, bounds; then
    ///  the rectangles) at Data, Count bytes long; the XFORM at p1, if any, maps it first.
    /// </summary>
    public static uint ExtCreateRegion(IntPtr p1, uint Count, IntPtr Data)
    {
      if (Data == IntPtr.Zero || Count < 32) return 0;
      int headerSize = Marshal.ReadInt32(Data, 0), type = Marshal.ReadInt32(Data, 4), n = Marshal.ReadInt32(Data, 8);
      if (headerSize < 32 || type != RDH_RECTANGLES || n < 0 || headerSize + 16L * n > Count) return 0;
      float[] xf = null;
      if (p1 != IntPtr.Zero)
      {
        xf = new float[6];
        Marshal.Copy(p1, xf, 0, 6);
      }
      SD.Region region = EmptyRegion();
      var polys = new List<SD.PointF[]>();
      for (int i = 0; i < n; i++)
      {
        int off = headerSize + 16 * i;
        int l = Marshal.ReadInt32(Data, off), t = Marshal.ReadInt32(Data, off + 4), r = Marshal.ReadInt32(Data, off + 8), b = Marshal.ReadInt32(Data, off + 12);
        if (r <= l || b <= t) continue;
        if (xf == null)
          region.Union(new SD.Rectangle(l, t, r - l, b - t));
        else
        {
          // XFORM: x' = eM11 x + eM21 y + eDx, y' = eM12 x + eM22 y + eDy.
          Func<float, float, SD.PointF> map = (x, y) => new SD.PointF(xf[0] * x + xf[2] * y + xf[4], xf[1] * x + xf[3] * y + xf[5]);
          polys.Add(new[] { map(l, t), map(r, t), map(r, b), map(l, b) });
        }
      }
      if (xf != null)
      {
        region.Dispose();
        region = PolygonsRegion(polys, WINDING);
      }
      return NewRegion(region);
    }

    /// <summary>
    ///  The region as RGNDATA: with no buffer (Data zero) or Count 0, the size it needs; else
    ///  writes it to Data and returns its size, or 0 when Count is too small.
    /// </summary>
    public static uint GetRegionData(uint RGN, uint Count, IntPtr Data)
    {
      SD.Region region = RegionOf(RGN);
      if (region == null) return 0;
      TRect[] rects = RectsOf(region);
      uint size = 32 + 16 * (uint)rects.Length;
      if (Data == IntPtr.Zero || Count == 0) return size;
      if (Count < size) return 0;
      TRect box = BoxOf(region);
      int[] header = { 32, RDH_RECTANGLES, rects.Length, 16 * rects.Length, box.Left, box.Top, box.Right, box.Bottom };
      Marshal.Copy(header, 0, Data, header.Length);
      for (int i = 0; i < rects.Length; i++)
        Marshal.Copy(new[] { rects[i].Left, rects[i].Top, rects[i].Right, rects[i].Bottom }, 0, Data + 32 + 16 * i, 4);
      return size;
    }

    // ---- Working with regions -----------------------------------------------------------------

    /// <summary>
    ///  Puts into region p1 the combination of p2 and p3 by p4 (RGN_AND, RGN_OR, RGN_XOR,
    ///  RGN_DIFF; RGN_COPY copies p2). Returns the kind of the result, or ERROR.
    /// </summary>
    public static int CombineRgn(uint p1, uint p2, uint p3, int p4)
    {
      SD.Region dest = RegionOf(p1), a = RegionOf(p2), b = p4 == RGN_COPY ? null : RegionOf(p3);
      if (dest == null || a == null || (p4 != RGN_COPY && b == null) || p4 < RGN_AND || p4 > RGN_COPY) return ERROR;
      using (SD.Region result = p4 == RGN_COPY ? a.Clone() : Combine(a, b, p4))
        Assign(dest, result);
      return KindOf(dest);
    }

    /// <summary>Moves the region by (XOffset, YOffset); returns its kind.</summary>
    public static int OffsetRgn(uint RGN, int XOffset, int YOffset)
    {
      SD.Region region = RegionOf(RGN);
      if (region == null) return ERROR;
      region.Translate(XOffset, YOffset);
      return KindOf(region);
    }

    /// <summary>True (1) when pixel (X, Y) is in the region.</summary>
    public static BOOL PtInRegion(uint RGN, int X, int Y)
    {
      SD.Region region = RegionOf(RGN);
      return region != null && region.IsVisible(X, Y);
    }

    /// <summary>The bounding rectangle of the region; returns its kind, or ERROR.</summary>
    public static int GetRgnBox(uint RGN, out TRect p2)
    {
      p2 = new TRect(0, 0, 0, 0);
      SD.Region region = RegionOf(RGN);
      if (region == null) return ERROR;
      p2 = BoxOf(region);
      return KindOf(region);
    }

    /// <summary>Fills the region (logical coordinates) with the brush, as FillRect fills a rectangle.</summary>
    public static BOOL FillRgn(uint DC, uint p2, uint p3)
    {
      DeviceContext dc = DCOf(DC);
      SD.Region region = RegionOf(p2);
      TBrush brush = BrushOf(p3);
      if (dc == null || region == null || brush == null) return false;
      foreach (TRect r in RectsOf(region))
        dc.FillRect(r, brush);
      return true;
    }

    // ---- Clipping -----------------------------------------------------------------------------

    /// <summary>The kind of the DC's clip: SIMPLEREGION without a clip region.</summary>
    static int ClipKind(DeviceContext dc)
    {
      return dc.ClipRegion == null ? SIMPLEREGION : KindOf(dc.ClipRegion);
    }

    /// <summary>Makes a copy of the region (device coordinates) the DC's clip region; 0 removes it.</summary>
    public static int SelectClipRgn(uint DC, uint p2)
    {
      return ExtSelectClipRgn(DC, p2, RGN_COPY);
    }

    /// <summary>
    ///  Combines the DC's clip region with the region by the mode (RGN_COPY replaces it; with no
    ///  region, RGN_COPY removes the clip). Returns the kind of the new clip, or ERROR.
    /// </summary>
    public static int ExtSelectClipRgn(uint DC, uint p2, int p3)
    {
      DeviceContext dc = DCOf(DC);
      if (dc == null) return ERROR;
      SD.Region region = p2 == 0 ? null : RegionOf(p2);
      if (p2 != 0 && region == null) return ERROR;
      if (region == null)
      {
        if (p3 != RGN_COPY) return ERROR;
        SetClip(dc, null);
        return SIMPLEREGION;
      }
      if (p3 < RGN_AND || p3 > RGN_COPY) return ERROR;
      SD.Region clip;
      if (p3 == RGN_COPY)
        clip = region.Clone();
      else
        // Without a clip region the DC draws everywhere.
        using (SD.Region current = dc.ClipRegion != null ? dc.ClipRegion.Clone() : new SD.Region(Everything))
          clip = Combine(current, region, p3);
      SetClip(dc, clip);
      return ClipKind(dc);
    }

    /// <summary>Sets the DC's clip region (the old one is left to the collector: others may hold it).</summary>
    static void SetClip(DeviceContext dc, SD.Region Clip)
    {
      dc.ClipRegion = Clip;
    }

    /// <summary>Narrows the clip to the rectangle (logical coordinates); returns the kind of the new clip.</summary>
    public static int IntersectClipRect(uint DC, int p2, int p3, int p4, int p5)
    {
      DeviceContext dc = DCOf(DC);
      if (dc == null) return ERROR;
      using (var r = new SD.Region(DeviceRectangle(dc, p2, p3, p4, p5)))
      using (SD.Region current = dc.ClipRegion != null ? dc.ClipRegion.Clone() : new SD.Region(Everything))
        SetClip(dc, Combine(current, r, RGN_AND));
      return ClipKind(dc);
    }

    /// <summary>Takes the rectangle (logical coordinates) out of the clip; returns the kind of the new clip.</summary>
    public static int ExcludeClipRect(uint DC, int p2, int p3, int p4, int p5)
    {
      DeviceContext dc = DCOf(DC);
      if (dc == null) return ERROR;
      using (var r = new SD.Region(DeviceRectangle(dc, p2, p3, p4, p5)))
      using (SD.Region current = dc.ClipRegion != null ? dc.ClipRegion.Clone() : new SD.Region(Everything))
        SetClip(dc, Combine(current, r, RGN_DIFF));
      return ClipKind(dc);
    }

    static SD.Rectangle DeviceRectangle(DeviceContext dc, int Left, int Top, int Right, int Bottom)
    {
      int l = Math.Min(Left, Right), t = Math.Min(Top, Bottom), r = Math.Max(Left, Right), b = Math.Max(Top, Bottom);
      return new SD.Rectangle(l + dc.OffsetX, t + dc.OffsetY, r - l, b - t);
    }

    /// <summary>Copies the DC's clip region into the region: 1; 0 when the DC has none; -1 on error.</summary>
    public static int GetClipRgn(uint DC, uint rgn)
    {
      DeviceContext dc = DCOf(DC);
      SD.Region region = RegionOf(rgn);
      if (dc == null || region == null) return -1;
      if (dc.ClipRegion == null) return 0;
      Assign(region, dc.ClipRegion);
      return 1;
    }

    /// <summary>The smallest rectangle (logical coordinates) around what drawing can reach; returns its kind.</summary>
    public static int GetClipBox(uint DC, out TRect Rect)
    {
      Rect = new TRect(0, 0, 0, 0);
      DeviceContext dc = DCOf(DC);
      if (dc == null) return ERROR;
      Rect = dc.ClipBox;
      if (Rect.Right <= Rect.Left || Rect.Bottom <= Rect.Top) return NULLREGION;
      return ClipKind(dc);
    }

    // ---- Paths --------------------------------------------------------------------------------

    /// <summary>Starts a path: lines, shapes and text draw nothing and go into the path instead.</summary>
    public static BOOL BeginPath(uint DC)
    {
      DeviceContext dc = DCOf(DC);
      if (dc == null) return false;
      dc.Path = new SD.Drawing2D.GraphicsPath();
      dc.InPath = true;
      return true;
    }

    /// <summary>Closes the path begun by BeginPath.</summary>
    public static BOOL EndPath(uint DC)
    {
      DeviceContext dc = DCOf(DC);
      if (dc == null || !dc.InPath) return false;
      dc.InPath = false;
      if (dc.Path == null) dc.Path = new SD.Drawing2D.GraphicsPath();
      return true;
    }

    /// <summary>The figures of a path as polylines (curves flattened), with whether each is closed.</summary>
    static List<KeyValuePair<SD.PointF[], bool>> Figures(SD.Drawing2D.GraphicsPath Path)
    {
      var figures = new List<KeyValuePair<SD.PointF[], bool>>();
      if (Path.PointCount == 0) return figures;
      using (var flat = (SD.Drawing2D.GraphicsPath)Path.Clone())
      {
        flat.Flatten(Identity, 0.25f);
        SD.PointF[] pts = flat.PathPoints;
        byte[] types = flat.PathTypes;
        var current = new List<SD.PointF>();
        for (int i = 0; i < pts.Length; i++)
        {
          if ((types[i] & 7) == 0 && current.Count > 0)
          {
            figures.Add(new KeyValuePair<SD.PointF[], bool>(current.ToArray(), false));
            current.Clear();
          }
          current.Add(pts[i]);
          if ((types[i] & 0x80) != 0)
          {
            figures.Add(new KeyValuePair<SD.PointF[], bool>(current.ToArray(), true));
            current.Clear();
          }
        }
        if (current.Count > 0)
          figures.Add(new KeyValuePair<SD.PointF[], bool>(current.ToArray(), false));
      }
      return figures;
    }

    /// <summary>
    ///  Turns the path into the area its lines cover when drawn with the DC's pen: a band as wide
    ///  as the pen along each line, with round joins and ends. The widened path is filled with
    ///  the winding rule by PathToRegion. (libgdiplus has no GdipWidenPath, so the outline is
    ///  built here.)
    /// </summary>
    public static BOOL WidenPath(uint DC)
    {
      DeviceContext dc = DCOf(DC);
      if (dc == null || dc.InPath || dc.Path == null) return false;
      float half = Math.Max(1, dc.Pen.Width) / 2f;
      var widened = new SD.Drawing2D.GraphicsPath(SD.Drawing2D.FillMode.Winding);
      int sides = Math.Max(8, Math.Min(64, (int)(half * 8)));
      foreach (KeyValuePair<SD.PointF[], bool> figure in Figures(dc.Path))
      {
        SD.PointF[] pts = figure.Key;
        // Lines run through pixel centres, as the pixels drawn for them do.
        var centre = new SD.PointF[pts.Length];
        for (int i = 0; i < pts.Length; i++) centre[i] = new SD.PointF(pts[i].X + 0.5f, pts[i].Y + 0.5f);
        int segments = figure.Value ? centre.Length : centre.Length - 1;
        for (int i = 0; i < segments; i++)
        {
          SD.PointF a = centre[i], b = centre[(i + 1) % centre.Length];
          double dx = b.X - a.X, dy = b.Y - a.Y, len = Math.Sqrt(dx * dx + dy * dy);
          if (len < 1e-6) continue;
          float nx = (float)(-dy / len * half), ny = (float)(dx / len * half);
          AddPositive(widened, new[]
          {
            new SD.PointF(a.X + nx, a.Y + ny), new SD.PointF(b.X + nx, b.Y + ny),
            new SD.PointF(b.X - nx, b.Y - ny), new SD.PointF(a.X - nx, a.Y - ny)
          });
        }
        foreach (SD.PointF p in centre)
        {
          var circle = new SD.PointF[sides];
          for (int k = 0; k < sides; k++)
          {
            double angle = 2 * Math.PI * k / sides;
            circle[k] = new SD.PointF((float)(p.X + half * Math.Cos(angle)), (float)(p.Y + half * Math.Sin(angle)));
          }
          AddPositive(widened, circle);
        }
      }
      dc.Path.Dispose();
      dc.Path = widened;
      return true;
    }

    /// <summary>Adds a polygon to the path turning one way (positive area), so that winding fills add up.</summary>
    static void AddPositive(SD.Drawing2D.GraphicsPath Path, SD.PointF[] Polygon)
    {
      double area = 0;
      for (int i = 0; i < Polygon.Length; i++)
      {
        SD.PointF a = Polygon[i], b = Polygon[(i + 1) % Polygon.Length];
        area += (double)a.X * b.Y - (double)b.X * a.Y;
      }
      if (area < 0) Array.Reverse(Polygon);
      Path.AddPolygon(Polygon);
    }

    /// <summary>
    ///  The region (device coordinates) inside the closed path, its figures closed and filled by
    ///  the path's fill mode (ALTERNATE, or WINDING after WidenPath); the path is used up. 0 when
    ///  there is no closed path.
    /// </summary>
    public static uint PathToRegion(uint DC)
    {
      DeviceContext dc = DCOf(DC);
      if (dc == null || dc.InPath || dc.Path == null) return 0;
      var polys = new List<SD.PointF[]>();
      foreach (KeyValuePair<SD.PointF[], bool> figure in Figures(dc.Path))
        if (figure.Key.Length > 2)
          polys.Add(figure.Key);
      int mode = dc.Path.FillMode == SD.Drawing2D.FillMode.Winding ? WINDING : ALTERNATE;
      dc.Path.Dispose();
      dc.Path = null;
      return NewRegion(PolygonsRegion(polys, mode));
    }

    // ---- Window regions -----------------------------------------------------------------------

    static readonly ConditionalWeakTable<TWinControl, SD.Region> FWindowRegions = new ConditionalWeakTable<TWinControl, SD.Region>();

    /// <summary>The handles of regions the system owns (given to SetWindowRgn), with their windows: DeleteObject leaves them.</summary>
    static readonly Dictionary<uint, WeakReference> FOwnedRegions = new Dictionary<uint, WeakReference>();

    static bool IsSystemOwned(uint h)
    {
      lock (FOwnedRegions) return FOwnedRegions.ContainsKey(h);
    }

    /// <summary>
    ///  Makes the region (window coordinates) the window's shape, or with 0 gives the window its
    ///  whole rectangle back. The window owns the region from then on: DeleteObject of its handle
    ///  fails, and it is deleted when the window gets another region. Repaints when p3 is set.
    /// </summary>
    public static int SetWindowRgn(int hWnd, uint hRgn, bool bRedraw)
    {
      TWinControl c = FindControl(hWnd);
      SD.Region region = hRgn == 0 ? null : RegionOf(hRgn);
      if (c == null || (hRgn != 0 && region == null)) return 0;
      lock (FOwnedRegions)
      {
        uint old = 0;
        foreach (KeyValuePair<uint, WeakReference> e in FOwnedRegions)
          if (e.Value.Target == c) old = e.Key;
        if (old != 0 && old != hRgn)
        {
          FOwnedRegions.Remove(old);
          SD.Region oldRegion = RegionOf(old);
          GdiObjects.Remove(old);
          if (oldRegion != null) oldRegion.Dispose();
        }
        FWindowRegions.Remove(c);
        if (region != null)
        {
          FWindowRegions.Add(c, region);
          FOwnedRegions[hRgn] = new WeakReference(c);
        }
      }
      if (bRedraw) c.Invalidate();
      return 1;
    }

    /// <summary>Copies the window's region into hRgn and returns its kind; ERROR when the window has none.</summary>
    public static int GetWindowRgn(int hWnd, uint hRgn)
    {
      TWinControl c = FindControl(hWnd);
      SD.Region dest = RegionOf(hRgn), region;
      if (c == null || dest == null || !FWindowRegions.TryGetValue(c, out region)) return ERROR;
      Assign(dest, region);
      return KindOf(dest);
    }

    /// <summary>The window's shape given by SetWindowRgn (window coordinates); null when it has its whole rectangle.</summary>
    internal static SD.Region WindowRegion(TWinControl Control)
    {
      SD.Region region;
      return Control != null && FWindowRegions.TryGetValue(Control, out region) ? region : null;
    }
  }
}
