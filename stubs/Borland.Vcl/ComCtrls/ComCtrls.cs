// Stand-in for Borland.Vcl.ComCtrls: the page control with its tab sheets (a click on a tab shows its page; the active page is the
// one shown), the date-time picker (a date and time value, drawn as text) and the animation control (an AVI file
// with no player here: it has no frames).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using Borland.Vcl.ImgList;
using Borland.Vcl.Messages;
using Borland.Vcl.Types;

namespace Borland.Vcl.ComCtrls
{
  public partial class Unit
  {
    static Unit() { }

    /// <summary>
    /// Fixed at 6.0 in this stub, unlike the VCL, whose GetComCtlVersion asks the loaded
    /// comctl32.dll for its version.
    /// </summary>
    public const int ComCtlVersionIE6 = 0x00060000;

    /// <summary>The version of the common controls library (major in the high word): 6.0 here.</summary>
    public static int GetComCtlVersion() { return ComCtlVersionIE6; }
  }

  public enum TTabPosition { tpTop, tpBottom, tpLeft, tpRight }
  public enum TTabStyle { tsTabs, tsButtons, tsFlatButtons }
  public enum TDateTimeKind { dtkDate, dtkTime }
  public enum TDTDateFormat { dfShort, dfLong }
  public enum TCommonAVI { aviNone, aviFindFolder, aviFindFile, aviFindComputer, aviCopyFiles, aviCopyFile, aviRecycleFile, aviEmptyRecycle, aviDeleteFile }

  public delegate void TTabChangingEvent(object Sender, ref bool AllowChange);

  /// <summary>A page of a page control.</summary>
  public class TTabSheet : TWinControl
  {
    TPageControl FPageControl;
    bool FTabVisible = true, FHighlighted;
    int FImageIndex = -1;

    public TTabSheet(Component AOwner) : base(AOwner)
    {
      ControlStyle = TControlStyle.csAcceptsControls | TControlStyle.csCaptureMouse | TControlStyle.csClickEvents |
        TControlStyle.csSetCaption | TControlStyle.csDoubleClicks;
      Align = TAlign.alClient;
      InitVisible(false);
    }

    public TNotifyEvent OnShow { get; set; }
    public TNotifyEvent OnHide { get; set; }

    /// <summary>The page control the sheet is a page of (it becomes the sheet's parent).</summary>
    public TPageControl PageControl
    {
      get { return FPageControl; }
      set
      {
        if (FPageControl == value) return;
        FPageControl?.RemovePage(this);
        Parent = value;
        value?.InsertPage(this);
      }
    }

    internal void SetPageControl(TPageControl Value) { FPageControl = Value; }

    protected internal override void SetParent(TWinControl AParent)
    {
      if (AParent is TPageControl pc && FPageControl != pc)
      {
        FPageControl?.RemovePage(this);
        base.SetParent(AParent);
        pc.InsertPage(this);
        return;
      }
      if (AParent == null && FPageControl != null) FPageControl.RemovePage(this);
      base.SetParent(AParent);
    }

    public int PageIndex
    {
      get { return FPageControl == null ? -1 : FPageControl.FPages.IndexOf(this); }
      set
      {
        if (FPageControl == null) return;
        List<TTabSheet> pages = FPageControl.FPages;
        pages.Remove(this);
        pages.Insert(Math.Max(0, Math.Min(value, pages.Count)), this);
      }
    }

    /// <summary>The index of the sheet's tab among the visible tabs; -1 when its tab is hidden.</summary>
    public int TabIndex
    {
      get
      {
        if (FPageControl == null || !FTabVisible) return -1;
        int n = 0;
        foreach (TTabSheet p in FPageControl.FPages) { if (p == this) return n; if (p.FTabVisible) n++; }
        return -1;
      }
    }

    public bool TabVisible { get { return FTabVisible; } set { FTabVisible = value; FPageControl?.Invalidate(); } }
    public bool Highlighted { get { return FHighlighted; } set { FHighlighted = value; } }
    public int ImageIndex { get { return FImageIndex; } set { FImageIndex = value; } }

    internal void DoShow() { OnShow?.Invoke(this); }
    internal void DoHide() { OnHide?.Invoke(this); }
  }

  /// <summary>A set of pages, one shown at a time, chosen by its tab.</summary>
  public class TPageControl : TWinControl
  {
    internal readonly List<TTabSheet> FPages = new List<TTabSheet>();
    TTabSheet FActivePage;
    TCustomImageList FImages;
    /// <summary>
    /// TabPosition, Style, MultiLine, HotTrack, RaggedRight, ScrollOpposite, TabHeight and TabWidth
    /// are fields this stub never reads. Tabs always sit in one row at the top, 21 pixels high, as
    /// MouseDown and PaintWindow lay them out. The VCL passes these settings to the Windows tab
    /// control.
    /// </summary>
    public TTabPosition TabPosition;
    public TTabStyle Style;
    public bool MultiLine, HotTrack, RaggedRight, ScrollOpposite;
    public short TabHeight, TabWidth;

    public TNotifyEvent OnChange { get; set; }
    public TTabChangingEvent OnChanging { get; set; }

    public TPageControl(Component AOwner) : base(AOwner)
    {
      ControlStyle = TControlStyle.csDoubleClicks | TControlStyle.csCaptureMouse | TControlStyle.csClickEvents;
      SetBounds(0, 0, 289, 193);
      TabStop = true;
    }

    /// <summary>
    /// Stored but never drawn in this stub, unlike the VCL, which draws each tab's ImageIndex image
    /// from this list.
    /// </summary>
    public TCustomImageList Images { get { return FImages; } set { FImages = value; } }

    internal void InsertPage(TTabSheet Page)
    {
      if (!FPages.Contains(Page)) FPages.Add(Page);
      Page.SetPageControl(this);
      if (FActivePage == null) ActivePage = Page;
      else if (FActivePage != Page) Page.Visible = false;
    }

    internal void RemovePage(TTabSheet Page)
    {
      int i = FPages.IndexOf(Page);
      if (i < 0) return;
      FPages.Remove(Page);
      Page.SetPageControl(null);
      if (FActivePage == Page)
      {
        FActivePage = null;
        if (FPages.Count > 0) ActivePage = FPages[Math.Min(i, FPages.Count - 1)];
      }
    }

    internal override void ShowControl(TControl AControl)
    {
      if (AControl is TTabSheet t && t.PageControl == this) ActivePage = t;
      base.ShowControl(AControl);
    }

    public int PageCount { get { return FPages.Count; } }
    public TTabSheet get_Pages(int Index) { return FPages[Index]; }

    /// <summary>The page shown; setting it hides the old page and shows the new one.</summary>
    public TTabSheet ActivePage
    {
      get { return FActivePage; }
      set
      {
        if (value != null && value.PageControl != this) return;
        if (FActivePage == value) return;
        TTabSheet old = FActivePage;
        FActivePage = value;
        if (value != null)
        {
          value.BringToFront();
          value.Visible = true;
          value.DoShow();
        }
        if (old != null)
        {
          old.Visible = false;
          old.DoHide();
        }
        Invalidate();
      }
    }

    public int ActivePageIndex
    {
      get { return FActivePage == null ? -1 : FPages.IndexOf(FActivePage); }
      set { ActivePage = value >= 0 && value < FPages.Count ? FPages[value] : null; }
    }

    public int TabIndex
    {
      get { return FActivePage == null ? -1 : FActivePage.TabIndex; }
      set
      {
        int n = 0;
        foreach (TTabSheet p in FPages)
          if (p.TabVisible) { if (n == value) { ActivePage = p; return; } n++; }
      }
    }

    protected internal virtual bool CanChange()
    {
      bool allow = true;
      OnChanging?.Invoke(this, ref allow);
      return allow;
    }

    protected internal virtual void Change() { OnChange?.Invoke(this); }

    /// <summary>The next (or previous) page after CurPage, with a visible tab when CheckTabVisible.</summary>
    public TTabSheet FindNextPage(TTabSheet CurPage, bool GoForward, bool CheckTabVisible)
    {
      if (FPages.Count == 0) return null;
      int start = FPages.IndexOf(CurPage);
      if (start < 0) start = GoForward ? FPages.Count - 1 : 0;
      int i = start;
      for (int n = 0; n < FPages.Count; n++)
      {
        i = GoForward ? (i + 1) % FPages.Count : (i - 1 + FPages.Count) % FPages.Count;
        if (!CheckTabVisible || FPages[i].TabVisible) return FPages[i];
      }
      return null;
    }

    public void SelectNextPage(bool GoForward, bool CheckTabVisible = true)
    {
      TTabSheet p = FindNextPage(FActivePage, GoForward, CheckTabVisible);
      if (p != null && p != FActivePage && CanChange())
      {
        ActivePage = p;
        Change();
      }
    }

    /// <summary>A click on a tab (laid out as PaintWindow draws them) selects its page, when CanChange allows.</summary>
    protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
    {
      base.MouseDown(Button, Shift, X, Y);
      if (Button != TMouseButton.mbLeft || Y < 0 || Y >= 21) return;
      var c = new TControlCanvas();
      c.Control = this;
      c.Font = Font;
      TTabSheet hit = null;
      int x = 2;
      foreach (TTabSheet p in FPages)
      {
        if (!p.TabVisible) continue;
        int w = c.TextWidth(Borland.Vcl.StdCtrls.Unit.StripAccel(p.Caption)) + 12;
        if (X >= x && X < x + w) { hit = p; break; }
        x += w;
      }
      c.FreeHandle();
      if (hit != null && hit != FActivePage && CanChange()) { ActivePage = hit; Change(); }
    }

    /// <summary>The pages sit below a row of tabs.</summary>
    protected internal override void AdjustClientRect(ref TRect Rect)
    {
      base.AdjustClientRect(ref Rect);
      Rect = new TRect(Rect.Left + 4, Rect.Top + 24, Rect.Right - 4, Rect.Bottom - 4);
    }

    protected override void PaintWindow([Borland.Vcl.Windows.HDC] uint DC)
    {
      var c = new TCanvas();
      c.Handle = DC;
      try
      {
        TRect r = ClientRect;
        c.Brush.Color = Color;
        c.FillRect(r);
        Borland.Vcl.StdCtrls.Unit.Frame3D(c, new TRect(0, 20, r.Right, r.Bottom), false);
        c.Font = Font;
        int x = 2;
        foreach (TTabSheet p in FPages)
        {
          if (!p.TabVisible) continue;
          string t = Borland.Vcl.StdCtrls.Unit.StripAccel(p.Caption);
          int w = c.TextWidth(t) + 12;
          var tab = new TRect(x, p == FActivePage ? 0 : 2, x + w, 21);
          c.Brush.Color = Color;
          c.FillRect(tab);
          Borland.Vcl.StdCtrls.Unit.Frame3D(c, tab, false);
          c.Brush.Style = TBrushStyle.bsClear;
          c.TextOut(x + 6, tab.Top + 3, t);
          c.Brush.Style = TBrushStyle.bsSolid;
          x += w;
        }
      }
      finally { c.Handle = 0; }
    }
  }

  /// <summary>A date and time chooser: its value, as a date and as a time of day.</summary>
  public class TDateTimePicker : TWinControl
  {
    TDateTime FDateTime = Borland.Vcl.SysUtils.Unit.Now();
    public TDateTimeKind Kind;
    public TDTDateFormat DateFormat;
    /// <summary>
    /// ShowCheckbox and Checked are never drawn or changed here. There is no drop-down calendar or
    /// typed editing either, only text drawn in a box. The VCL picker wraps the Windows date-time
    /// control, which provides them.
    /// </summary>
    public bool ShowCheckbox, Checked = true;
    public TNotifyEvent OnChange { get; set; }

    public TDateTimePicker(Component AOwner) : base(AOwner)
    {
      SetBounds(0, 0, 186, 21);
      TabStop = true;
      ParentColor = false;
      Color = TColor.clWindow;
    }

    public TDateTime DateTime { get { return FDateTime; } set { if (FDateTime != value) { FDateTime = value; Invalidate(); Change(); } } }

    /// <summary>The date part; setting it keeps the time of day.</summary>
    public TDateTime Date
    {
      get { return Math.Truncate((double)FDateTime); }
      set { DateTime = Math.Truncate((double)value) + ((double)FDateTime - Math.Truncate((double)FDateTime)); }
    }

    /// <summary>The time of day; setting it keeps the date.</summary>
    public TDateTime Time
    {
      get { return (double)FDateTime - Math.Truncate((double)FDateTime); }
      set { DateTime = Math.Truncate((double)FDateTime) + ((double)value - Math.Truncate((double)value)); }
    }

    protected internal virtual void Change() { OnChange?.Invoke(this); }

    /// <summary>Draws the date (dtkDate) or the time (dtkTime) in a sunken box.</summary>
    protected override void PaintWindow([Borland.Vcl.Windows.HDC] uint DC)
    {
      var c = new TCanvas();
      c.Handle = DC;
      try
      {
        c.Brush.Color = Color;
        c.FillRect(ClientRect);
        c.Font = Font;
        c.TextOut(3, 3, Kind == TDateTimeKind.dtkDate ? Borland.Vcl.SysUtils.Unit.DateToStr(Date) : Borland.Vcl.SysUtils.Unit.TimeToStr(Time));
        Borland.Vcl.StdCtrls.Unit.Frame3D(c, ClientRect, true);
      }
      finally { c.Handle = 0; }
    }
  }

  /// <summary>An animation of an AVI clip. There is no AVI player here: a clip opens with no frames.</summary>
  public class TAnimate : TWinControl
  {
    string FFileName = "";
    bool FActive, FCenter = true, FTransparent = true, FAutoSize = true;
    /// <summary>
    /// Setting CommonAVI opens nothing here and leaves FileName as it is. In the VCL it opens that
    /// clip from the system library.
    /// </summary>
    public TCommonAVI CommonAVI;
    public short StartFrame = 1, StopFrame;
    public int Repetitions;
    public TNotifyEvent OnOpen, OnClose, OnStart, OnStop;

    public TAnimate(Component AOwner) : base(AOwner) { SetBounds(0, 0, 100, 80); }

    public string FileName
    {
      get { return FFileName; }
      set { FFileName = value ?? ""; FActive = false; if (FFileName.Length > 0) OnOpen?.Invoke(this); }
    }

    public bool Active
    {
      get { return FActive; }
      set
      {
        if (FActive == value) return;
        FActive = value && FrameCount > 0;
        if (FActive) OnStart?.Invoke(this); else OnStop?.Invoke(this);
      }
    }

    /// <summary>
    /// Always 0 in this stub, so Active can never become true. Play only stores its arguments and
    /// then fires OnStop, since Active = true resolves to false. The VCL takes these values from
    /// the opened clip and plays it.
    /// </summary>
    public short FrameCount { get { return 0; } }
    public short FrameHeight { get { return 0; } }
    public short FrameWidth { get { return 0; } }
    public bool Center { get { return FCenter; } set { FCenter = value; } }
    public bool Transparent { get { return FTransparent; } set { FTransparent = value; } }
    public bool Open { get { return FFileName.Length > 0; } }

    public void Play(short FromFrame, short ToFrame, int Count) { StartFrame = FromFrame; StopFrame = ToFrame; Repetitions = Count; Active = true; }
    public void Reset() { Active = false; StartFrame = 1; }
    public void Seek(short Frame) { StartFrame = Frame; }
    public void Stop() { Active = false; }
  }
}
