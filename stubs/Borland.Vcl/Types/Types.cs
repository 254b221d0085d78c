// Stand-in for Borland.Vcl.Types: the point and rectangle records.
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
  }

  public struct TPoint
  {
    public int X, Y;
    public TPoint(int x, int y) { X = x; Y = y; }
  }

  public struct TRect
  {
    public int Left, Top, Right, Bottom;
    public TRect(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
  }
}
