// Stand-in for Borland.Vcl.Forms: scrolling controls and the scroll box, forms, the application object
// with its message queue and timers, and the screen. A form class whose view (<Class>.dfm) is embedded
// in its assembly is built from it by its constructor (the CreateNew constructor, with the Dummy and
// CreateFlags parameters, reads none); ShowModal delivers queued messages until ModalResult is set
// and the form closes (OnCloseQuery, OnClose), and returns mrCancel when nothing is left to deliver
// (nobody answered the dialog). Showing a form makes it the active form and gives the focus to its
// active control; showing, hiding and activating send what Windows sends (WM_SHOWWINDOW,
// WM_NCACTIVATE, WM_ACTIVATE, WM_NCPAINT), and a form that is shown is painted with its controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Menus;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Messages;
using Borland.Vcl.Types;

namespace Borland.Vcl.Forms
{
  public partial class Unit
  {
    public static readonly TApplication Application;
    public static readonly TScreen Screen;

    /// <summary>The class of the window the application shows hints in.</summary>
    public static THintWindow.HintWindowFactoryBase HintWindowClass = THintWindow.HintWindowFactoryBase.instance;

    static Unit()
    {
      Application = new TApplication();
      Screen = new TScreen();
    }

    /// <summary>Whether the character VK is the accelerator ('&amp;' before it) of the caption Str.</summary>
    public static bool IsAccel(int VK, string Str)
    {
      if (string.IsNullOrEmpty(Str)) return false;
      for (int i = 0; i < Str.Length - 1; i++)
        if (Str[i] == '&')
        {
          if (Str[i + 1] == '&') { i++; continue; }
          return char.ToUpperInvariant(Str[i + 1]) == char.ToUpperInvariant((char)VK);
        }
      return false;
    }

    /// <summary>The form a control is on (its top-level parent form); null when it is on none.</summary>
    public static TCustomForm GetParentForm(TControl Control)
    {
      while (Control != null && Control.Parent != null) Control = Control.Parent;
      return Control as TCustomForm;
    }
  }

  /// <summary>The flags of a form's CreateNew constructor (which reads no form file).</summary>
  public enum CreateFlags { None = 0 }

  public enum TCloseAction { caNone, caHide, caFree, caMinimize }
  public enum TFormBorderStyle { bsNone, bsSingle, bsSizeable, bsDialog, bsToolWindow, bsSizeToolWin }
  public enum TBorderStyle { bsNone, bsSingle }
  public enum TFormStyle { fsNormal, fsMDIChild, fsMDIForm, fsStayOnTop }
  public enum TPosition { poDesigned, poDefault, poDefaultPosOnly, poDefaultSizeOnly, poScreenCenter, poDesktopCenter, poMainFormCenter, poOwnerFormCenter }
  public enum TWindowState { wsNormal, wsMinimized, wsMaximized }

  [Flags]
  public enum TBorderIcons { biSystemMenu = 1, biMinimize = 2, biMaximize = 4, biHelp = 8 }

  /// <summary>What a form's designer is told of (the IDE's designer implements it).</summary>
  public interface IDesignerHook
  {
    void Modified();
    /// <summary>A component was put on or taken off the form.</summary>
    void Notification(Component AComponent, TOperation Operation);
  }

  public delegate void TCloseEvent(object Sender, ref TCloseAction Action);
  public delegate void TCloseQueryEvent(object Sender, ref bool CanClose);
  public delegate bool TWindowHook(ref TMessage Message);
  public delegate void TMessageEvent(ref TMessage Msg, ref bool Handled);
  public delegate void TExceptionEvent(object Sender, Exception E);

  /// <summary>A scroll bar of a scrolling control: its range and position.</summary>
  public class TControlScrollBar : TPersistent
  {
    readonly TScrollingWinControl FControl;
    readonly TScrollBarKind FKind;
    int FPosition, FRange;

    internal TControlScrollBar(TScrollingWinControl AControl, TScrollBarKind AKind) { FControl = AControl; FKind = AKind; }

    public TScrollBarKind Kind { get { return FKind; } }
    public int Increment = 8;
    public int Margin;
    public bool Tracking;
    public bool Visible = true;
    public bool Smooth;
    public int Range { get { return FRange; } set { FRange = Math.Max(0, value); Position = FPosition; } }

    /// <summary>The scroll position; moving it moves the children the other way.</summary>
    public int Position
    {
      get { return FPosition; }
      set
      {
        int page = FKind == TScrollBarKind.sbHorizontal ? FControl.ClientWidth : FControl.ClientHeight;
        int v = Math.Max(0, Math.Min(value, Math.Max(0, FRange - page)));
        if (v == FPosition) return;
        int delta = FPosition - v;
        FPosition = v;
        if (FKind == TScrollBarKind.sbHorizontal) FControl.ScrollBy(delta, 0); else FControl.ScrollBy(0, delta);
      }
    }

    public int ScrollPos { get { return FPosition; } }

    /// <summary>Moves the position as a WM_HSCROLL/WM_VSCROLL code says: a line is Increment, a page the client size.</summary>
    internal void ScrollMessage(TWMScroll Message)
    {
      int page = FKind == TScrollBarKind.sbHorizontal ? FControl.ClientWidth : FControl.ClientHeight;
      switch (Message.ScrollCode)
      {
        case 0: Position = FPosition - Increment; break;     // SB_LINEUP
        case 1: Position = FPosition + Increment; break;     // SB_LINEDOWN
        case 2: Position = FPosition - page; break;          // SB_PAGEUP
        case 3: Position = FPosition + page; break;          // SB_PAGEDOWN
        case 4: case 5: Position = Message.Pos; break;       // SB_THUMBPOSITION, SB_THUMBTRACK
        case 6: Position = 0; break;                         // SB_TOP
        case 7: Position = FRange; break;                    // SB_BOTTOM
      }
    }
    public bool IsScrollBarVisible() { return Visible && FRange > (FKind == TScrollBarKind.sbHorizontal ? FControl.ClientWidth : FControl.ClientHeight); }
  }

  /// <summary>A windowed control whose children can be scrolled.</summary>
  public class TScrollingWinControl : TWinControl
  {
    readonly TControlScrollBar FHorzScrollBar, FVertScrollBar;
    public bool AutoScroll = true;

    public TScrollingWinControl(Component AOwner) : base(AOwner)
    {
      FHorzScrollBar = new TControlScrollBar(this, TScrollBarKind.sbHorizontal);
      FVertScrollBar = new TControlScrollBar(this, TScrollBarKind.sbVertical);
    }

    public TControlScrollBar HorzScrollBar { get { return FHorzScrollBar; } }
    public TControlScrollBar VertScrollBar { get { return FVertScrollBar; } }

    public override void WMHScroll(ref TWMScroll Message) { FHorzScrollBar.ScrollMessage(Message); }
    public override void WMVScroll(ref TWMScroll Message) { FVertScrollBar.ScrollMessage(Message); }

    public void DisableAutoRange() { }
    public void EnableAutoRange() { }

    /// <summary>Scrolls so that AControl is in view.</summary>
    public void ScrollInView(TControl AControl)
    {
      if (AControl == null || !ContainsControl(AControl)) return;
      if (AControl.Left < 0) FHorzScrollBar.Position += AControl.Left;
      else if (AControl.Left + AControl.Width > ClientWidth) FHorzScrollBar.Position += AControl.Left + AControl.Width - ClientWidth;
      if (AControl.Top < 0) FVertScrollBar.Position += AControl.Top;
      else if (AControl.Top + AControl.Height > ClientHeight) FVertScrollBar.Position += AControl.Top + AControl.Height - ClientHeight;
    }
  }

  /// <summary>A box whose children can be scrolled.</summary>
  public class TScrollBox : TScrollingWinControl
  {
    TBorderStyle FBorderStyle = TBorderStyle.bsSingle;

    public TScrollBox(Component AOwner) : base(AOwner)
    {
      ControlStyle = TControlStyle.csAcceptsControls | TControlStyle.csCaptureMouse | TControlStyle.csClickEvents |
        TControlStyle.csSetCaption | TControlStyle.csDoubleClicks;
      // No window yet, so (as with the framework's) taking the first size sends no WM_SIZE.
      SetInitialSize(185, 41);
    }

    public TBorderStyle BorderStyle
    {
      get { return FBorderStyle; }
      set { if (FBorderStyle != value) { FBorderStyle = value; RecreateWnd(); } }
    }

    protected internal override void CreateParams(ref TCreateParams Params)
    {
      base.CreateParams(ref Params);
      if (FBorderStyle == TBorderStyle.bsSingle)
      {
        if (Borland.Vcl.Controls.Unit.NewStyleControls && Ctl3D) Params.ExStyle |= 0x200; // WS_EX_CLIENTEDGE
        else Params.Style |= 0x00800000; // WS_BORDER
      }
    }
  }

  /// <summary>A form: a top-level window, built from its form file where it has one.</summary>
  public class TCustomForm : TScrollingWinControl
  {
    int FModalResult;
    bool FCreated, FActive, FKeyPreview;
    TWinControl FActiveControl, FFocusedControl;
    TFormBorderStyle FBorderStyle = TFormBorderStyle.bsSizeable;
    TWindowState FWindowState;
    TIcon FIcon;

    public TNotifyEvent OnCreate;
    public TNotifyEvent OnDestroy;
    public TNotifyEvent OnShow;
    public TNotifyEvent OnHide;
    public TNotifyEvent OnActivate;
    public TNotifyEvent OnDeactivate;
    public TNotifyEvent OnPaint;
    public TCloseEvent OnClose;
    public TCloseQueryEvent OnCloseQuery;

    public TBorderIcons BorderIcons = TBorderIcons.biSystemMenu | TBorderIcons.biMinimize | TBorderIcons.biMaximize;
    public TFormStyle FormStyle;
    public TPosition Position = TPosition.poDesigned;
    public bool Scaled = true;
    public int PixelsPerInch = 96;
    public int TextHeight = 13;
    public bool OldCreateOrder;
    public TMainMenu Menu;
    public bool AlphaBlend;
    public byte AlphaBlendValue = 255;
    public bool TransparentColor;
    public TColor TransparentColorValue;
    public string HelpFile = "";
    [Borland.Vcl.Windows.HWND] public uint ClientHandle;

    /// <summary>The designer of the form when it is being designed; null at run time.</summary>
    public IDesignerHook Designer;

    /// <summary>The form's designer is told of the components put on or taken off the form.</summary>
    protected internal override void Notification(Component AComponent, TOperation Operation)
    {
      base.Notification(AComponent, Operation);
      Designer?.Notification(AComponent, Operation);
    }

    readonly TControlCanvas FCanvas = new TControlCanvas();

    /// <summary>The form's canvas: what OnPaint draws on.</summary>
    public TCanvas Canvas { get { return FCanvas; } }

    protected internal virtual void Paint() { OnPaint?.Invoke(this); }

    protected override void PaintWindow([Borland.Vcl.Windows.HDC] uint DC)
    {
      FCanvas.Lock();
      try
      {
        FCanvas.Handle = DC;
        try { Paint(); }
        finally { FCanvas.Handle = 0; }
      }
      finally { FCanvas.Unlock(); }
    }

    /// <summary>Creates the form and reads its form file, if its class has one.</summary>
    public TCustomForm(Component AOwner) : this(AOwner, true) { }

    /// <summary>Creates a form without reading a form file (CreateNew).</summary>
    public TCustomForm(Component AOwner, int Dummy, CreateFlags Flags) : this(AOwner, false) { }

    protected TCustomForm(Component AOwner, bool ReadView) : base(AOwner)
    {
      FCanvas.Control = this;
      InitVisible(false);
      ControlStyle = TControlStyle.csAcceptsControls | TControlStyle.csCaptureMouse | TControlStyle.csClickEvents |
        TControlStyle.csSetCaption | TControlStyle.csDoubleClicks;
      ParentColor = false;
      ParentFont = false;
      Color = TColor.clBtnFace;
      SetBounds(0, 0, 320, 240);
      Unit.Screen.AddForm(this);
      if (ReadView)
        TFormReader.ReadView(this);
      DoCreate();
    }

    /// <summary>Creates a form without reading a form file.</summary>
    public static TForm CreateNew(Component AOwner)
    {
      return new TForm(AOwner, false);
    }

    void DoCreate()
    {
      if (!FCreated)
      {
        FCreated = true;
        OnCreate?.Invoke(this);
      }
    }

    public TModalResult ModalResult
    {
      get { return (TModalResult)FModalResult; }
      set { FModalResult = (int)value; }
    }

    public TFormBorderStyle BorderStyle
    {
      get { return FBorderStyle; }
      set { FBorderStyle = value; }
    }

    /// <summary>Resizing keeps within the tracking sizes the window gives for WM_GETMINMAXINFO.</summary>
    protected internal override void ConstrainedResize(ref int MinWidth, ref int MinHeight, ref int MaxWidth, ref int MaxHeight)
    {
      base.ConstrainedResize(ref MinWidth, ref MinHeight, ref MaxWidth, ref MaxHeight);
      if (!HandleAllocated()) return;
      var info = new Borland.Vcl.Windows.TMinMaxInfo();
      PerformWithData(Borland.Vcl.Messages.Unit.WM_GETMINMAXINFO, 0, info);
      if (info.ptMinTrackSize.X > MinWidth) MinWidth = info.ptMinTrackSize.X;
      if (info.ptMinTrackSize.Y > MinHeight) MinHeight = info.ptMinTrackSize.Y;
      if (info.ptMaxTrackSize.X > 0 && (MaxWidth <= 0 || info.ptMaxTrackSize.X < MaxWidth)) MaxWidth = info.ptMaxTrackSize.X;
      if (info.ptMaxTrackSize.Y > 0 && (MaxHeight <= 0 || info.ptMaxTrackSize.Y < MaxHeight)) MaxHeight = info.ptMaxTrackSize.Y;
    }

    /// <summary>
    ///  Minimised, maximised or normal: a window that exists is told with WM_SIZE (SIZE_MINIMIZED,
    ///  SIZE_MAXIMIZED or SIZE_RESTORED, the same order), as Windows tells it.
    /// </summary>
    public TWindowState WindowState
    {
      get { return FWindowState; }
      set
      {
        if (FWindowState == value) return;
        FWindowState = value;
        if (HandleAllocated()) Perform(Borland.Vcl.Messages.Unit.WM_SIZE, (int)value, (Height << 16) | (Width & 0xFFFF));
      }
    }

    public bool KeyPreview { get { return FKeyPreview; } set { FKeyPreview = value; } }

    public TIcon Icon
    {
      get { return FIcon ?? (FIcon = new TIcon()); }
      set { Icon.Assign(value); }
    }

    /// <summary>Whether the form is the active form.</summary>
    public bool Active { get { return FActive; } }

    /// <summary>The control that has (or gets, when the form is shown) the focus on this form.</summary>
    public TWinControl ActiveControl
    {
      get { return FActiveControl; }
      set { SetActiveControl(value); }
    }

    void SetActiveControl(TWinControl Control)
    {
      if (FActiveControl == Control) return;
      if (Control != null && (Control == this || Unit.GetParentForm(Control) != this))
        throw new EInvalidOperation("Invalid ActiveControl");
      FActiveControl = Control;
      if (FActive && Control != null && Control.CanFocus()) TWinControl.SetWindowFocus(Control);
    }

    /// <summary>Makes Control the active control and gives it the focus.</summary>
    public void FocusControl(TWinControl Control)
    {
      if (!Control.CanFocus())
        throw new EInvalidOperation("Cannot focus a disabled or invisible window");
      bool wasActive = FActive;
      FActiveControl = null;
      SetActiveControl(Control);
      if (!wasActive)
      {
        Unit.Screen.SetActiveForm(this);
        TWinControl.SetWindowFocus(Control);
      }
    }

    /// <summary>
    ///  The control that got the window focus: CM_EXIT goes up from the old focused control to just
    ///  below the common parent, CM_ENTER down from there to the new one.
    /// </summary>
    public bool SetFocusedControl(TWinControl Control)
    {
      if (FFocusedControl == Control) return true;
      TWinControl old = FFocusedControl;
      FFocusedControl = Control;
      if (Control != null && Control != this) FActiveControl = Control;
      var newChain = new List<TWinControl>();
      for (TWinControl c = Control; c != null && c != this; c = c.Parent) newChain.Add(c);
      for (TWinControl c = old; c != null && c != this; c = c.Parent)
      {
        if (newChain.Contains(c)) break;
        c.Perform(Borland.Vcl.Controls.Unit.CM_EXIT, 0, 0);
        if (FFocusedControl != Control) return false;
      }
      var oldChain = new List<TWinControl>();
      for (TWinControl c = old; c != null && c != this; c = c.Parent) oldChain.Add(c);
      for (int i = newChain.Count - 1; i >= 0; i--)
      {
        if (oldChain.Contains(newChain[i])) continue;
        newChain[i].Perform(Borland.Vcl.Controls.Unit.CM_ENTER, 0, 0);
        if (FFocusedControl != Control) return false;
      }
      return true;
    }

    /// <summary>A control leaving the form (or being hidden or disabled) stops being its active control.</summary>
    internal void ControlRemoved(TWinControl Control)
    {
      if (FActiveControl != null && (FActiveControl == Control || Control.ContainsControl(FActiveControl)))
        FActiveControl = null;
      if (FFocusedControl != null && (FFocusedControl == Control || Control.ContainsControl(FFocusedControl)))
      {
        FFocusedControl = null;
        if (TWinControl.FocusedWindow() != null && (TWinControl.FocusedWindow() == Control || Control.ContainsControl(TWinControl.FocusedWindow())))
          TWinControl.SetWindowFocus(FActive ? this : null);
      }
    }

    internal void SetActive(bool Value)
    {
      if (FActive == Value) return;
      FActive = Value;
      if (Value)
      {
        OnActivate?.Invoke(this);
        TWinControl target = FActiveControl != null && FActiveControl.CanFocus() ? FActiveControl : null;
        if (target == null)
        {
          TWinControl first = FindNextControl(null, true, true, false);
          if (first != null) { FActiveControl = first; target = first; }
        }
        TWinControl.SetWindowFocus(target ?? this);
      }
      else
        OnDeactivate?.Invoke(this);
    }

    protected internal override void CreateParams(ref TCreateParams Params)
    {
      base.CreateParams(ref Params);
      Params.Style = 0x00CF0000; // WS_OVERLAPPEDWINDOW
      Params.WndParent = 0;
    }

    /// <summary>The form's KeyDown before its control's (KeyPreview); true when the key was used up.</summary>
    internal bool PreviewKeyDown(ref TWMKey Message)
    {
      ushort key = Message.CharCode;
      KeyDown(ref key, Borland.Vcl.Controls.Unit.KeyDataToShiftState(Message.KeyData));
      Message.CharCode = key;
      return key == 0;
    }

    internal bool PreviewKeyUp(ref TWMKey Message)
    {
      ushort key = Message.CharCode;
      KeyUp(ref key, Borland.Vcl.Controls.Unit.KeyDataToShiftState(Message.KeyData));
      Message.CharCode = key;
      return key == 0;
    }

    internal bool PreviewKeyPress(ref TWMKey Message)
    {
      char key = (char)Message.CharCode;
      KeyPress(ref key);
      Message.CharCode = key;
      return key == '\0';
    }

    /// <summary>Shows the form and makes it the active form.</summary>
    public new void Show()
    {
      Visible = true;
      UpdateControlState();
      Unit.Screen.SetActiveForm(this);
    }

    public new void Hide()
    {
      Visible = false;
    }

    /// <summary>
    ///  Shows or hides a top-level form as ShowWindow does. Shown, it gets WM_SHOWWINDOW and OnShow,
    ///  becomes the active form (WM_NCACTIVATE, WM_ACTIVATE), gets WM_NCPAINT for its frame and is
    ///  painted with its controls; hidden, it gets WM_SHOWWINDOW and OnHide and stops being the
    ///  active form.
    /// </summary>
    protected internal override void SetVisible(bool Value)
    {
      if (Visible == Value) return;
      base.SetVisible(Value);
      if (Parent != null || (ComponentState & (TComponentState.csLoading | TComponentState.csReading | TComponentState.csDestroying)) != 0) return;
      if (Value)
      {
        OnShow?.Invoke(this);
        Unit.Screen.SetActiveForm(this);
        Perform(Borland.Vcl.Messages.Unit.WM_NCPAINT, 1, 0);
        PaintTo(SurfaceContext.Handle, 0, 0);
      }
      else
      {
        OnHide?.Invoke(this);
        if (Unit.Screen.ActiveCustomForm == this) Unit.Screen.SetActiveForm(null);
      }
    }

    public override void SetFocus()
    {
      if (!Visible || !Enabled) throw new EInvalidOperation("Cannot focus a disabled or invisible window");
      Unit.Screen.SetActiveForm(this);
    }

    public override bool CanFocus() { return Visible && Enabled; }

    /// <summary>
    ///  Shows the form modally: delivers queued messages until ModalResult is set;
    ///  mrCancel when nothing is left to deliver.
    /// </summary>
    public virtual int ShowModal()
    {
      FModalResult = 0;
      Show();
      try
      {
        while (true)
        {
          if (FModalResult != 0)
          {
            // An answer closes the form as Close does: OnCloseQuery may refuse, OnClose is told.
            TCloseAction action = TCloseAction.caNone;
            if (CloseQuery()) { action = TCloseAction.caHide; DoClose(ref action); }
            if (action == TCloseAction.caFree) Release();
            if (action != TCloseAction.caNone) break;
            FModalResult = 0;
          }
          if (!Unit.Application.HandleMessage())
          {
            FModalResult = (int)TModalResult.mrCancel;
            break;
          }
        }
      }
      finally
      {
        Visible = false;
        Unit.Screen.SetActiveForm(null);
      }
      return FModalResult;
    }

    /// <summary>Closes the form: asks OnCloseQuery, then OnClose decides whether it hides or is freed.</summary>
    public void Close()
    {
      if (!CloseQuery()) return;
      TCloseAction action = TCloseAction.caHide;
      DoClose(ref action);
      if (action == TCloseAction.caNone) return;
      if (FModalResult == 0) FModalResult = (int)TModalResult.mrCancel;
      Visible = false;
      if (Unit.Screen.ActiveCustomForm == this) Unit.Screen.SetActiveForm(null);
      if (action == TCloseAction.caFree) Release();
    }

    public virtual bool CloseQuery()
    {
      bool canClose = true;
      OnCloseQuery?.Invoke(this, ref canClose);
      return canClose;
    }

    protected internal virtual void DoClose(ref TCloseAction Action) { OnClose?.Invoke(this, ref Action); }

    /// <summary>Frees the form once the queued messages are delivered.</summary>
    public void Release()
    {
      Unit.Application.Post(() => ((IDisposable)this).Dispose());
    }

    [MessageMethod(Borland.Vcl.Messages.Unit.WM_CLOSE)]
    public virtual void WMClose(ref TWMNoParams Message) { Close(); }

    /// <summary>The form becomes active or inactive as WM_ACTIVATE says.</summary>
    [MessageMethod(Borland.Vcl.Messages.Unit.WM_ACTIVATE)]
    public virtual void WMActivate(ref TWMActivate Message) { SetActive(Message.Active != 0); }

    /// <summary>The form as a picture of its client area (PaintTo on a new bitmap).</summary>
    public TBitmap GetFormImage()
    {
      var b = new TBitmap();
      b.Width = Math.Max(1, ClientWidth);
      b.Height = Math.Max(1, ClientHeight);
      PaintTo(b.Canvas, 0, 0);
      return b;
    }

    public override void Destroy()
    {
      if ((ComponentState & TComponentState.csDestroying) == 0)
        OnDestroy?.Invoke(this);
      // As the framework's Destroying: a form being freed is deactivated while csDestroying is set.
      TComponentState state = FComponentState;
      FComponentState |= TComponentState.csDestroying;
      Unit.Screen.RemoveForm(this);
      FComponentState = state;
      base.Destroy();
    }
  }

  public class TForm : TCustomForm
  {
    public TForm(Component AOwner) : base(AOwner) { }
    public TForm(Component AOwner, int Dummy, CreateFlags Flags) : base(AOwner, Dummy, Flags) { }
    internal TForm(Component AOwner, bool ReadView) : base(AOwner, ReadView) { }
  }

  /// <summary>The screen: the forms and the active form, its size and the cursor.</summary>
  public class TScreen : TComponent
  {
    readonly List<TCustomForm> FForms = new List<TCustomForm>();
    TCustomForm FActiveForm;
    public TNotifyEvent OnActiveFormChange;
    public TNotifyEvent OnActiveControlChange;
    public TCursor Cursor;
    public readonly TStringList Fonts = new TStringList();
    /// <summary>The fonts of hints, icon titles and menus.</summary>
    public readonly TFont HintFont = new TFont(), IconFont = new TFont(), MenuFont = new TFont();

    public TScreen() : base(null)
    {
      foreach (string f in new[] { "Arial", "Courier New", "MS Sans Serif", "Tahoma", "Times New Roman", "Verdana" })
        Fonts.Add(f);
    }

    public int FormCount { get { return FForms.Count; } }
    public TForm get_Forms(int Index) { return FForms[Index] as TForm; }
    public int CustomFormCount { get { return FForms.Count; } }
    public TCustomForm get_CustomForms(int Index) { return FForms[Index]; }
    public TForm ActiveForm { get { return FActiveForm as TForm; } }
    public TCustomForm ActiveCustomForm { get { return FActiveForm; } }
    public TWinControl ActiveControl { get { return FActiveForm?.ActiveControl; } }
    public int Width { get { return 1024; } }
    public int Height { get { return 768; } }
    public int PixelsPerInch { get { return 96; } }
    public TRect WorkAreaRect { get { return new TRect(0, 0, 1024, 768); } }
    public int WorkAreaWidth { get { return 1024; } }
    public int WorkAreaHeight { get { return 768; } }
    public int DesktopWidth { get { return 1024; } }
    public int DesktopHeight { get { return 768; } }

    internal void AddForm(TCustomForm f) { FForms.Add(f); }

    internal void RemoveForm(TCustomForm f)
    {
      FForms.Remove(f);
      if (FActiveForm == f) SetActiveForm(null);
    }

    /// <summary>
    ///  Makes f the active form. As Windows does, the form that loses the activation gets
    ///  WM_NCACTIVATE and WM_ACTIVATE (WA_INACTIVE), and the one that takes it the same with WA_ACTIVE.
    /// </summary>
    internal void SetActiveForm(TCustomForm f)
    {
      if (FActiveForm == f) return;
      TCustomForm old = FActiveForm;
      FActiveForm = f;
      int oldWnd = old != null && old.HandleAllocated() ? (int)old.Handle : 0;
      int newWnd = f != null && f.HandleAllocated() ? (int)f.Handle : 0;
      if (old != null)
      {
        if (oldWnd != 0) SendActivation(old, 0, newWnd);
        else old.SetActive(false);
      }
      if (f != null)
      {
        if (newWnd != 0) SendActivation(f, 1, oldWnd);
        else f.SetActive(true);
      }
      OnActiveFormChange?.Invoke(this);
    }

    static void SendActivation(TCustomForm f, int Active, int OtherWnd)
    {
      f.Perform(Borland.Vcl.Messages.Unit.WM_NCACTIVATE, Active, 0);
      f.Perform(Borland.Vcl.Messages.Unit.WM_ACTIVATE, Active, OtherWnd);
    }
  }

  /// <summary>
  ///  The application: its message queue (PostMessage and Post put work in it,
  ///  ProcessMessages delivers it on the calling thread) and its timers.
  /// </summary>
  public class TApplication : TComponent
  {
    readonly Queue<Action> FQueue = new Queue<Action>();
    readonly List<TimerEntry> FTimers = new List<TimerEntry>();
    readonly List<TWindowHook> FHooks = new List<TWindowHook>();
    readonly Stopwatch FClock = Stopwatch.StartNew();
    TWinControl FWindow;
    TIcon FIcon;
    public string Title = "";
    public bool Terminated;
    public TCustomForm MainForm;
    public bool ShowHint = true;
    public bool ShowMainForm = true;
    public string Hint = "";
    public TColor HintColor = TColor.clInfoBk;
    public int HintPause = 500, HintHidePause = 2500, HintShortPause = 50;
    public string HelpFile = "";
    public TNotifyEvent OnHint, OnIdle, OnActivate, OnDeactivate, OnMinimize, OnRestore;
    public TMessageEvent OnMessage;
    public TExceptionEvent OnException;

    /// <summary>An exception nobody caught (in a paint, say): OnException, else written to the error output.</summary>
    public void HandleException(object Sender, Exception E)
    {
      if (OnException != null) OnException(Sender, E);
      else ShowException(E);
    }

    public void ShowException(Exception E) { Console.Error.WriteLine(E.GetType().Name + ": " + E.Message); }

    class TimerEntry
    {
      public object Owner;
      public int Interval;
      public long Due;
      public Action Fire;
    }

    public TApplication() : base(null) { }

    /// <summary>The application's own window handle; its messages go through the hooks first.</summary>
    public TWindowHandle Handle
    {
      get
      {
        if (FWindow == null) FWindow = new TApplicationWindow(this);
        return FWindow.Handle;
      }
    }

    /// <summary>The window behind Application.Handle: hooked messages first, then its own handling.</summary>
    class TApplicationWindow : TWinControl
    {
      readonly TApplication FApp;
      public TApplicationWindow(TApplication App) : base(null) { FApp = App; }

      protected internal override void WndProc(ref TMessage Message)
      {
        foreach (TWindowHook hook in FApp.FHooks.ToArray())
          if (hook(ref Message)) return;
        base.WndProc(ref Message);
      }
    }

    public void HookMainWindow(TWindowHook Hook)
    {
      if (!FHooks.Contains(Hook)) FHooks.Add(Hook);
    }

    public void UnhookMainWindow(TWindowHook Hook) { FHooks.Remove(Hook); }

    public string ExeName
    {
      get { return Path.GetFullPath((Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).Location); }
    }

    public TIcon Icon
    {
      get { return FIcon ?? (FIcon = new TIcon()); }
      set { Icon.Assign(value); }
    }

    /// <summary>Whether one of the application's forms is active.</summary>
    public bool Active { get { return Unit.Screen.ActiveForm != null; } }

    /// <summary>Shows help for a context; there is no help viewer here, so it reports none shown.</summary>
    public bool HelpContext(THelpContext Context) { return false; }

    public bool HelpCommand(int Command, int Data) { return false; }

    public void HideHint() { }
    public void CancelHint() { }
    public void ActivateHint(TPoint CursorPos) { }
    public void Minimize() { OnMinimize?.Invoke(this); }
    public void Restore() { OnRestore?.Invoke(this); }
    public void BringToFront() { }
    public void Initialize() { }
    public void Run() { while (!Terminated && HandleMessage()) { } }

    /// <summary>Shows a message box modally (a form captioned Caption with a control named "Message"); the result is an ID (IDOK 1, IDCANCEL 2, IDYES 6...).</summary>
    public int MessageBox(string Text, string Caption, int Flags)
    {
      TForm form = TCustomForm.CreateNew(null);
      try
      {
        form.Caption = Caption ?? Title;
        var message = new TControl(form);
        message.Name = "Message";
        message.Caption = Text;
        message.Parent = form;
        return form.ShowModal();
      }
      finally
      {
        form.Free();
      }
    }

    internal void Post(Action work)
    {
      lock (FQueue) FQueue.Enqueue(work);
    }

    internal void Post(int hWnd, int Msg, int wParam, int lParam)
    {
      Post(() =>
      {
        if (hWnd != 0) Borland.Vcl.Windows.Unit.SendMessage(hWnd, Msg, wParam, lParam);
      });
    }

    /// <summary>Starts calling fire every interval milliseconds from the message loop.</summary>
    public void AddTimer(object Owner, int Interval, Action Fire)
    {
      RemoveTimer(Owner);
      lock (FTimers)
        FTimers.Add(new TimerEntry { Owner = Owner, Interval = global::System.Math.Max(1, Interval), Due = FClock.ElapsedMilliseconds + global::System.Math.Max(1, Interval), Fire = Fire });
    }

    public void RemoveTimer(object Owner)
    {
      lock (FTimers) FTimers.RemoveAll(t => t.Owner == Owner);
    }

    /// <summary>Delivers one queued message or one due timer; false when there is nothing to do.</summary>
    public bool HandleMessage()
    {
      Action work = null;
      lock (FQueue)
        if (FQueue.Count > 0) work = FQueue.Dequeue();
      if (work == null)
      {
        TimerEntry due = null;
        lock (FTimers)
          foreach (TimerEntry t in FTimers)
            if (t.Due <= FClock.ElapsedMilliseconds && (due == null || t.Due < due.Due)) due = t;
        if (due != null)
        {
          due.Due = FClock.ElapsedMilliseconds + due.Interval;
          work = due.Fire;
        }
      }
      if (work == null) return false;
      work();
      return true;
    }

    /// <summary>Delivers the queued messages and the due timers.</summary>
    public void ProcessMessages()
    {
      int guard = 10000;
      while (guard-- > 0 && HandleMessage()) { }
    }

    public void Terminate() { Terminated = true; }
  }

  /// <summary>
  ///  Reads a form file: `object Name: TClass`, `Prop = value`, nested objects and `end`.
  ///  Each component is created by class name, its properties set, its events bound to the
  ///  form's methods by name, and the form's field of that name set.
  /// </summary>
  public static class TFormReader
  {
    /// <summary>Reads the form file embedded for the form's class, if any.</summary>
    public static void ReadView(TCustomForm Form)
    {
      Type t = Form.GetType();
      Assembly a = t.Assembly;
      string wanted = t.Name + ".dfm";
      // Of two forms of one short name, each reads the view in its namespace's folder first.
      string[] names = a.GetManifestResourceNames();
      Array.Sort(names, (x, y) => (x != t.FullName + ".dfm").CompareTo(y != t.FullName + ".dfm"));
      foreach (string res in names)
        if (res == wanted || res.EndsWith("." + wanted, StringComparison.Ordinal))
        {
          using (var r = new StreamReader(a.GetManifestResourceStream(res)))
            new TReader(r.ReadToEnd()).ReadRootComponent(Form);
          return;
        }
    }
  }
}
