// Stand-in for Borland.Vcl.Windows: the rectangle functions of the Windows API the library calls
// on this unit (InflateRect, OffsetRect, SetRectEmpty). EqualRect, IntersectRect, UnionRect,
// PtInRect and IsRectEmpty are called on Borland.Vcl.Types and belong there (a second EqualRect
// here would make the calls of units that use both statically ambiguous).
using Borland.Delphi.System;
using Borland.Vcl.Types;

namespace Borland.Vcl.Windows
{
  public partial class Unit
  {
    /// <summary>Widens the rectangle by dx on the left and right and dy at the top and bottom (narrows it when negative).</summary>
    public static BOOL InflateRect(ref TRect lprc, int dx, int dy)
    {
      lprc.Left -= dx;
      lprc.Right += dx;
      lprc.Top -= dy;
      lprc.Bottom += dy;
      return true;
    }

    /// <summary>Moves the rectangle by (dx, dy).</summary>
    public static BOOL OffsetRect(ref TRect lprc, int dx, int dy)
    {
      lprc.Left += dx;
      lprc.Right += dx;
      lprc.Top += dy;
      lprc.Bottom += dy;
      return true;
    }

    /// <summary>Makes the rectangle empty: all its coordinates 0.</summary>
    public static BOOL SetRectEmpty(out TRect lprc)
    {
      lprc = new TRect(0, 0, 0, 0);
      return true;
    }
  }
}
