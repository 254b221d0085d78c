// Stand-in for Borland.Vcl.Controls: controls with a parent and children, bounds, alignment,
// visibility, enabling, caption, window handles from the stand-in's handle table, and the message
// path (Perform -> WindowProc -> WndProc -> Dispatch -> message method or DefaultHandler) that turns
// mouse and key messages into MouseDown/MouseUp/MouseMove/Click/KeyDown/KeyPress.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;

namespace Borland.Vcl.Controls
{
  public partial class Unit
  {
    static Unit() { }

    public const int CM_BASE = 0xB000;
    public const int CM_ACTIVATE = CM_BASE + 0, CM_DEACTIVATE = CM_BASE + 1, CM_ENABLEDCHANGED = CM_BASE + 11,
      CM_COLORCHANGED = CM_BASE + 12, CM_FONTCHANGED = CM_BASE + 13, CM_CURSORCHANGED = CM_BASE + 15,
      CM_TEXTCHANGED = CM_BASE + 18, CM_MOUSEENTER = CM_BASE + 19, CM_MOUSELEAVE = CM_BASE + 20,
      CM_VISIBLECHANGED = CM_BASE + 22, CM_DIALOGCHAR = CM_BASE + 6, CM_ENTER = CM_BASE + 27,
      CM_EXIT = CM_BASE + 28, CM_SHOWINGCHANGED = CM_BASE + 33;
    public const int CN_BASE = 0xBC00;
    public const int CN_COMMAND = CN_BASE + 0x0111;

    public const int mrNone = 0, mrOk = 1, mrCancel = 2, mrAbort = 3, mrRetry = 4, mrIgnore = 5,
      mrYes = 6, mrNo = 7, mrAll = 8, mrNoToAll = 9, mrYesToAll = 10;

    public const short crDefault = 0, crArrow = -2, crHourGlass = -11, crHandPoint = -21;

    public static bool NewStyleControls = true;
  }

  public enum TAlign { alNone, alTop, alBottom, alLeft, alRight, alClient, alCustom }
  public enum TMouseButton { mbLeft, mbRight, mbMiddle }

  public delegate void TMouseEvent(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y);
  public delegate void TMouseMoveEvent(object Sender, TShiftState Shift, int X, int Y);
  public delegate void TKeyEvent(object Sender, ref ushort Key, TShiftState Shift);
  public delegate void TKeyPressEvent(object Sender, ref char Key);

  /// <summary>A control: bounds within its parent, visibility, enabling, caption and messages.</summary>
  public class TControl : TComponent
  {
    internal TWinControl FParent;
    int FLeft, FTop, FWidth, FHeight;
    TAlign FAlign;
    bool FVisible = true, FEnabled = true;
    string FText = "";
    TColor FColor = TColor.clBtnFace;
    bool FMouseInControl;

    public event TNotifyEvent OnClick;
    public event TMouseEvent OnMouseDown;
    public event TMouseEvent OnMouseUp;
    public event TMouseMoveEvent OnMouseMove;

    public TControl(Component AOwner) : base(AOwner) { }

    public TWinControl Parent
    {
      get { return FParent; }
      set { SetParent(value); }
    }

    protected internal virtual void SetParent(TWinControl AParent)
    {
      if (FParent == AParent) return;
      if (AParent == this) throw new EComponentError("A control cannot have itself as its parent");
      FParent?.RemoveControl(this);
      if (AParent != null) AParent.InsertControl(this);
    }

    public int Left { get { return FLeft; } set { SetBounds(value, FTop, FWidth, FHeight); } }
    public int Top { get { return FTop; } set { SetBounds(FLeft, value, FWidth, FHeight); } }
    public int Width { get { return FWidth; } set { SetBounds(FLeft, FTop, value, FHeight); } }
    public int Height { get { return FHeight; } set { SetBounds(FLeft, FTop, FWidth, value); } }
    public int ClientWidth { get { return FWidth; } set { Width = value; } }
    public int ClientHeight { get { return FHeight; } set { Height = value; } }

    public virtual void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
    {
      if (ALeft == FLeft && ATop == FTop && AWidth == FWidth && AHeight == FHeight) return;
      FLeft = ALeft; FTop = ATop; FWidth = AWidth; FHeight = AHeight;
      Perform(Borland.Vcl.Messages.Unit.WM_SIZE, 0, (AHeight << 16) | (AWidth & 0xFFFF));
      FParent?.Realign();
      Invalidate();
    }

    public TAlign Align
    {
      get { return FAlign; }
      set { if (FAlign != value) { FAlign = value; FParent?.Realign(); } }
    }

    public bool Visible
    {
      get { return FVisible; }
      set
      {
        if (FVisible == value) return;
        FVisible = value;
        Perform(Unit.CM_VISIBLECHANGED, value ? 1 : 0, 0);
        FParent?.Realign();
      }
    }

    public bool Enabled
    {
      get { return FEnabled; }
      set
      {
        if (FEnabled == value) return;
        FEnabled = value;
        Perform(Unit.CM_ENABLEDCHANGED, 0, 0);
      }
    }

    /// <summary>The caption; a change sends CM_TEXTCHANGED.</summary>
    public string Caption
    {
      get { return FText; }
      set { Text = value; }
    }

    public string Text
    {
      get { return FText; }
      set
      {
        if (FText == (value ?? "")) return;
        FText = value ?? "";
        Perform(Unit.CM_TEXTCHANGED, 0, 0);
      }
    }

    public TColor Color
    {
      get { return FColor; }
      set { if (FColor != value) { FColor = value; Perform(Unit.CM_COLORCHANGED, 0, 0); } }
    }

    public bool MouseInControl { get { return FMouseInControl; } }

    /// <summary>Whether the control and all its parents are visible.</summary>
    public bool Showing
    {
      get { return FVisible && (FParent == null ? this is TWinControl : FParent.Showing); }
    }

    /// <summary>Sends a message to the control and returns its result.</summary>
    public int Perform(int Msg, int WParam, int LParam)
    {
      var message = new TMessage(Msg, WParam, LParam);
      WndProc(ref message);
      return message.Result;
    }

    /// <summary>
    ///  Handles a message: mouse and key messages become the control's mouse and key
    ///  methods, everything goes through Dispatch.
    /// </summary>
    protected internal virtual void WndProc(ref TMessage Message)
    {
      int x = (short)(Message.LParam & 0xFFFF), y = (short)(Message.LParam >> 16);
      TShiftState shift = (TShiftState)Message.WParam;
      switch (Message.Msg)
      {
        case Borland.Vcl.Messages.Unit.WM_MOUSEMOVE:
          if (!FMouseInControl) { FMouseInControl = true; Perform(Unit.CM_MOUSEENTER, 0, 0); }
          MouseMove(shift, x, y);
          break;
        case Borland.Vcl.Messages.Unit.WM_LBUTTONDOWN:
          if (FEnabled) MouseDown(TMouseButton.mbLeft, shift, x, y);
          break;
        case Borland.Vcl.Messages.Unit.WM_RBUTTONDOWN:
          if (FEnabled) MouseDown(TMouseButton.mbRight, shift, x, y);
          break;
        case Borland.Vcl.Messages.Unit.WM_LBUTTONUP:
          if (FEnabled)
          {
            MouseUp(TMouseButton.mbLeft, shift, x, y);
            if (x >= 0 && y >= 0 && x < FWidth && y < FHeight) Click();
          }
          break;
        case Borland.Vcl.Messages.Unit.WM_RBUTTONUP:
          if (FEnabled) MouseUp(TMouseButton.mbRight, shift, x, y);
          break;
        case Unit.CM_MOUSELEAVE:
          FMouseInControl = false;
          break;
      }
      TObjectHelper.Dispatch(this, ref Message);
    }

    /// <summary>What a message with no handler gets; nothing here.</summary>
    public virtual void DefaultHandler(ref TMessage Message) { }

    protected internal virtual void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
    {
      OnMouseDown?.Invoke(this, Button, Shift, X, Y);
    }

    protected internal virtual void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y)
    {
      OnMouseUp?.Invoke(this, Button, Shift, X, Y);
    }

    protected internal virtual void MouseMove(TShiftState Shift, int X, int Y)
    {
      OnMouseMove?.Invoke(this, Shift, X, Y);
    }

    protected internal virtual void Click()
    {
      OnClick?.Invoke(this);
    }

    /// <summary>Asks for the control to be drawn again; drawn at once here.</summary>
    public virtual void Invalidate()
    {
      Repaint();
    }

    public virtual void Repaint() { }
    public void Refresh() { Repaint(); }
    public virtual void Update() { }

    public void Show() { Visible = true; }
    public void Hide() { Visible = false; }

    public override void Destroy()
    {
      if (FParent != null)
        FParent.RemoveControl(this);
      base.Destroy();
    }
  }

  /// <summary>A control that has a window handle and child controls.</summary>
  public class TWinControl : TControl
  {
    /// <summary>The class reference of TWinControl.</summary>
    public class WinControlType : ComponentClass
    {
      public static WinControlType Default = new WinControlType();

      public WinControlType()
      {
        FInstanceTypeHandle = typeof(TWinControl).TypeHandle;
      }
    }

    internal readonly List<TControl> FControls = new List<TControl>();
    int FHandle;

    public TWinControl(Component AOwner) : base(AOwner) { }

    public int ControlCount { get { return FControls.Count; } }
    public TControl get_Controls(int Index) { return FControls[Index]; }

    internal void InsertControl(TControl AControl)
    {
      FControls.Add(AControl);
      AControl.FParent = this;
      Realign();
    }

    internal void RemoveControl(TControl AControl)
    {
      FControls.Remove(AControl);
      AControl.FParent = null;
      Realign();
    }

    /// <summary>The window handle, made on first use; a number from the stand-in's handle table.</summary>
    public int Handle
    {
      get { HandleNeeded(); return FHandle; }
    }

    public bool HandleAllocated() { return FHandle != 0; }

    public void HandleNeeded()
    {
      if (FHandle == 0)
      {
        FHandle = Borland.Vcl.Windows.Unit.AllocateHandle(this);
        CreateWnd();
      }
    }

    protected internal virtual void CreateWnd() { }

    protected internal virtual void DestroyWnd()
    {
      if (FHandle != 0)
      {
        Borland.Vcl.Windows.Unit.ReleaseHandle(FHandle);
        FHandle = 0;
      }
    }

    /// <summary>Places the aligned children: top, bottom, left, right, then client.</summary>
    public void Realign()
    {
      int l = 0, t = 0, r = Width, b = Height;
      foreach (TAlign pass in new[] { TAlign.alTop, TAlign.alBottom, TAlign.alLeft, TAlign.alRight, TAlign.alClient })
        foreach (TControl c in FControls.ToArray())
        {
          if (c.Align != pass || !c.Visible) continue;
          switch (pass)
          {
            case TAlign.alTop: c.SetBounds(l, t, r - l, c.Height); t += c.Height; break;
            case TAlign.alBottom: c.SetBounds(l, b - c.Height, r - l, c.Height); b -= c.Height; break;
            case TAlign.alLeft: c.SetBounds(l, t, c.Width, b - t); l += c.Width; break;
            case TAlign.alRight: c.SetBounds(r - c.Width, t, c.Width, b - t); r -= c.Width; break;
            case TAlign.alClient: c.SetBounds(l, t, r - l, b - t); break;
          }
        }
    }

    public override void Destroy()
    {
      foreach (TControl c in FControls.ToArray())
        if (c.Owner == null)
          ((IDisposable)c).Dispose();
        else
          RemoveControl(c);
      DestroyWnd();
      base.Destroy();
    }
  }

  /// <summary>A windowed control that draws itself.</summary>
  public class TCustomControl : TWinControl
  {
    public TCustomControl(Component AOwner) : base(AOwner) { }
    protected internal virtual void Paint() { }
    public override void Repaint() { if (Showing) Paint(); }
  }

  /// <summary>A control without a window that draws itself on its parent.</summary>
  public class TGraphicControl : TControl
  {
    public TGraphicControl(Component AOwner) : base(AOwner) { }
    protected internal virtual void Paint() { }
    public override void Repaint() { if (Showing) Paint(); }
  }
}
