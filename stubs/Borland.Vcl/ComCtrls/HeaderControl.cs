// Stand-in for Borland.Vcl.ComCtrls: the header control's sections (each a title and a width),
// the columns a list draws its items in; the header draws them side by side, and a section's
// right edge dragged with the mouse sizes it.
using System;
using System.ComponentModel;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;
using W = Borland.Vcl.Windows.Unit;

namespace Borland.Vcl.ComCtrls
{
  /// <summary>A section of a header: its title and width.</summary>
  public class THeaderSection : TCollectionItem
  {
    string FText = "";
    int FWidth = 50;

    public THeaderSection(TCollection Collection) : base(Collection) { }

    public string Text { get { return FText; } set { FText = value ?? ""; Changed(false); } }

    [DefaultValue(50)]
    public int Width { get { return FWidth; } set { FWidth = value; Changed(false); } }

    public override void Assign(MarshalByRefObject Source)
    {
      if (Source is THeaderSection s)
      {
        FText = s.FText;
        FWidth = s.FWidth;
        Changed(false);
      }
      else
        base.Assign(Source);
    }
  }

  /// <summary>The sections of a header, in order from the left.</summary>
  public class THeaderSections : TCollection
  {
    readonly THeaderControl FHeader;

    public THeaderSections() : base(typeof(THeaderSection)) { }

    internal THeaderSections(THeaderControl Header) : this() { FHeader = Header; }

    /// <summary>A section added, removed or changed: the header takes its height and repaints.</summary>
    protected internal override void Update(TCollectionItem Item) { FHeader?.SectionsChanged(); }

    public new THeaderSection get_Items(int Index) { return (THeaderSection)base.get_Items(Index); }

    public THeaderSection this[int Index] { get { return get_Items(Index); } }
  }

  /// <summary>
  /// A header: the sections titling a list's columns, drawn side by side from the left. A section's
  /// right edge dragged with the left button sizes the section. A header with no sections takes no
  /// room.
  /// </summary>
  public class THeaderControl : TWinControl
  {
    readonly THeaderSections FSections;
    int FTracking = -1;

    public THeaderControl(Component AOwner) : base(AOwner)
    {
      FSections = new THeaderSections(this);
      SetBounds(0, 0, 200, 0);
    }

    internal void SectionsChanged()
    {
      Height = FSections.Count > 0 ? 17 : 0;
      Invalidate();
      (Parent as TWinControl)?.Invalidate();
    }

    int SectionLeft(int Index)
    {
      int x = 0;
      for (int i = 0; i < Index; i++) x += FSections[i].Width;
      return x;
    }

    /// <summary>A press within 2 pixels of a section's right edge starts sizing that section.</summary>
    protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
    {
      for (int i = FSections.Count - 1; i >= 0 && Button == TMouseButton.mbLeft; i--)
        if (Math.Abs(X - SectionLeft(i + 1)) <= 2) { FTracking = i; break; }
      base.MouseDown(Button, Shift, X, Y);
    }

    protected internal override void MouseMove(TShiftState Shift, int X, int Y)
    {
      if (FTracking >= 0)
        FSections[FTracking].Width = Math.Max(0, X - SectionLeft(FTracking));
      base.MouseMove(Shift, X, Y);
    }

    protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y)
    {
      FTracking = -1;
      base.MouseUp(Button, Shift, X, Y);
    }

    /// <summary>Each section as a raised button face with its title.</summary>
    protected override void PaintWindow([Borland.Vcl.Windows.HDC] uint DC)
    {
      var c = new TCanvas();
      c.Handle = DC;
      try
      {
        c.Brush.Color = TColor.clBtnFace;
        c.FillRect(ClientRect);
        c.Font = Font;
        int x = 0;
        foreach (THeaderSection s in FSections.FItems)
        {
          var r = new TRect(x + 4, 0, x + s.Width - 2, Height);
          c.Brush.Style = TBrushStyle.bsClear;
          W.DrawText(c.Handle, s.Text, -1, ref r, W.DT_SINGLELINE | W.DT_VCENTER | W.DT_END_ELLIPSIS | W.DT_NOPREFIX);
          c.Brush.Style = TBrushStyle.bsSolid;
          Borland.Vcl.StdCtrls.Unit.Frame3D(c, new TRect(x, 0, x + s.Width, Height), false);
          x += s.Width;
        }
      }
      finally { c.Handle = 0; }
    }

    public THeaderSections Sections
    {
      get { return FSections; }
      set { FSections.Assign(value); }
    }
  }
}
