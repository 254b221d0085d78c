// Stand-in for Borland.Vcl.Grids: the unit's start-up class and the string grid (a table of cells
// kept as text, with an object per cell).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;

namespace Borland.Vcl.Grids
{
  public partial class Unit
  {
    static Unit() { }
  }

  /// <summary>A grid of text cells: ColCount by RowCount, the first FixedCols/FixedRows being headings.</summary>
  public class TStringGrid : TCustomControl
  {
    readonly Dictionary<long, string> FCells = new Dictionary<long, string>();
    readonly Dictionary<long, object> FObjects = new Dictionary<long, object>();
    int FColCount = 5, FRowCount = 5, FCol, FRow;
    public int FixedCols = 1, FixedRows = 1, DefaultColWidth = 64, DefaultRowHeight = 24;

    public TStringGrid(Component AOwner) : base(AOwner)
    {
      SetBounds(0, 0, 320, 120);
      TabStop = true;
      ParentColor = false;
      Color = TColor.clWindow;
    }

    static long Key(int ACol, int ARow) { return ((long)ACol << 32) | (uint)ARow; }

    public int ColCount { get { return FColCount; } set { FColCount = Math.Max(1, value); Invalidate(); } }
    public int RowCount { get { return FRowCount; } set { FRowCount = Math.Max(1, value); Invalidate(); } }
    public int Col { get { return FCol; } set { FCol = Math.Max(0, Math.Min(value, FColCount - 1)); } }
    public int Row { get { return FRow; } set { FRow = Math.Max(0, Math.Min(value, FRowCount - 1)); } }

    public string get_Cells(int ACol, int ARow)
    {
      string s;
      return FCells.TryGetValue(Key(ACol, ARow), out s) ? s : "";
    }

    public void set_Cells(int ACol, int ARow, string Value)
    {
      FCells[Key(ACol, ARow)] = Value ?? "";
      Invalidate();
    }

    public object get_Objects(int ACol, int ARow)
    {
      object o;
      return FObjects.TryGetValue(Key(ACol, ARow), out o) ? o : null;
    }

    public void set_Objects(int ACol, int ARow, object Value) { FObjects[Key(ACol, ARow)] = Value; }

    protected internal override void Paint()
    {
      TCanvas c = Canvas;
      c.Font = Font;
      for (int r = 0; r < FRowCount; r++)
        for (int k = 0; k < FColCount; k++)
        {
          var rect = new Borland.Vcl.Types.TRect(k * (DefaultColWidth + 1), r * (DefaultRowHeight + 1), k * (DefaultColWidth + 1) + DefaultColWidth, r * (DefaultRowHeight + 1) + DefaultRowHeight);
          c.Brush.Color = k < FixedCols || r < FixedRows ? TColor.clBtnFace : Color;
          c.FillRect(rect);
          c.TextOut(rect.Left + 2, rect.Top + 2, get_Cells(k, r));
        }
    }
  }
}
