// Stand-in for Borland.Vcl.Grids: the unit's start-up class and the string grid (a table of cells
// kept as text, with an object per cell; with goEditing a click picks a cell and typing edits it).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;

namespace Borland.Vcl.Grids
{
  public partial class Unit
  {
    static Unit() { }
  }

  [Flags]
  public enum TGridOptions { goFixedVertLine = 1, goFixedHorzLine = 2, goVertLine = 4, goHorzLine = 8, goRangeSelect = 16, goDrawFocusSelected = 32, goRowSizing = 64, goColSizing = 128, goRowMoving = 256, goColMoving = 512, goEditing = 1024, goTabs = 2048, goRowSelect = 4096, goAlwaysShowEditor = 8192, goThumbTracking = 16384 }

  /// <summary>A grid of text cells: ColCount by RowCount, the first FixedCols/FixedRows being headings.</summary>
  public class TStringGrid : TCustomControl
  {
    readonly Dictionary<long, string> FCells = new Dictionary<long, string>();
    readonly Dictionary<long, object> FObjects = new Dictionary<long, object>();
    int FColCount = 5, FRowCount = 5, FCol, FRow;
    public int FixedCols = 1, FixedRows = 1, DefaultColWidth = 64, DefaultRowHeight = 24;
    public TGridOptions Options = TGridOptions.goFixedVertLine | TGridOptions.goFixedHorzLine | TGridOptions.goVertLine | TGridOptions.goHorzLine | TGridOptions.goRangeSelect;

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

    /// <summary>A click picks the cell under the mouse (not a fixed one).</summary>
    protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
    {
      base.MouseDown(Button, Shift, X, Y);
      // Cells are located at DefaultColWidth and DefaultRowHeight plus one pixel each, with no
      // scrolling; the real grid uses each column's and row's own size and the scrolled position.
      int k = X / (DefaultColWidth + 1), r = Y / (DefaultRowHeight + 1);
      if (k >= FixedCols && k < FColCount && r >= FixedRows && r < FRowCount) { Col = k; Row = r; }
    }

    /// <summary>With goEditing, typed characters go into the current cell; backspace takes the last one off.</summary>
    protected internal override void KeyPress(ref char Key)
    {
      base.KeyPress(ref Key);
      if ((Options & TGridOptions.goEditing) == 0) return;
      string s = get_Cells(FCol, FRow);
      // Typed characters are appended to the cell text here; the real grid opens an in-place
      // editor instead.
      if (Key == '\b') set_Cells(FCol, FRow, s.Length > 0 ? s.Substring(0, s.Length - 1) : s);
      else if (Key >= ' ') set_Cells(FCol, FRow, s + Key);
    }

    protected internal override void Paint()
    {
      TCanvas c = Canvas;
      c.Font = Font;
      // Grid lines are never drawn here, whatever Options holds, and no OnDrawCell is raised,
      // unlike the real grid.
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
