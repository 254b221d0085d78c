// Stand-in for Borland.Vcl.Types: the point, size and rectangle records and the routines on them
// (Point, Bounds, PtInRect, OffsetRect, EqualRect, IsRectEmpty, IntersectRect).
namespace Borland.Vcl.Types
{
  public partial class Unit
  {
    static Unit() { }

    /// <summary>The rectangle of a position and a size.</summary>
    public static TRect Bounds(int ALeft, int ATop, int AWidth, int AHeight)
    {
      return new TRect(ALeft, ATop, ALeft + AWidth, ATop + AHeight);
    }

    /// <summary>The point (X, Y).</summary>
    public static TPoint Point(int AX, int AY)
    {
      return new TPoint(AX, AY);
    }

    /// <summary>True when P lies in Rect: the left and top edges belong to it, the right and bottom ones do not.</summary>
    public static bool PtInRect(TRect Rect, TPoint P)
    {
      return P.X >= Rect.Left && P.X < Rect.Right && P.Y >= Rect.Top && P.Y < Rect.Bottom;
    }

    /// <summary>Moves the rectangle by DX, DY; true.</summary>
    public static bool OffsetRect(ref TRect Rect, int DX, int DY)
    {
      Rect.Left += DX;
      Rect.Right += DX;
      Rect.Top += DY;
      Rect.Bottom += DY;
      return true;
    }

    /// <summary>True when the two rectangles have the same four edges.</summary>
    public static bool EqualRect(TRect R1, TRect R2)
    {
      return R1.Left == R2.Left && R1.Top == R2.Top && R1.Right == R2.Right && R1.Bottom == R2.Bottom;
    }

    /// <summary>True when the rectangle has no area (right not past left, or bottom not below top).</summary>
    public static bool IsRectEmpty(TRect Rect)
    {
      return Rect.Right <= Rect.Left || Rect.Bottom <= Rect.Top;
    }

    /// <summary>The common part of R1 and R2 in Rect; false, and an all-zero Rect, when they do not overlap.</summary>
    public static bool IntersectRect(out TRect Rect, TRect R1, TRect R2)
    {
      Rect = new TRect(System.Math.Max(R1.Left, R2.Left), System.Math.Max(R1.Top, R2.Top),
        System.Math.Min(R1.Right, R2.Right), System.Math.Min(R1.Bottom, R2.Bottom));
      if (IsRectEmpty(Rect))
      {
        Rect = new TRect(0, 0, 0, 0);
        return false;
      }
      return true;
    }
  }

  public struct TPoint
  {
    public int X, Y;
    public TPoint(int x, int y) { X = x; Y = y; }
  }

  /// <summary>A width (cx) and a height (cy).</summary>
  public struct TSize
  {
    public int cx, cy;
    public TSize(int cx, int cy) { this.cx = cx; this.cy = cy; }
  }

  public struct TRect
  {
    public int Left, Top, Right, Bottom;
    public TRect(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }

    /// <summary>The rectangle of a position and a size.</summary>
    public static TRect Bounds(int ALeft, int ATop, int AWidth, int AHeight)
    {
      return new TRect(ALeft, ATop, ALeft + AWidth, ATop + AHeight);
    }

    /// <summary>The left and top edges as a point; setting it moves those two edges only.</summary>
    public TPoint TopLeft
    {
      get { return new TPoint(Left, Top); }
      set { Left = value.X; Top = value.Y; }
    }

    /// <summary>The right and bottom edges as a point; setting it moves those two edges only.</summary>
    public TPoint BottomRight
    {
      get { return new TPoint(Right, Bottom); }
      set { Right = value.X; Bottom = value.Y; }
    }
  }
}
