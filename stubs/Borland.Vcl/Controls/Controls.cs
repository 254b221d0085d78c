// Stand-in for Borland.Vcl.Controls: controls with a parent and children, bounds, alignment, anchors
// and constraints, visibility, enabling, caption, font (ParentFont, CM_FONTCHANGED), colour, cursor,
// hints, popup menu, focus and tab order, window handles from the stand-in's handle table, and the
// message path (Perform -> WindowProc -> WndProc -> Dispatch -> message method or DefaultHandler).
// Mouse and key messages become MouseDown/MouseUp/MouseMove/Click/DblClick/KeyDown/KeyPress/KeyUp;
// moving the mouse from one control to another sends CM_MOUSELEAVE and CM_MOUSEENTER. Each control
// that paints has its own picture (an off-screen bitmap of its size): Invalidate and Repaint paint
// it at once, and TWinControl.PaintTo draws a control and its children onto any canvas. As on
// Windows, a graphic control paints on its parent's device context, moved by its Left/Top. A window
// given the popup style (WS_POPUP, by SetWindowLong) sits at its screen position, not clipped by its
// parent: PaintTo draws it over the picture at that place. A child window without csOpaque is
// painted over what its parent draws beneath it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Menus;
using Borland.Vcl.Messages;
using Borland.Vcl.Types;
using Borland.Vcl.WinUtils;
using M = Borland.Vcl.Messages.Unit;

namespace Borland.Vcl.Controls
{
  /// <summary>A control: bounds within its parent, visibility, enabling, caption, font and messages.</summary>
  public class TControl : TComponent
  {
    /// <summary>The class reference of TControl.</summary>
    public class TControlFactory : ComponentClass
    {
      public static readonly TControlFactory Instance = new TControlFactory();
      public TControlFactory() { FInstanceTypeHandle = typeof(TControl).TypeHandle; }
    }

    internal TWinControl FParent;
    int FLeft, FTop, FWidth, FHeight;
    TAlign FAlign;
    TAnchors FAnchors = TAnchors.akLeft | TAnchors.akTop;
    readonly TSizeConstraints FConstraints;
    bool FVisible = true, FEnabled = true;
    string FText = "";
    TColor FColor = TColor.clBtnFace;
    bool FParentColor = true, FParentFont = true, FParentShowHint = true, FParentBiDiMode = true;
    readonly TFont FFont;
    TCursor FCursor = TCursor.crDefault, FDragCursor = TCursor.crDrag;
    string FHint = "";
    bool FShowHint, FAutoSize, FMouseInControl, FDragging;
    TPopupMenu FPopupMenu;
    TBiDiMode FBiDiMode;
    TBasicAction FAction;
    TControlActionLink FActionLink;
    TWndMethod FWindowProc;

    /// <summary>The control the mouse was last over (for CM_MOUSEENTER / CM_MOUSELEAVE).</summary>
    static TControl FMouseControl;
    /// <summary>The control that has captured the mouse.</summary>
    static TControl FCaptureControl;

    // The control's own picture: what Paint draws on outside a paint message.
    TBitmap FSurface;
    DeviceContext FSurfaceDC;

    public TControlStyle ControlStyle = TControlStyle.csCaptureMouse | TControlStyle.csClickEvents |
      TControlStyle.csSetCaption | TControlStyle.csDoubleClicks;
    public TControlState ControlState;
    public TDragKind DragKind;
    public TDragMode DragMode;
    public THelpContext HelpContext;
    public string HelpKeyword = "";
    public THelpType HelpType;
    public bool IsControl;
    public bool DesktopFont;
    public int UndockWidth, UndockHeight, LRDockWidth, TBDockHeight;
    public TWinControl HostDockSite;
    public TDockOrientation DockOrientation;

    public TNotifyEvent OnClick { get; set; }
    public TNotifyEvent OnDblClick { get; set; }
    public TMouseEvent OnMouseDown { get; set; }
    public TMouseEvent OnMouseUp { get; set; }
    public TMouseMoveEvent OnMouseMove { get; set; }
    public TMouseWheelEvent OnMouseWheel { get; set; }
    public TMouseWheelUpDownEvent OnMouseWheelDown { get; set; }
    public TMouseWheelUpDownEvent OnMouseWheelUp { get; set; }
    public TNotifyEvent OnResize { get; set; }
    public TCanResizeEvent OnCanResize { get; set; }
    public TConstrainedResizeEvent OnConstrainedResize { get; set; }
    public TContextPopupEvent OnContextPopup { get; set; }
    public TDragDropEvent OnDragDrop { get; set; }
    public TDragOverEvent OnDragOver { get; set; }
    public TEndDragEvent OnEndDock { get; set; }
    public TEndDragEvent OnEndDrag { get; set; }
    public TStartDockEvent OnStartDock { get; set; }
    public TStartDragEvent OnStartDrag { get; set; }

    public TControl(Component AOwner) : base(AOwner)
    {
      FFont = new TFont();
      FFont.OnChange = FontChanged;
      FConstraints = new TSizeConstraints(this);
      FWindowProc = WndProc;
    }

    // ---- Parent ----

    public TWinControl Parent
    {
      get { return FParent; }
      set { SetParent(value); }
    }

    protected internal virtual void SetParent(TWinControl AParent)
    {
      if (FParent == AParent) return;
      if (AParent == this) throw new EInvalidOperation("A control cannot have itself as its parent");
      FParent?.RemoveControl(this);
      if (AParent != null) AParent.InsertControl(this);
    }

    /// <summary>A new name becomes the caption too while the caption still is the old name (csSetCaption).</summary>
    protected internal override void SetName(string NewName)
    {
      bool follow = (ControlStyle & TControlStyle.csSetCaption) != 0 && (ComponentState & TComponentState.csLoading) == 0 && GetText() == Name;
      base.SetName(NewName);
      if (follow) SetText(Name);
    }

    public virtual Component GetParentComponent() { return FParent; }
    public override bool HasParent() { return FParent != null; }
    public virtual void SetParentComponent(Component Value) { if (Value is TWinControl w) Parent = w; }

    // ---- Bounds ----

    public int Left { get { return FLeft; } set { SetBounds(value, FTop, FWidth, FHeight); } }
    public int Top { get { return FTop; } set { SetBounds(FLeft, value, FWidth, FHeight); } }
    public int Width { get { return FWidth; } set { SetBounds(FLeft, FTop, value, FHeight); } }
    public int Height { get { return FHeight; } set { SetBounds(FLeft, FTop, FWidth, value); } }

    public int ClientWidth
    {
      get { return ClientRect.Right; }
      set { SetClientSize(value, ClientHeight); }
    }

    public int ClientHeight
    {
      get { return ClientRect.Bottom; }
      set { SetClientSize(ClientWidth, value); }
    }

    void SetClientSize(int W, int H)
    {
      TRect r = ClientRect;
      SetBounds(FLeft, FTop, FWidth - r.Right + W, FHeight - r.Bottom + H);
    }

    /// <summary>The client area, in client coordinates.</summary>
    public TRect ClientRect { get { return GetClientRect(); } }

    protected internal virtual TRect GetClientRect() { return new TRect(0, 0, FWidth, FHeight); }

    public TRect BoundsRect
    {
      get { return new TRect(FLeft, FTop, FLeft + FWidth, FTop + FHeight); }
      set { SetBounds(value.Left, value.Top, value.Right - value.Left, value.Bottom - value.Top); }
    }

    /// <summary>The screen position of the client area's top left corner.</summary>
    public TPoint ClientOrigin { get { return GetClientOrigin(); } }

    protected internal virtual TPoint GetClientOrigin()
    {
      if (FParent == null) return new TPoint(FLeft, FTop);
      TPoint p = FParent.ClientOrigin;
      return new TPoint(p.X + FLeft, p.Y + FTop);
    }

    public TPoint ClientToScreen(TPoint Point)
    {
      TPoint o = ClientOrigin;
      return new TPoint(Point.X + o.X, Point.Y + o.Y);
    }

    public TPoint ScreenToClient(TPoint Point)
    {
      TPoint o = ClientOrigin;
      return new TPoint(Point.X - o.X, Point.Y - o.Y);
    }

    /// <summary>Moves and sizes the control (within its constraints), then tells WM_SIZE, the parent's alignment and Resize.</summary>
    public virtual void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
    {
      if (CheckNewSize(ref AWidth, ref AHeight) &&
          (ALeft != FLeft || ATop != FTop || AWidth != FWidth || AHeight != FHeight))
      {
        bool sized = AWidth != FWidth || AHeight != FHeight;
        int oldW = FWidth, oldH = FHeight;
        FLeft = ALeft; FTop = ATop; FWidth = AWidth; FHeight = AHeight;
        if (sized) ResizeSurface();
        Perform(M.WM_MOVE, 0, (ATop << 16) | (ALeft & 0xFFFF));
        if (sized)
        {
          Perform(M.WM_SIZE, 0, (AHeight << 16) | (AWidth & 0xFFFF));
          BoundsResized(oldW, oldH);
        }
        if (FParent != null && (FAlign != TAlign.alNone || FParent.FAligning == 0)) FParent.Realign();
        if (sized) Resize();
        Invalidate();
      }
    }

    internal virtual void BoundsResized(int OldWidth, int OldHeight) { }

    /// <summary>The first size of a control being constructed, which has no window yet: no messages.</summary>
    internal void SetInitialSize(int AWidth, int AHeight) { FWidth = AWidth; FHeight = AHeight; ResizeSurface(); }

    bool CheckNewSize(ref int NewWidth, ref int NewHeight)
    {
      int w = NewWidth, h = NewHeight;
      if (!CanResize(ref w, ref h)) return false;
      int minW = FConstraints.MinWidth, minH = FConstraints.MinHeight, maxW = FConstraints.MaxWidth, maxH = FConstraints.MaxHeight;
      ConstrainedResize(ref minW, ref minH, ref maxW, ref maxH);
      if (maxW > 0 && w > maxW) w = maxW;
      if (minW > 0 && w < minW) w = minW;
      if (maxH > 0 && h > maxH) h = maxH;
      if (minH > 0 && h < minH) h = minH;
      NewWidth = w;
      NewHeight = h;
      return true;
    }

    protected internal virtual bool CanResize(ref int NewWidth, ref int NewHeight)
    {
      bool result = true;
      OnCanResize?.Invoke(this, ref NewWidth, ref NewHeight, ref result);
      return result;
    }

    protected internal virtual void ConstrainedResize(ref int MinWidth, ref int MinHeight, ref int MaxWidth, ref int MaxHeight)
    {
      OnConstrainedResize?.Invoke(this, ref MinWidth, ref MinHeight, ref MaxWidth, ref MaxHeight);
    }

    protected internal virtual void Resize() { OnResize?.Invoke(this); }

    protected internal virtual bool CanAutoSize(ref int NewWidth, ref int NewHeight) { return true; }

    /// <summary>Sizes the control to its content when AutoSize is on.</summary>
    protected internal virtual void AdjustSize()
    {
      int w = FWidth, h = FHeight;
      if (CanAutoSize(ref w, ref h)) SetBounds(FLeft, FTop, w, h);
    }

    public bool AutoSize
    {
      get { return FAutoSize; }
      set { SetAutoSize(value); }
    }

    protected internal virtual void SetAutoSize(bool Value)
    {
      if (FAutoSize == Value) return;
      FAutoSize = Value;
      if (Value) AdjustSize();
    }

    protected internal virtual void ChangeScale(int M, int D)
    {
      if (M == D) return;
      SetBounds(FLeft * M / D, FTop * M / D, FWidth * M / D, FHeight * M / D);
      if (!FParentFont) FFont.Size = FFont.Size * M / D;
    }

    public TAlign Align
    {
      get { return FAlign; }
      set
      {
        if (FAlign == value) return;
        FAlign = value;
        if (value != TAlign.alNone && value != TAlign.alCustom) FAnchors = TAnchors.akLeft | TAnchors.akTop;
        FParent?.Realign();
      }
    }

    public TAnchors Anchors
    {
      get { return FAnchors; }
      set { FAnchors = value; }
    }

    public TSizeConstraints Constraints
    {
      get { return FConstraints; }
      set { FConstraints.Assign(value); }
    }

    // ---- State ----

    public bool Visible
    {
      get { return FVisible; }
      set { SetVisible(value); }
    }

    protected internal virtual void SetVisible(bool Value)
    {
      if (FVisible == Value) return;
      VisibleChanging();
      FVisible = Value;
      Perform(Unit.CM_VISIBLECHANGED, Value ? 1 : 0, 0);
      FParent?.Realign();
    }

    protected internal virtual void VisibleChanging() { }

    public bool Enabled
    {
      get { return GetEnabled(); }
      set { SetEnabled(value); }
    }

    protected internal virtual bool GetEnabled() { return FEnabled; }

    protected internal virtual void SetEnabled(bool Value)
    {
      if (FEnabled == Value) return;
      FEnabled = Value;
      Perform(Unit.CM_ENABLEDCHANGED, 0, 0);
    }

    /// <summary>The caption; a change sends CM_TEXTCHANGED.</summary>
    public string Caption
    {
      [return: TCaption] get { return GetText(); }
      [param: TCaption] set { SetText(value); }
    }

    public string Text
    {
      [return: TCaption] get { return GetText(); }
      [param: TCaption] set { SetText(value); }
    }

    protected internal virtual string GetText() { return FText; }

    public virtual void SetText([TCaption] string Value)
    {
      if (FText == (Value ?? "")) return;
      FText = Value ?? "";
      Perform(Unit.CM_TEXTCHANGED, 0, 0);
    }

    public int GetTextLen() { return GetText().Length; }

    /// <summary>The caption, at most BufSize - 1 characters of it.</summary>
    public string GetTextBuf(int BufSize)
    {
      string s = GetText();
      return BufSize <= 0 ? "" : s.Length < BufSize ? s : s.Substring(0, BufSize - 1);
    }

    public void SetTextBuf(string Buffer) { SetText(Buffer); }

    public TColor Color
    {
      get { return FColor; }
      set { SetColor(value); }
    }

    protected internal virtual void SetColor(TColor Value)
    {
      if (FColor == Value) { FParentColor = false; return; }
      FColor = Value;
      FParentColor = false;
      Perform(Unit.CM_COLORCHANGED, 0, 0);
    }

    public bool ParentColor
    {
      get { return FParentColor; }
      set
      {
        if (FParentColor == value) return;
        FParentColor = value;
        if (value && FParent != null) Perform(Unit.CM_PARENTCOLORCHANGED, 0, 0);
      }
    }

    /// <summary>The control's font; a change sends CM_FONTCHANGED and ends ParentFont.</summary>
    public TFont Font
    {
      get { return FFont; }
      set { FFont.Assign(value); }
    }

    void FontChanged(object Sender)
    {
      FParentFont = false;
      DesktopFont = false;
      Perform(Unit.CM_FONTCHANGED, 0, 0);
    }

    public bool ParentFont
    {
      get { return FParentFont; }
      set
      {
        if (FParentFont == value) return;
        FParentFont = value;
        if (value && FParent != null) Perform(Unit.CM_PARENTFONTCHANGED, 0, 0);
      }
    }

    public TCursor Cursor
    {
      get { return FCursor; }
      set { if (FCursor != value) { FCursor = value; Perform(Unit.CM_CURSORCHANGED, 0, 0); } }
    }

    public TCursor DragCursor { get { return FDragCursor; } set { FDragCursor = value; } }

    public string Hint { get { return FHint; } set { FHint = value ?? ""; } }

    public bool ShowHint
    {
      get { return FShowHint; }
      set
      {
        FParentShowHint = false;
        if (FShowHint == value) return;
        FShowHint = value;
        Perform(Unit.CM_SHOWHINTCHANGED, 0, 0);
      }
    }

    public bool ParentShowHint
    {
      get { return FParentShowHint; }
      set
      {
        if (FParentShowHint == value) return;
        FParentShowHint = value;
        if (value && FParent != null) Perform(Unit.CM_PARENTSHOWHINTCHANGED, 0, 0);
      }
    }

    public TPopupMenu PopupMenu
    {
      get { return FPopupMenu; }
      set
      {
        FPopupMenu = value;
        value?.FreeNotification(this);
      }
    }

    public TBiDiMode BiDiMode
    {
      get { return FBiDiMode; }
      set
      {
        FParentBiDiMode = false;
        if (FBiDiMode == value) return;
        FBiDiMode = value;
        Perform(Unit.CM_BIDIMODECHANGED, 0, 0);
      }
    }

    public bool ParentBiDiMode
    {
      get { return FParentBiDiMode; }
      set
      {
        if (FParentBiDiMode == value) return;
        FParentBiDiMode = value;
        if (value && FParent != null) Perform(Unit.CM_PARENTBIDIMODECHANGED, 0, 0);
      }
    }

    public bool IsRightToLeft() { return FBiDiMode != TBiDiMode.bdLeftToRight; }
    public virtual bool UseRightToLeftAlignment() { return FBiDiMode == TBiDiMode.bdRightToLeft; }
    public virtual bool UseRightToLeftReading() { return FBiDiMode != TBiDiMode.bdLeftToRight; }
    public virtual bool UseRightToLeftScrollBar() { return FBiDiMode == TBiDiMode.bdRightToLeft || FBiDiMode == TBiDiMode.bdRightToLeftNoAlign; }

    /// <summary>The DrawText flags for the reading order (DT_RTLREADING = 0x20000).</summary>
    public int DrawTextBiDiModeFlags(int Flags)
    {
      return UseRightToLeftReading() ? Flags | 0x20000 : Flags;
    }

    public int DrawTextBiDiModeFlagsReadingOnly() { return UseRightToLeftReading() ? 0x20000 : 0; }

    /// <summary>Whether the mouse is over the control (from CM_MOUSEENTER to CM_MOUSELEAVE).</summary>
    public bool MouseInControl { get { return FMouseInControl; } }

    /// <summary>Sets the visibility without telling anyone (the initial state of a control).</summary>
    internal void InitVisible(bool Value) { FVisible = Value; }

    /// <summary>Whether the control and all its parents are visible.</summary>
    public bool Showing
    {
      get { return FVisible && (FParent == null ? this is TWinControl : FParent.Showing); }
    }

    public bool Floating { get { return HostDockSite == null && FParent == null && !(this is Borland.Vcl.Forms.TCustomForm); } }

    public TWndMethod WindowProc
    {
      get { return FWindowProc; }
      set { FWindowProc = value ?? WndProc; }
    }

    public bool MouseCapture
    {
      get { return FCaptureControl == this; }
      set { if (value) FCaptureControl = this; else if (FCaptureControl == this) FCaptureControl = null; }
    }

    /// <summary>The control that has captured the mouse; null when none has.</summary>
    public static TControl GetCaptureControl() { return FCaptureControl; }

    // ---- Stored specifiers of the published properties ----

    public bool stored_Anchors() { return FAnchors != (TAnchors.akLeft | TAnchors.akTop); }
    public bool stored_BiDiMode() { return !FParentBiDiMode; }
    public bool stored_Caption() { return (ControlStyle & TControlStyle.csSetCaption) == 0 || FText != Name; }
    public bool stored_Color() { return !FParentColor; }
    public bool stored_Enabled() { return !FEnabled; }
    public bool stored_Font() { return !FParentFont && !DesktopFont; }
    public bool stored_Hint() { return FHint.Length > 0; }
    public bool stored_ShowHint() { return !FParentShowHint; }
    public bool stored_Visible() { return !FVisible; }
    public bool stored_OnClick() { return OnClick != null; }
    public bool stored_Text() { return FText.Length > 0; }
    public bool stored_HelpContext() { return (int)HelpContext != 0; }

    // ---- Actions ----

    public TBasicAction Action
    {
      get { return FAction; }
      set
      {
        if (value == null)
        {
          if (FActionLink != null) FActionLink.Action = null;
          FActionLink = null;
          FAction = null;
          ControlStyle &= ~TControlStyle.csActionClient;
          return;
        }
        FAction = value;
        ControlStyle |= TControlStyle.csActionClient;
        FActionLink = GetActionLinkClass();
        FActionLink.Action = value;
        FActionLink.OnChange = DoActionChange;
        ActionChange(value, (ComponentState & TComponentState.csLoading) != 0);
        value.FreeNotification(this);
      }
    }

    public TControlActionLink ActionLink
    {
      get { return FActionLink; }
      set { FActionLink = value; }
    }

    protected internal virtual TControlActionLink GetActionLinkClass() { return new TControlActionLink(this); }

    void DoActionChange(object Sender)
    {
      if (Sender == FAction) ActionChange(Sender, false);
    }

    /// <summary>Takes over the action's caption, enabled state, hint, visibility and OnExecute (with CheckDefaults only where still default).</summary>
    protected internal virtual void ActionChange(object Sender, bool CheckDefaults)
    {
      if (!(Sender is Borland.Vcl.ActnList.TCustomAction a)) return;
      if (!CheckDefaults || Caption.Length == 0 || Caption == Name) Caption = a.Caption;
      if (!CheckDefaults || Enabled) Enabled = a.Enabled;
      if (!CheckDefaults || FHint.Length == 0) Hint = a.Hint;
      if (!CheckDefaults || Visible) Visible = a.Visible;
      if (!CheckDefaults || OnClick == null) OnClick = a.OnExecute;
    }

    public virtual void InitiateAction() { FActionLink?.Update(); }

    // ---- Messages ----

    /// <summary>Sends a message to the control and returns its result.</summary>
    public int Perform(int Msg, int WParam, int LParam)
    {
      var message = new TMessage(Msg, WParam, LParam);
      FWindowProc(ref message);
      return message.Result;
    }

    public int Perform(uint Msg, int WParam, int LParam) { return Perform(unchecked((int)Msg), WParam, LParam); }

    /// <summary>Sends a message that carries an object (a text, a record) and returns its result.</summary>
    internal int PerformWithData(int Msg, int WParam, object Data)
    {
      var message = new TMessage(Msg, WParam, 0) { Data = Data };
      FWindowProc(ref message);
      return message.Result;
    }

    /// <summary>
    ///  Handles a message: tracks the control under the mouse (CM_MOUSEENTER / CM_MOUSELEAVE),
    ///  drops mouse input to a disabled control, and hands everything to Dispatch.
    /// </summary>
    protected internal virtual void WndProc(ref TMessage Message)
    {
      int msg = Message.Msg;
      if (msg >= M.WM_MOUSEFIRST && msg <= M.WM_MOUSELAST)
      {
        if (msg == M.WM_MOUSEMOVE && FMouseControl != this)
        {
          TControl old = FMouseControl;
          FMouseControl = this;
          old?.Perform(Unit.CM_MOUSELEAVE, 0, 0);
          Perform(Unit.CM_MOUSEENTER, 0, 0);
        }
        if (!Enabled && msg != M.WM_MOUSEMOVE) return;
        if ((msg == M.WM_LBUTTONDOWN || msg == M.WM_LBUTTONDBLCLK) && (ControlStyle & TControlStyle.csCaptureMouse) != 0)
          MouseCapture = true;
        else if (msg == M.WM_LBUTTONUP)
          MouseCapture = false;
      }
      else if ((msg == M.WM_KEYDOWN || msg == M.WM_KEYUP || msg == M.WM_CHAR) && !Enabled)
        return;
      TObjectHelper.Dispatch(this, ref Message);
    }

    /// <summary>DefaultHandler of a message held as an object (a TMessage).</summary>
    public void DefaultHandler(ref object Message)
    {
      if (Message is TMessage m)
      {
        DefaultHandler(ref m);
        Message = m;
      }
    }

    /// <summary>What a message with no handler gets: the text messages answer from the caption.</summary>
    public virtual void DefaultHandler(ref TMessage Message)
    {
      switch (Message.Msg)
      {
        case M.WM_GETTEXT:
          string t = GetTextBuf(Message.WParam);
          Message.Data = t;
          Message.Result = t.Length;
          break;
        case M.WM_GETTEXTLENGTH:
          Message.Result = GetText().Length;
          break;
        case M.WM_SETTEXT:
          SetText(Message.Data as string ?? "");
          Message.Result = 1;
          break;
      }
    }

    // ---- Mouse ----

    TShiftState MouseShift(TWMMouse Message) { return Unit.KeysToShiftState(Message.Keys); }

    void DoMouseDown(TWMMouse Message, TMouseButton Button, TShiftState Shift)
    {
      if ((ControlStyle & TControlStyle.csNoStdEvents) == 0)
        MouseDown(Button, MouseShift(Message) | Shift, Message.XPos, Message.YPos);
    }

    void DoMouseUp(TWMMouse Message, TMouseButton Button)
    {
      if ((ControlStyle & TControlStyle.csNoStdEvents) == 0)
        MouseUp(Button, MouseShift(Message), Message.XPos, Message.YPos);
    }

    [MessageMethod(M.WM_LBUTTONDOWN)]
    public virtual void WMLButtonDown(ref TWMMouse Message)
    {
      if ((ControlStyle & TControlStyle.csClickEvents) != 0) ControlState |= TControlState.csClicked;
      ControlState |= TControlState.csLButtonDown;
      DoMouseDown(Message, TMouseButton.mbLeft, 0);
    }

    [MessageMethod(M.WM_LBUTTONDBLCLK)]
    public virtual void WMLButtonDblClk(ref TWMMouse Message)
    {
      ControlState |= TControlState.csLButtonDown;
      if ((ControlStyle & TControlStyle.csDoubleClicks) != 0) DblClick();
      DoMouseDown(Message, TMouseButton.mbLeft, TShiftState.ssDouble);
    }

    [MessageMethod(M.WM_LBUTTONUP)]
    public virtual void WMLButtonUp(ref TWMMouse Message)
    {
      ControlState &= ~TControlState.csLButtonDown;
      DoMouseUp(Message, TMouseButton.mbLeft);
      if ((ControlState & TControlState.csClicked) != 0)
      {
        ControlState &= ~TControlState.csClicked;
        int x = Message.XPos, y = Message.YPos;
        TRect r = ClientRect;
        if (x >= r.Left && y >= r.Top && x < r.Right && y < r.Bottom) Click();
      }
    }

    [MessageMethod(M.WM_RBUTTONDOWN)]
    public virtual void WMRButtonDown(ref TWMMouse Message) { DoMouseDown(Message, TMouseButton.mbRight, 0); }

    [MessageMethod(M.WM_RBUTTONDBLCLK)]
    public virtual void WMRButtonDblClk(ref TWMMouse Message) { DoMouseDown(Message, TMouseButton.mbRight, TShiftState.ssDouble); }

    /// <summary>A right button release: MouseUp, then the context menu.</summary>
    [MessageMethod(M.WM_RBUTTONUP)]
    public virtual void WMRButtonUp(ref TWMMouse Message)
    {
      DoMouseUp(Message, TMouseButton.mbRight);
      TPoint p = ClientToScreen(new TPoint(Message.XPos, Message.YPos));
      Perform(M.WM_CONTEXTMENU, 0, (p.Y << 16) | (p.X & 0xFFFF));
    }

    [MessageMethod(M.WM_MBUTTONDOWN)]
    public virtual void WMMButtonDown(ref TWMMouse Message) { DoMouseDown(Message, TMouseButton.mbMiddle, 0); }

    [MessageMethod(M.WM_MBUTTONUP)]
    public virtual void WMMButtonUp(ref TWMMouse Message) { DoMouseUp(Message, TMouseButton.mbMiddle); }

    [MessageMethod(M.WM_MOUSEMOVE)]
    public virtual void WMMouseMove(ref TWMMouse Message)
    {
      if ((ControlStyle & TControlStyle.csNoStdEvents) == 0)
        MouseMove(MouseShift(Message), Message.XPos, Message.YPos);
    }

    public void WMMOUSEMOVE(ref TWMMouse Message) { WMMouseMove(ref Message); }

    /// <summary>The mouse wheel: DoMouseWheel, and the parent's when this control leaves it.</summary>
    [MessageMethod(M.WM_MOUSEWHEEL)]
    public virtual void WMMouseWheel(ref TWMMouseWheel Message)
    {
      TShiftState shift = Unit.KeysToShiftState(Message.Keys);
      if (DoMouseWheel(shift, Message.WheelDelta, new TPoint(Message.XPos, Message.YPos)))
        Message.Result = 1;
      else if (FParent != null)
        Message.Result = FParent.Perform(Message.Msg, Message.OriginalMessage.WParam, Message.OriginalMessage.LParam);
    }

    /// <summary>The context menu: OnContextPopup, else the popup menu at the mouse.</summary>
    [MessageMethod(M.WM_CONTEXTMENU)]
    public virtual void WMContextMenu(ref TWMMouse Message)
    {
      TPoint p = new TPoint(Message.XPos, Message.YPos);
      bool handled = false;
      DoContextPopup(ScreenToClient(p), ref handled);
      if (handled) { Message.Result = 1; return; }
      TPopupMenu menu = GetPopupMenu();
      if (menu != null && menu.AutoPopup)
      {
        menu.Popup(p.X, p.Y);
        Message.Result = 1;
      }
    }

    protected internal virtual TPopupMenu GetPopupMenu() { return FPopupMenu; }

    protected internal virtual void DoContextPopup(TPoint MousePos, ref bool Handled)
    {
      OnContextPopup?.Invoke(this, MousePos, ref Handled);
    }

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

    /// <summary>Runs the action linked to the control, else OnClick.</summary>
    protected internal virtual void Click()
    {
      if (OnClick != null && (FAction == null || OnClick != FAction.OnExecute))
        OnClick(this);
      else if (FActionLink != null && (ComponentState & TComponentState.csDesigning) == 0)
        FActionLink.Execute(this);
      else
        OnClick?.Invoke(this);
    }

    protected internal virtual void DblClick() { OnDblClick?.Invoke(this); }

    protected internal virtual bool DoMouseWheel(TShiftState Shift, int WheelDelta, TPoint MousePos)
    {
      bool handled = false;
      OnMouseWheel?.Invoke(this, Shift, WheelDelta, MousePos, ref handled);
      if (!handled)
        handled = WheelDelta < 0 ? DoMouseWheelDown(Shift, MousePos) : DoMouseWheelUp(Shift, MousePos);
      return handled;
    }

    protected internal virtual bool DoMouseWheelDown(TShiftState Shift, TPoint MousePos)
    {
      bool handled = false;
      OnMouseWheelDown?.Invoke(this, Shift, MousePos, ref handled);
      return handled;
    }

    protected internal virtual bool DoMouseWheelUp(TShiftState Shift, TPoint MousePos)
    {
      bool handled = false;
      OnMouseWheelUp?.Invoke(this, Shift, MousePos, ref handled);
      return handled;
    }

    [MessageMethod(Unit.CM_MOUSEENTER)]
    public virtual void CMMouseEnter(ref TMessage Message) { FMouseInControl = true; }

    [MessageMethod(Unit.CM_MOUSELEAVE)]
    public virtual void CMMouseLeave(ref TMessage Message)
    {
      FMouseInControl = false;
      if (FMouseControl == this) FMouseControl = null;
    }

    // ---- Component notifications ----

    [MessageMethod(Unit.CM_ENABLEDCHANGED)]
    public virtual void CMEnabledChanged(ref TMessage Message) { Invalidate(); }

    [MessageMethod(Unit.CM_VISIBLECHANGED)]
    public virtual void CMVisibleChanged(ref TMessage Message) { }

    [MessageMethod(Unit.CM_COLORCHANGED)]
    public virtual void CMColorChanged(ref TMessage Message) { Invalidate(); }

    [MessageMethod(Unit.CM_FONTCHANGED)]
    public virtual void CMFontChanged(ref TMessage Message) { Invalidate(); }

    [MessageMethod(Unit.CM_TEXTCHANGED)]
    public virtual void CMTextChanged(ref TMessage Message) { Invalidate(); }

    [MessageMethod(Unit.CM_CURSORCHANGED)]
    public virtual void CMCursorChanged(ref TMessage Message) { }

    [MessageMethod(Unit.CM_SHOWHINTCHANGED)]
    public virtual void CMShowHintChanged(ref TMessage Message) { }

    [MessageMethod(Unit.CM_BIDIMODECHANGED)]
    public virtual void CMBiDiModeChanged(ref TMessage Message) { Invalidate(); }

    [MessageMethod(Unit.CM_HITTEST)]
    public virtual void CMHitTest(ref TMessage Message) { Message.Result = 1; }

    [MessageMethod(Unit.CM_DESIGNHITTEST)]
    public virtual void CMDesignHitTest(ref TWMMouse Message) { Message.Result = 0; }

    /// <summary>Takes the parent's font (or the one the message carries) while ParentFont is on.</summary>
    [MessageMethod(Unit.CM_PARENTFONTCHANGED)]
    public virtual void CMParentFontChanged(ref TCMParentFontChanged Message)
    {
      if (!FParentFont) return;
      TFont f = Message.WParam != 0 ? Message.Font : FParent?.Font;
      if (f == null) return;
      FFont.Assign(f);
      FParentFont = true;
    }

    [MessageMethod(Unit.CM_PARENTCOLORCHANGED)]
    public virtual void CMParentColorChanged(ref TMessage Message)
    {
      if (!FParentColor) return;
      TColor c = Message.WParam != 0 ? (TColor)Message.LParam : FParent != null ? FParent.Color : FColor;
      SetColor(c);
      FParentColor = true;
    }

    [MessageMethod(Unit.CM_PARENTSHOWHINTCHANGED)]
    public virtual void CMParentShowHintChanged(ref TMessage Message)
    {
      if (FParentShowHint && FParent != null)
      {
        ShowHint = FParent.ShowHint;
        FParentShowHint = true;
      }
    }

    [MessageMethod(Unit.CM_PARENTBIDIMODECHANGED)]
    public virtual void CMParentBiDiModeChanged(ref TMessage Message)
    {
      if (FParentBiDiMode && FParent != null)
      {
        BiDiMode = FParent.BiDiMode;
        FParentBiDiMode = true;
      }
    }

    [MessageMethod(M.WM_CANCELMODE)]
    public virtual void WMCancelMode(ref TMessage Message) { MouseCapture = false; }

    protected internal override void Notification(Component AComponent, TOperation Operation)
    {
      base.Notification(AComponent, Operation);
      if (Operation == TOperation.opRemove)
      {
        if (AComponent == FPopupMenu) FPopupMenu = null;
        if (AComponent == FAction) Action = null;
      }
    }

    /// <summary>Changes of a control marked changed; tells the parent (CM_CHANGED).</summary>
    protected internal void Changed() { FParent?.Perform(Unit.CM_CHANGED, 0, 0); }

    protected internal virtual uint GetPalette() { return 0; }

    /// <summary>Realizes the control's palette after it changed; true when it has one.</summary>
    protected internal virtual bool PaletteChanged(bool Foreground)
    {
      if (GetPalette() == 0) return false;
      Invalidate();
      return true;
    }

    [MessageMethod(M.WM_WINDOWPOSCHANGED)]
    public virtual void WMWindowPosChanged(ref TWMWindowPosMsg Message) { }

    // ---- Drag and dock ----

    public void BeginDrag(bool Immediate, int Threshold = -1)
    {
      if (FDragging) return;
      FDragging = true;
      if (DragKind == TDragKind.dkDrag)
      {
        TDragObject obj = null;
        OnStartDrag?.Invoke(this, ref obj);
      }
      else
      {
        TDragDockObject obj = null;
        OnStartDock?.Invoke(this, ref obj);
      }
    }

    public void EndDrag(bool Drop)
    {
      if (!FDragging) return;
      FDragging = false;
      if (DragKind == TDragKind.dkDrag) OnEndDrag?.Invoke(this, null, 0, 0);
      else OnEndDock?.Invoke(this, null, 0, 0);
    }

    public bool Dragging() { return FDragging; }

    public virtual void DragDrop(object Source, int X, int Y) { OnDragDrop?.Invoke(this, Source, X, Y); }

    protected internal virtual void DragOver(object Source, int X, int Y, TDragState State, ref bool Accept)
    {
      Accept = OnDragOver != null;
      OnDragOver?.Invoke(this, Source, X, Y, State, ref Accept);
    }

    // ---- Z order and visibility ----

    public void BringToFront() { SetZOrder(true); }
    public void SendToBack() { SetZOrder(false); }

    public virtual void SetZOrder(bool TopMost)
    {
      if (FParent == null) return;
      List<TControl> list = FParent.FControls;
      list.Remove(this);
      if (TopMost) list.Add(this); else list.Insert(0, this);
      FParent.Realign();
      FParent.Invalidate();
    }

    public void Show()
    {
      if (FParent != null) FParent.ShowControl(this);
      if (!(this is Borland.Vcl.Forms.TCustomForm) || FParent != null) Visible = true;
      else ((Borland.Vcl.Forms.TCustomForm)this).Show();
    }

    public void Hide() { Visible = false; }

    // ---- Painting ----

    /// <summary>
    ///  Asks for the control to be drawn again; drawn at once here. As a paint message would, a
    ///  failing paint goes to Application.HandleException instead of to the caller.
    /// </summary>
    public virtual void Invalidate()
    {
      try { Repaint(); }
      catch (Exception e) { Borland.Vcl.Forms.Unit.Application.HandleException(this, e); }
    }

    public virtual void Repaint() { }
    public void Refresh() { Repaint(); }
    public virtual void Update() { }

    /// <summary>
    ///  Whether painting now makes sense: not loading or being destroyed, visible up to a top-level
    ///  window (whether or not that is shown), and sized.
    /// </summary>
    internal bool CanPaintNow()
    {
      if (FWidth <= 0 || FHeight <= 0) return false;
      TControl c = this;
      for (; c != null; c = c.FParent)
      {
        if ((c.ComponentState & (TComponentState.csLoading | TComponentState.csReading | TComponentState.csDestroying)) != 0)
          return false;
        if (c.FParent == null) break;
        if (!c.FVisible) return false;
      }
      return c is TWinControl top && (top is Borland.Vcl.Forms.TCustomForm || top.HandleAllocated());
    }

    /// <summary>The device context of the control's own picture (an off-screen bitmap of its size).</summary>
    internal DeviceContext SurfaceContext
    {
      get
      {
        if (FSurface == null)
        {
          FSurface = new TBitmap();
          FSurface.PixelFormat = TPixelFormat.pf24bit;
          FSurface.Width = Math.Max(1, FWidth);
          FSurface.Height = Math.Max(1, FHeight);
          FSurface.Canvas.Brush.Color = FParent != null ? FParent.Color : FColor;
          FSurface.Canvas.FillRect(new TRect(0, 0, FSurface.Width, FSurface.Height));
          FSurfaceDC = new DeviceContext(FSurface);
        }
        if (!(this is TWinControl))
          OnParentContext(FSurfaceDC, -FLeft, -FTop, new TRect(FLeft, FTop, FLeft + FWidth, FTop + FHeight));
        return FSurfaceDC;
      }
    }

    /// <summary>
    ///  Sets DC up as the parent's device context that this graphic control paints on, as the parent
    ///  does before the control paints: device points are the parent's (its (0,0) at surface pixel
    ///  (X, Y)), the logical origin is the control's corner (window origin -Left,-Top), and the clip
    ///  region is the control's rectangle; drawing stays within Visible (device coordinates).
    /// </summary>
    internal void OnParentContext(DeviceContext DC, int X, int Y, TRect Visible)
    {
      DC.OriginX = X; DC.OriginY = Y;
      DC.OffsetX = FLeft; DC.OffsetY = FTop;
      DC.VisibleRect = new TRect(Math.Max(FLeft, Visible.Left), Math.Max(FTop, Visible.Top),
        Math.Max(Math.Max(FLeft, Visible.Left), Math.Min(FLeft + FWidth, Visible.Right)),
        Math.Max(Math.Max(FTop, Visible.Top), Math.Min(FTop + FHeight, Visible.Bottom)));
      DC.ClipRegion = new System.Drawing.Region(new System.Drawing.Rectangle(FLeft, FTop, FWidth, FHeight));
    }

    /// <summary>The control's own picture (what its last paint drew).</summary>
    internal TBitmap Surface { get { return SurfaceContext.Bitmap; } }

    void ResizeSurface()
    {
      if (FSurface == null) return;
      FSurface.Width = Math.Max(1, FWidth);
      FSurface.Height = Math.Max(1, FHeight);
    }

    /// <summary>Paints the control onto the device context with the handle DC (WM_PAINT with that DC).</summary>
    internal virtual void PaintOn(uint DC) { }

    internal void FreeSurface()
    {
      if (FSurfaceDC != null) { FSurfaceDC.Release(); FSurfaceDC = null; }
      if (FSurface != null) { FSurface.Free(); FSurface = null; }
    }

    public override void Destroy()
    {
      if (FMouseControl == this) FMouseControl = null;
      if (FCaptureControl == this) FCaptureControl = null;
      if (FParent != null)
        FParent.RemoveControl(this);
      FreeSurface();
      base.Destroy();
    }
  }

  /// <summary>CM_PARENTFONTCHANGED: WParam nonzero when the message carries the font to take.</summary>
  public class TCMParentFontChanged : TWMNoParams
  {
    public TCMParentFontChanged(TMessage Message) : base(Message) { }
    public int WParam { get { return FMessage.WParam; } set { FMessage.WParam = value; } }
    public TFont Font { get { return FMessage.Data as TFont; } set { FMessage.Data = value; } }
  }

  /// <summary>A control that has a window handle, child controls and the keyboard focus.</summary>
  public class TWinControl : TControl
  {
    /// <summary>The class reference of TWinControl.</summary>
    public class WinControlType : ComponentClass
    {
      public static WinControlType Default = new WinControlType();
      public static WinControlType Instance { get { return Default; } }

      public WinControlType()
      {
        FInstanceTypeHandle = typeof(TWinControl).TypeHandle;
      }
    }

    internal readonly List<TControl> FControls = new List<TControl>();
    internal readonly List<TWinControl> FTabList = new List<TWinControl>();
    internal int FAligning;
    uint FHandle;
    int FAlignLevel;
    bool FTabStop, FCtl3D = true, FParentCtl3D = true, FDockSite, FUseDockManager;
    int FBorderWidth;
    int FLastClientWidth = -1, FLastClientHeight = -1;
    readonly TBrush FBrush = new TBrush();
    TCreateParams FCreateParams;
    [Borland.Vcl.Windows.HWND] public uint ParentWindow;
    public TImeMode ImeMode = TImeMode.imDontCare;
    [TImeName] public string ImeName = "";
    public IDockManager DockManager;
    public TBevelCut BevelInner, BevelOuter = TBevelCut.bvRaised;
    public TBevelKind BevelKind;
    public TBevelEdges BevelEdges = TBevelEdges.beLeft | TBevelEdges.beTop | TBevelEdges.beRight | TBevelEdges.beBottom;
    public int BevelWidth = 1;
    /// <summary>Whether the control paints through an off-screen bitmap (every control does here).</summary>
    public bool DoubleBuffered;

    static TWinControl FFocusedWindow;

    public TNotifyEvent OnEnter { get; set; }
    public TNotifyEvent OnExit { get; set; }
    public TKeyEvent OnKeyDown { get; set; }
    public TKeyPressEvent OnKeyPress { get; set; }
    public TKeyEvent OnKeyUp { get; set; }
    public TDockDropEvent OnDockDrop { get; set; }
    public TDockOverEvent OnDockOver { get; set; }
    public TUnDockEvent OnUnDock { get; set; }
    public TGetSiteInfoEvent OnGetSiteInfo { get; set; }

    public TWinControl(Component AOwner) : base(AOwner)
    {
      FBrush.Color = Color;
    }

    // ---- Children ----

    public int ControlCount { get { return FControls.Count; } }
    public TControl get_Controls(int Index) { return FControls[Index]; }

    public int DockClientCount { get { return 0; } }
    public int VisibleDockClientCount { get { return 0; } }

    public void InsertControl(TControl AControl)
    {
      FControls.Add(AControl);
      AControl.FParent = this;
      if (AControl is TWinControl w) FTabList.Add(w);
      AControl.Perform(Unit.CM_PARENTCOLORCHANGED, 0, 0);
      AControl.Perform(Unit.CM_PARENTFONTCHANGED, 0, 0);
      AControl.Perform(Unit.CM_PARENTSHOWHINTCHANGED, 0, 0);
      AControl.Perform(Unit.CM_PARENTBIDIMODECHANGED, 0, 0);
      if (AControl is TWinControl wc)
      {
        wc.Perform(Unit.CM_PARENTCTL3DCHANGED, 0, 0);
        if (HandleAllocated() && (AControl.ComponentState & TComponentState.csLoading) == 0) wc.UpdateControlState();
      }
      Perform(Unit.CM_CONTROLLISTCHANGE, 0, 1);
      Realign();
    }

    public void RemoveControl(TControl AControl)
    {
      if (AControl is TWinControl w)
      {
        if (FFocusedWindow != null && (FFocusedWindow == w || w.ContainsControl(FFocusedWindow)))
          FFocusedWindow = null;
        Borland.Vcl.Forms.TCustomForm form = Borland.Vcl.Forms.Unit.GetParentForm(this);
        form?.ControlRemoved(w);
        FTabList.Remove(w);
      }
      FControls.Remove(AControl);
      AControl.FParent = null;
      Perform(Unit.CM_CONTROLLISTCHANGE, 0, 0);
      Realign();
    }

    /// <summary>Whether Control is this control or one of its children at any depth.</summary>
    public bool ContainsControl(TControl Control)
    {
      while (Control != null && Control != this) Control = Control.Parent;
      return Control != null;
    }

    /// <summary>The visible child at a client point (windowed children first, topmost first).</summary>
    public TControl ControlAtPos(TPoint Pos, bool AllowDisabled, bool AllowWinControls = false)
    {
      for (int pass = 0; pass < 2; pass++)
        for (int i = FControls.Count - 1; i >= 0; i--)
        {
          TControl c = FControls[i];
          if ((c is TWinControl) != (pass == 0)) continue;
          if (c is TWinControl && !AllowWinControls) continue;
          if (!c.Visible || (!c.Enabled && !AllowDisabled)) continue;
          if (Pos.X >= c.Left && Pos.X < c.Left + c.Width && Pos.Y >= c.Top && Pos.Y < c.Top + c.Height) return c;
        }
      return null;
    }

    public TControl FindChildControl(string ControlName)
    {
      foreach (TControl c in FControls)
        if (string.Equals(c.Name, ControlName, StringComparison.OrdinalIgnoreCase)) return c;
      return null;
    }

    /// <summary>Sends the message (a TMessage held as an object) to every child control.</summary>
    public void Broadcast(ref object Message)
    {
      if (Message is TMessage m)
      {
        Broadcast(ref m);
        Message = m;
      }
    }

    /// <summary>Sends the message to every child control, until one answers (a nonzero result).</summary>
    public void Broadcast(ref TMessage Message)
    {
      foreach (TControl c in FControls.ToArray())
      {
        c.WindowProc(ref Message);
        if (Message.Result != 0) return;
      }
    }

    public void NotifyControls(int Msg)
    {
      var message = new TMessage(Msg, 0, 0);
      Broadcast(ref message);
    }

    /// <summary>Brings AControl into view (a page control shows the page); the parents do the same for this control.</summary>
    internal virtual void ShowControl(TControl AControl)
    {
      FParent?.ShowControl(this);
    }

    // ---- Alignment ----

    public void DisableAlign() { FAlignLevel++; }

    public void EnableAlign()
    {
      if (--FAlignLevel == 0) Realign();
    }

    /// <summary>Places the aligned children within the client area (after AdjustClientRect).</summary>
    public void Realign()
    {
      // A control being destroyed no longer places its children; as in AlignControl, a window
      // without a handle places them once it gets one (HandleNeeded).
      if (FAlignLevel > 0 || FAligning > 0 || (ComponentState & TComponentState.csDestroying) != 0 || !HandleAllocated()) return;
      TRect r = ClientRect;
      AdjustClientRect(ref r);
      FAligning++;
      try { AlignControls(null, ref r); }
      finally { FAligning--; }
    }

    protected internal virtual void AdjustClientRect(ref TRect Rect)
    {
      if (FBorderWidth > 0)
        Rect = new TRect(Rect.Left + FBorderWidth, Rect.Top + FBorderWidth, Rect.Right - FBorderWidth, Rect.Bottom - FBorderWidth);
    }

    /// <summary>Aligns the children: top, bottom, left, right, then client.</summary>
    protected internal virtual void AlignControls(TControl AControl, ref TRect Rect)
    {
      int l = Rect.Left, t = Rect.Top, r = Rect.Right, b = Rect.Bottom;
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
      Rect = new TRect(l, t, r, b);
    }

    /// <summary>After a resize, moves or stretches the unaligned children anchored to the right or bottom.</summary>
    internal override void BoundsResized(int OldWidth, int OldHeight)
    {
      TRect cr = ClientRect;
      if (FLastClientWidth >= 0 && (ComponentState & TComponentState.csLoading) == 0)
      {
        int dw = cr.Right - FLastClientWidth, dh = cr.Bottom - FLastClientHeight;
        if (dw != 0 || dh != 0)
        {
          FAligning++;
          try
          {
            foreach (TControl c in FControls.ToArray())
            {
              if (c.Align != TAlign.alNone) continue;
              TAnchors a = c.Anchors;
              int x = c.Left, y = c.Top, w = c.Width, h = c.Height;
              if ((a & TAnchors.akRight) != 0) { if ((a & TAnchors.akLeft) != 0) w += dw; else x += dw; }
              if ((a & TAnchors.akBottom) != 0) { if ((a & TAnchors.akTop) != 0) h += dh; else y += dh; }
              if (x != c.Left || y != c.Top || w != c.Width || h != c.Height) c.SetBounds(x, y, w, h);
            }
          }
          finally { FAligning--; }
        }
      }
      FLastClientWidth = cr.Right;
      FLastClientHeight = cr.Bottom;
    }

    public int BorderWidth
    {
      get { return FBorderWidth; }
      set { if (FBorderWidth != value) { FBorderWidth = value; Realign(); Invalidate(); } }
    }

    public void ScaleBy(int M, int D) { ChangeScale(M, D); }

    protected internal override void ChangeScale(int M, int D)
    {
      DisableAlign();
      try
      {
        foreach (TControl c in FControls.ToArray()) c.ChangeScale(M, D);
        base.ChangeScale(M, D);
      }
      finally { EnableAlign(); }
    }

    public void ScrollBy(int DeltaX, int DeltaY)
    {
      foreach (TControl c in FControls.ToArray()) c.SetBounds(c.Left + DeltaX, c.Top + DeltaY, c.Width, c.Height);
    }

    // ---- 3D look, brush, docking ----

    public bool Ctl3D
    {
      get { return FCtl3D; }
      set
      {
        FParentCtl3D = false;
        if (FCtl3D == value) return;
        FCtl3D = value;
        Perform(Unit.CM_CTL3DCHANGED, 0, 0);
      }
    }

    public bool ParentCtl3D
    {
      get { return FParentCtl3D; }
      set
      {
        if (FParentCtl3D == value) return;
        FParentCtl3D = value;
        if (value && Parent != null) Perform(Unit.CM_PARENTCTL3DCHANGED, 0, 0);
      }
    }

    public bool stored_Ctl3D() { return !FParentCtl3D; }

    [MessageMethod(Unit.CM_CTL3DCHANGED)]
    public virtual void CMCtl3DChanged(ref TMessage Message)
    {
      if (HandleAllocated()) RecreateWnd();
      NotifyControls(Unit.CM_PARENTCTL3DCHANGED);
    }

    [MessageMethod(Unit.CM_PARENTCTL3DCHANGED)]
    public virtual void CMParentCtl3DChanged(ref TMessage Message)
    {
      if (FParentCtl3D && Parent != null)
      {
        Ctl3D = Parent.Ctl3D;
        FParentCtl3D = true;
      }
    }

    /// <summary>The brush the background is erased with (the control's colour).</summary>
    public TBrush Brush { get { return FBrush; } }

    public bool DockSite { get { return FDockSite; } set { FDockSite = value; } }
    public bool UseDockManager { get { return FUseDockManager; } set { FUseDockManager = value; } }

    public virtual void DockDrop(TDragDockObject Source, int X, int Y) { OnDockDrop?.Invoke(this, Source, X, Y); }

    // ---- Component notifications ----

    /// <summary>The colour goes to the brush and to the children that follow the parent's colour.</summary>
    public override void CMColorChanged(ref TMessage Message)
    {
      FBrush.Color = Color;
      NotifyControls(Unit.CM_PARENTCOLORCHANGED);
      base.CMColorChanged(ref Message);
    }

    /// <summary>The font goes to the children that follow the parent's font.</summary>
    public override void CMFontChanged(ref TMessage Message)
    {
      NotifyControls(Unit.CM_PARENTFONTCHANGED);
      base.CMFontChanged(ref Message);
    }

    public override void CMShowHintChanged(ref TMessage Message)
    {
      NotifyControls(Unit.CM_PARENTSHOWHINTCHANGED);
    }

    public override void CMBiDiModeChanged(ref TMessage Message)
    {
      NotifyControls(Unit.CM_PARENTBIDIMODECHANGED);
      base.CMBiDiModeChanged(ref Message);
    }

    /// <summary>A shown or hidden window control takes its children with it; it loses the focus when hidden.</summary>
    public override void CMVisibleChanged(ref TMessage Message)
    {
      if (!Visible && FFocusedWindow != null && (FFocusedWindow == this || ContainsControl(FFocusedWindow)))
      {
        Borland.Vcl.Forms.TCustomForm form = Borland.Vcl.Forms.Unit.GetParentForm(this);
        if (form != null && form != this) form.ControlRemoved(this);
      }
      UpdateControlState();
      // The window is shown or hidden: it gets WM_SHOWWINDOW, as from ShowWindow.
      if (HandleAllocated()) Perform(M.WM_SHOWWINDOW, Visible ? 1 : 0, 0);
      Perform(Unit.CM_SHOWINGCHANGED, 0, 0);
    }

    [MessageMethod(Unit.CM_SHOWINGCHANGED)]
    public virtual void CMShowingChanged(ref TMessage Message) { }

    public override void CMEnabledChanged(ref TMessage Message)
    {
      if (!Enabled && FFocusedWindow != null && (FFocusedWindow == this || ContainsControl(FFocusedWindow)))
      {
        Borland.Vcl.Forms.TCustomForm form = Borland.Vcl.Forms.Unit.GetParentForm(this);
        if (form != null && form != this) form.ControlRemoved(this);
      }
      base.CMEnabledChanged(ref Message);
    }

    [MessageMethod(Unit.CM_RECREATEWND)]
    public virtual void CMRecreateWnd(ref TMessage Message)
    {
      if (HandleAllocated()) { DestroyHandle(); UpdateControlState(); }
    }

    [MessageMethod(Unit.CM_CONTROLLISTCHANGE)]
    public virtual void CMControlListChange(ref TMessage Message) { }

    [MessageMethod(Unit.CM_CHANGED)]
    public virtual void CMChanged(ref TMessage Message) { }

    [MessageMethod(Unit.CM_DIALOGCHAR)]
    public virtual void CMDialogChar(ref TWMKey Message)
    {
      TMessage m = Message.OriginalMessage;
      Broadcast(ref m);
    }

    [MessageMethod(Unit.CM_DIALOGKEY)]
    public virtual void CMDialogKey(ref TWMKey Message)
    {
      TMessage m = Message.OriginalMessage;
      Broadcast(ref m);
    }

    // ---- Window messages ----

    [MessageMethod(M.WM_SIZE)]
    public virtual void WMSize(ref TWMSize Message) { Realign(); }

    public void WMSIZE(ref TWMSize Message) { WMSize(ref Message); }

    [MessageMethod(M.WM_MOVE)]
    public virtual void WMMove(ref TWMPosition Message) { }

    public void WMMOVE(ref TWMPosition Message) { WMMove(ref Message); }

    [MessageMethod(M.WM_NCHITTEST)]
    public virtual void WMNCHitTest(ref TWMPosition Message) { Message.Result = 1; }

    [MessageMethod(M.WM_NCCALCSIZE)]
    public virtual void WMNCCalcSize(ref TWMNCCalcSize Message) { }

    [MessageMethod(M.WM_NCPAINT)]
    public virtual void WMNCPaint(ref TWMNCPaint Message) { }

    [MessageMethod(M.WM_HSCROLL)]
    public virtual void WMHScroll(ref TWMScroll Message) { }

    [MessageMethod(M.WM_VSCROLL)]
    public virtual void WMVScroll(ref TWMScroll Message) { }

    [MessageMethod(M.WM_GETDLGCODE)]
    public virtual void WMGetDlgCode(ref TWMNoParams Message) { }

    [MessageMethod(M.WM_COMMAND)]
    public virtual void WMCommand(ref TWMCommand Message)
    {
      TWinControl c = Borland.Vcl.Windows.Unit.FindControl((int)Message.Ctl);
      if (c != null && c != this)
        Message.Result = c.Perform(Unit.CN_COMMAND, Message.OriginalMessage.WParam, Message.OriginalMessage.LParam);
    }

    [MessageMethod(Unit.CN_COMMAND)]
    public virtual void CNCommand(ref TWMCommand Message) { }

    /// <summary>Erases the background with the brush (the control's colour) on the DC of the message.</summary>
    [MessageMethod(M.WM_ERASEBKGND)]
    public virtual void WMEraseBkgnd(ref TWMEraseBkgnd Message)
    {
      DeviceContext dc = GdiObjects.Find(Message.DC) as DeviceContext;
      if (dc != null)
      {
        FBrush.Color = Color;
        dc.FillRect(new TRect(0, 0, Width, Height), FBrush);
      }
      Message.Result = 1;
    }

    /// <summary>Paints on the DC of the message, or, without one, the control's own picture.</summary>
    [MessageMethod(M.WM_PAINT)]
    public virtual void WMPaint(ref TWMPaint Message)
    {
      if (Message.DC == 0)
      {
        if (CanPaintNow()) PaintOn(SurfaceContext.Handle);
        return;
      }
      PaintWindow(Message.DC);
    }

    /// <summary>Draws the control's own content on DC: nothing for a plain window.</summary>
    protected virtual void PaintWindow([Borland.Vcl.Windows.HDC] uint DC) { }

    internal void CallPaintWindow(uint DC) { PaintWindow(DC); }

    internal override void PaintOn(uint DC)
    {
      // A child window without csOpaque shows its parent through: what the parent draws beneath
      // it comes first (PaintTo has drawn the parent beneath already).
      DeviceContext dc = GdiObjects.Find(DC) as DeviceContext;
      if ((ControlStyle & TControlStyle.csOpaque) == 0 && (ControlState & TControlState.csPaintCopy) == 0 && !IsPopup && dc != null)
        PaintParentBeneath(dc, new TRect(0, 0, Width, Height));
      var erase = new TMessage(M.WM_ERASEBKGND, (int)DC, (int)DC);
      WindowProc(ref erase);
      Perform(M.WM_PAINT, (int)DC, 0);
    }

    public override void Repaint()
    {
      if (CanPaintNow()) PaintOn(SurfaceContext.Handle);
    }

    /// <summary>Draws on DC, within Area (the control's device coordinates), what the parent draws beneath the control.</summary>
    internal void PaintParentBeneath(DeviceContext DC, TRect Area)
    {
      if (FParent == null) return;
      TRect v = new TRect(Area.Left + Left, Area.Top + Top, Area.Right + Left, Area.Bottom + Top);
      if (DC.VisibleRect.HasValue)
        v = Intersect(v, new TRect(DC.VisibleRect.Value.Left + Left, DC.VisibleRect.Value.Top + Top, DC.VisibleRect.Value.Right + Left, DC.VisibleRect.Value.Bottom + Top));
      var beneath = new DeviceContext(DC.Bitmap) { OriginX = DC.OriginX - Left, OriginY = DC.OriginY - Top, VisibleRect = v };
      try { FParent.PaintOn(beneath.Handle); }
      finally { beneath.Release(); }
    }

    /// <summary>
    ///  Draws the control and its visible children onto Canvas with the control's top left corner at
    ///  (X, Y): the background, the control's own painting, its graphic children, then its windowed
    ///  children (each the same way).
    /// </summary>
    public void PaintTo(TCanvas Canvas, int X, int Y)
    {
      uint h = Canvas.Handle;
      DeviceContext target = GdiObjects.Find(h) as DeviceContext;
      if (target == null || target.Bitmap == null) return;
      int ox = target.OriginX + target.OffsetX + X, oy = target.OriginY + target.OffsetY + Y;
      TRect clip = new TRect(0, 0, target.Bitmap.Width, target.Bitmap.Height);
      if (target.VisibleRect.HasValue)
      {
        TRect v = target.VisibleRect.Value;
        clip = Intersect(clip, new TRect(v.Left + target.OriginX, v.Top + target.OriginY, v.Right + target.OriginX, v.Bottom + target.OriginY));
      }
      HandleNeeded();
      ControlState |= TControlState.csPaintCopy;
      try
      {
        PaintTree(target.Bitmap, ox, oy, clip);
        PaintPopups(this, target.Bitmap, ox, oy, clip);
      }
      finally { ControlState &= ~TControlState.csPaintCopy; }
    }

    public void PaintTo(uint DC, int X, int Y)
    {
      var c = new TCanvas();
      c.Handle = DC;
      try { PaintTo(c, X, Y); }
      finally { c.Handle = 0; }
    }

    static TRect Intersect(TRect a, TRect b)
    {
      return new TRect(Math.Max(a.Left, b.Left), Math.Max(a.Top, b.Top), Math.Min(a.Right, b.Right), Math.Min(a.Bottom, b.Bottom));
    }

    /// <summary>A device context on Bitmap whose logical (0,0) is surface pixel (X, Y), limited to Clip (surface coordinates).</summary>
    static DeviceContext ChildContext(TBitmap Bitmap, int X, int Y, int W, int H, TRect Clip)
    {
      TRect r = Intersect(new TRect(X, Y, X + W, Y + H), Clip);
      var dc = new DeviceContext(Bitmap) { OriginX = X, OriginY = Y };
      dc.VisibleRect = new TRect(r.Left - X, r.Top - Y, Math.Max(r.Left, r.Right) - X, Math.Max(r.Top, r.Bottom) - Y);
      return dc;
    }

    void PaintTree(TBitmap Bitmap, int X, int Y, TRect Clip)
    {
      DeviceContext dc = ChildContext(Bitmap, X, Y, Width, Height, Clip);
      try { PaintOn(dc.Handle); }
      finally { dc.Release(); }
      TRect client = Intersect(new TRect(X, Y, X + Width, Y + Height), Clip);
      foreach (TControl c in FControls.ToArray())
      {
        if (c is TWinControl || !c.Visible || c.Width <= 0 || c.Height <= 0) continue;
        var cdc = new DeviceContext(Bitmap);
        c.OnParentContext(cdc, X, Y, new TRect(client.Left - X, client.Top - Y, client.Right - X, client.Bottom - Y));
        c.ControlState |= TControlState.csPaintCopy;
        try { c.PaintOn(cdc.Handle); }
        finally { c.ControlState &= ~TControlState.csPaintCopy; cdc.Release(); }
      }
      foreach (TControl c in FControls.ToArray())
      {
        if (!(c is TWinControl w) || w.IsPopup || !c.Visible || c.Width <= 0 || c.Height <= 0) continue;
        w.HandleNeeded();
        w.ControlState |= TControlState.csPaintCopy;
        try { w.PaintTree(Bitmap, X + c.Left, Y + c.Top, client); }
        finally { w.ControlState &= ~TControlState.csPaintCopy; }
      }
    }

    /// <summary>
    ///  Paints the shown popup windows among Root's children at any depth over the picture of this
    ///  control (drawn at (X, Y)): each at its screen position, clipped by the picture only.
    /// </summary>
    void PaintPopups(TWinControl Root, TBitmap Bitmap, int X, int Y, TRect Clip)
    {
      TPoint o = ClientOrigin;
      foreach (TControl c in Root.FControls.ToArray())
      {
        if (!(c is TWinControl w) || !c.Visible) continue;
        if (w.IsPopup && c.Width > 0 && c.Height > 0)
        {
          w.ControlState |= TControlState.csPaintCopy;
          try { w.PaintTree(Bitmap, X + c.Left - o.X, Y + c.Top - o.Y, Clip); }
          finally { w.ControlState &= ~TControlState.csPaintCopy; }
        }
        PaintPopups(w, Bitmap, X, Y, Clip);
      }
    }

    // ---- Window handle ----

    /// <summary>The window handle, made on first use; a number from the stand-in's handle table.</summary>
    public TWindowHandle Handle
    {
      get { HandleNeeded(); return new TWindowHandle(FHandle); }
    }

    public bool HandleAllocated() { return FHandle != 0; }

    public void HandleNeeded()
    {
      if (FHandle == 0)
      {
        FParent?.HandleNeeded();
        CreateHandle();
        Realign();
      }
    }

    protected internal virtual void CreateHandle()
    {
      if (FHandle == 0)
      {
        CreateWnd();
        if (FHandle == 0) FHandle = (uint)Borland.Vcl.Windows.Unit.AllocateHandle(this);
        // As the system does when it makes a window, the new window is told its size.
        Perform(M.WM_SIZE, 0, (Height << 16) | (Width & 0xFFFF));
      }
    }

    /// <summary>Makes the window: the creation parameters from CreateParams, then a handle.</summary>
    protected internal virtual void CreateWnd()
    {
      var p = new TCreateParams();
      CreateParams(ref p);
      FCreateParams = p;
      if (FHandle == 0) FHandle = (uint)Borland.Vcl.Windows.Unit.AllocateHandle(this);
    }

    /// <summary>The creation parameters the window was made with (CreateParams' result); SetWindowLong changes its style.</summary>
    internal TCreateParams WindowCreateParams { get { return FCreateParams; } set { FCreateParams = value; } }

    /// <summary>
    ///  Whether the window has the popup style (WS_POPUP, given by SetWindowLong): as on Windows, it
    ///  sits at its screen position (Left and Top are screen coordinates) and its parent does not
    ///  clip it.
    /// </summary>
    internal bool IsPopup { get { return (FCreateParams.Style & 0x80000000) != 0; } }

    protected internal override TPoint GetClientOrigin()
    {
      return IsPopup ? new TPoint(Left, Top) : base.GetClientOrigin();
    }

    protected internal virtual void CreateParams(ref TCreateParams Params)
    {
      Params.Caption = Text;
      Params.Style = 0x40000000 | 0x04000000; // WS_CHILD | WS_CLIPSIBLINGS
      if ((ControlStyle & TControlStyle.csAcceptsControls) != 0) Params.Style |= 0x02000000; // WS_CLIPCHILDREN
      if (!Enabled) Params.Style |= 0x08000000; // WS_DISABLED
      if (FTabStop) Params.Style |= 0x00010000; // WS_TABSTOP
      Params.X = Left; Params.Y = Top; Params.Width = Width; Params.Height = Height;
      if (Parent != null && Parent.HandleAllocated()) Params.WndParent = Parent.Handle; else Params.WndParent = ParentWindow;
      Params.WindowClass.style = 0x0001u | 0x0002u | 0x0008u; // CS_VREDRAW | CS_HREDRAW | CS_DBLCLKS
      Params.WinClassName = GetType().Name;
    }

    protected internal virtual void DestroyWnd()
    {
      if (FHandle != 0)
      {
        Borland.Vcl.Windows.Unit.ReleaseHandle((int)FHandle);
        FHandle = 0;
      }
    }

    /// <summary>Destroys the window handles of the children, then its own.</summary>
    public void DestroyHandle()
    {
      if (FHandle == 0) return;
      foreach (TControl c in FControls.ToArray())
        if (c is TWinControl w) w.DestroyHandle();
      DestroyWnd();
    }

    /// <summary>Makes the window again (its creation parameters may have changed).</summary>
    public void RecreateWnd()
    {
      if (HandleAllocated()) Perform(Unit.CM_RECREATEWND, 0, 0);
    }

    /// <summary>Makes the handles of this visible control and its visible windowed children.</summary>
    internal void UpdateControlState()
    {
      if (!Visible || (ComponentState & TComponentState.csDestroying) != 0) return;
      HandleNeeded();
      foreach (TControl c in FControls.ToArray())
        if (c is TWinControl w && w.Visible) w.UpdateControlState();
    }

    protected internal override void Loaded()
    {
      base.Loaded();
      Realign();
      TRect cr = ClientRect;
      FLastClientWidth = cr.Right;
      FLastClientHeight = cr.Bottom;
    }

    // ---- Focus and tab order ----

    public bool TabStop
    {
      get { return FTabStop; }
      set { if (FTabStop != value) { FTabStop = value; Perform(Unit.CM_TABSTOPCHANGED, 0, 0); } }
    }

    /// <summary>The place in the parent's tab order (an int, so a form file sets it; a TTabOrder converts either way).</summary>
    public int TabOrder
    {
      get { return FParent == null ? -1 : FParent.FTabList.IndexOf(this); }
      set
      {
        if (FParent == null) return;
        List<TWinControl> list = FParent.FTabList;
        int i = value;
        list.Remove(this);
        if (i < 0 || i > list.Count) i = list.Count;
        list.Insert(i, this);
      }
    }

    /// <summary>The windowed children at any depth, in tab order.</summary>
    public void GetTabOrderList(TList List)
    {
      foreach (TWinControl c in FTabList)
      {
        List.Add(c);
        c.GetTabOrderList(List);
      }
    }

    /// <summary>The next (or previous) control in tab order after CurControl that can take the focus.</summary>
    public TWinControl FindNextControl(TWinControl CurControl, bool GoForward, bool CheckTabStop, bool CheckParent)
    {
      var list = new TList();
      GetTabOrderList(list);
      if (list.Count == 0) return null;
      int start = list.IndexOf(CurControl);
      if (start < 0) start = GoForward ? list.Count - 1 : 0;
      int i = start;
      for (int n = 0; n < list.Count; n++)
      {
        i = GoForward ? (i + 1) % list.Count : (i - 1 + list.Count) % list.Count;
        var c = (TWinControl)list[i];
        if (c == CurControl) break;
        if ((!CheckTabStop || c.TabStop) && (!CheckParent || c.Parent == this) && c.CanFocus()) return c;
      }
      return null;
    }

    public void SelectNext(TWinControl CurControl, bool GoForward, bool CheckTabStop)
    {
      TWinControl c = FindNextControl(CurControl, GoForward, CheckTabStop, !CheckTabStop);
      c?.SetFocus();
    }

    public void SelectFirst()
    {
      TWinControl c = FindNextControl(null, true, true, false);
      c?.SetFocus();
    }

    /// <summary>Whether the control can take the focus: it and all its parents visible and enabled, on a visible form.</summary>
    public virtual bool CanFocus()
    {
      Borland.Vcl.Forms.TCustomForm form = Borland.Vcl.Forms.Unit.GetParentForm(this);
      if (form == null || !form.Visible || !form.Enabled) return false;
      for (TWinControl c = this; c != form; c = c.Parent)
        if (!c.Visible || !c.Enabled) return false;
      return true;
    }

    /// <summary>Whether the control has the keyboard focus.</summary>
    public virtual bool Focused() { return FFocusedWindow == this && FHandle != 0; }

    /// <summary>The control that has the keyboard focus; null when none has.</summary>
    public static TWinControl FocusedWindow() { return FFocusedWindow; }

    /// <summary>Gives the control the focus: its form makes it the active control (CM_EXIT / CM_ENTER follow).</summary>
    public virtual void SetFocus()
    {
      Borland.Vcl.Forms.TCustomForm form = Borland.Vcl.Forms.Unit.GetParentForm(this);
      if (form != null) form.FocusControl(this);
      else if (ParentWindow != 0) SetWindowFocus(this);
      else throw new EInvalidOperation("Control '" + Name + "' has no parent window");
    }

    /// <summary>Moves the window focus: WM_KILLFOCUS to the old window, WM_SETFOCUS to the new.</summary>
    internal static void SetWindowFocus(TWinControl Control)
    {
      TWinControl old = FFocusedWindow;
      if (old == Control) return;
      FFocusedWindow = Control;
      if (old != null && old.HandleAllocated())
        old.Perform(M.WM_KILLFOCUS, Control != null && Control.HandleAllocated() ? (int)Control.FHandle : 0, 0);
      if (Control != null && FFocusedWindow == Control)
      {
        Control.HandleNeeded();
        Control.Perform(M.WM_SETFOCUS, old != null ? (int)old.FHandle : 0, 0);
      }
    }

    [MessageMethod(M.WM_SETFOCUS)]
    public virtual void WMSetFocus(ref TWMSetFocus Message)
    {
      Borland.Vcl.Forms.TCustomForm form = Borland.Vcl.Forms.Unit.GetParentForm(this);
      if (form != null && form != this) form.SetFocusedControl(this);
      Invalidate();
    }

    public void WMSETFOCUS(ref TWMSetFocus Message) { WMSetFocus(ref Message); }

    [MessageMethod(M.WM_KILLFOCUS)]
    public virtual void WMKillFocus(ref TWMKillFocus Message) { Invalidate(); }

    public void WMKILLFOCUS(ref TWMKillFocus Message) { WMKillFocus(ref Message); }

    [MessageMethod(Unit.CM_ENTER)]
    public virtual void CMEnter(ref TWMNoParams Message) { DoEnter(); }

    [MessageMethod(Unit.CM_EXIT)]
    public virtual void CMExit(ref TWMNoParams Message) { DoExit(); }

    protected internal virtual void DoEnter() { OnEnter?.Invoke(this); }
    protected internal virtual void DoExit() { OnExit?.Invoke(this); }

    // ---- Keys ----

    /// <summary>
    ///  A key press: KeyDown; a key it leaves and the control does not ask for (WM_GETDLGCODE) goes
    ///  to the form: Tab moves the focus, Enter and Escape are dialog keys (the default and cancel
    ///  buttons).
    /// </summary>
    [MessageMethod(M.WM_KEYDOWN)]
    public virtual void WMKeyDown(ref TWMKey Message)
    {
      TMessage m = Message.OriginalMessage;
      if (DoKeyDown(ref Message)) return;
      DefaultHandler(ref m);
      ushort key = Message.CharCode;
      if (key != 9 && key != 13 && key != 27) return;
      int code = Perform(M.WM_GETDLGCODE, 0, 0);
      Borland.Vcl.Forms.TCustomForm form = Borland.Vcl.Forms.Unit.GetParentForm(this);
      if (form == null || form == this) return;
      if (key == 9 && (code & (2 | 4)) == 0)
        form.SelectNext(this, (ShiftStateNow() & TShiftState.ssShift) == 0, true);
      else if (key != 9 && (code & 4) == 0)
        form.Perform(Unit.CM_DIALOGKEY, key, Message.KeyData);
    }

    /// <summary>Alt+key: the form looks for the control with that accelerator (CM_DIALOGCHAR).</summary>
    [MessageMethod(M.WM_SYSCHAR)]
    public virtual void WMSysChar(ref TWMKey Message)
    {
      Borland.Vcl.Forms.TCustomForm form = Borland.Vcl.Forms.Unit.GetParentForm(this);
      if (form != null) Message.Result = form.Perform(Unit.CM_DIALOGCHAR, Message.CharCode, Message.KeyData);
    }

    [MessageMethod(M.WM_SYSKEYDOWN)]
    public virtual void WMSysKeyDown(ref TWMKey Message) { DoKeyDown(ref Message); }

    [MessageMethod(M.WM_KEYUP)]
    public virtual void WMKeyUp(ref TWMKey Message) { DoKeyUp(ref Message); }

    [MessageMethod(M.WM_SYSKEYUP)]
    public virtual void WMSysKeyUp(ref TWMKey Message) { DoKeyUp(ref Message); }

    [MessageMethod(M.WM_CHAR)]
    public virtual void WMChar(ref TWMKey Message)
    {
      TMessage m = Message.OriginalMessage;
      if (!DoKeyPress(ref Message)) DefaultHandler(ref m);
    }

    Borland.Vcl.Forms.TCustomForm PreviewForm()
    {
      Borland.Vcl.Forms.TCustomForm form = Borland.Vcl.Forms.Unit.GetParentForm(this);
      return form != null && form != this && form.KeyPreview ? form : null;
    }

    /// <summary>KeyDown (the form's first when it previews keys); true when the key was used up (0).</summary>
    protected internal bool DoKeyDown(ref TWMKey Message)
    {
      Borland.Vcl.Forms.TCustomForm form = PreviewForm();
      if (form != null && form.PreviewKeyDown(ref Message)) return true;
      ushort key = Message.CharCode;
      KeyDown(ref key, Unit.KeyDataToShiftState(Message.KeyData) | ShiftStateNow());
      Message.CharCode = key;
      return key == 0;
    }

    protected internal bool DoKeyUp(ref TWMKey Message)
    {
      Borland.Vcl.Forms.TCustomForm form = PreviewForm();
      if (form != null && form.PreviewKeyUp(ref Message)) return true;
      ushort key = Message.CharCode;
      KeyUp(ref key, Unit.KeyDataToShiftState(Message.KeyData) | ShiftStateNow());
      Message.CharCode = key;
      return key == 0;
    }

    /// <summary>KeyPress (the form's first when it previews keys); true when the character was used up (#0).</summary>
    protected internal bool DoKeyPress(ref TWMKey Message)
    {
      Borland.Vcl.Forms.TCustomForm form = PreviewForm();
      if (form != null && form.PreviewKeyPress(ref Message)) return true;
      char key = (char)Message.CharCode;
      KeyPress(ref key);
      Message.CharCode = key;
      return key == '\0';
    }

    /// <summary>The shift keys held down now (as GetKeyState reports them).</summary>
    static TShiftState ShiftStateNow()
    {
      TShiftState s = 0;
      if ((Borland.Vcl.Windows.Unit.GetKeyState(0x10) & 0x8000) != 0) s |= TShiftState.ssShift;
      if ((Borland.Vcl.Windows.Unit.GetKeyState(0x11) & 0x8000) != 0) s |= TShiftState.ssCtrl;
      if ((Borland.Vcl.Windows.Unit.GetKeyState(0x12) & 0x8000) != 0) s |= TShiftState.ssAlt;
      return s;
    }

    protected internal virtual void KeyDown(ref ushort Key, TShiftState Shift) { OnKeyDown?.Invoke(this, ref Key, Shift); }
    protected internal virtual void KeyUp(ref ushort Key, TShiftState Shift) { OnKeyUp?.Invoke(this, ref Key, Shift); }
    protected internal virtual void KeyPress(ref char Key) { OnKeyPress?.Invoke(this, ref Key); }

    // ---- Destruction ----

    public override void Destroy()
    {
      if (FFocusedWindow == this) FFocusedWindow = null;
      foreach (TControl c in FControls.ToArray())
        if (c.Owner == null)
          ((IDisposable)c).Dispose();
        else
          RemoveControl(c);
      DestroyHandle();
      base.Destroy();
    }
  }

  /// <summary>A windowed control that draws itself on its canvas in Paint.</summary>
  public class TCustomControl : TWinControl
  {
    readonly TControlCanvas FCanvas;

    public TCustomControl(Component AOwner) : base(AOwner)
    {
      FCanvas = new TControlCanvas();
      FCanvas.Control = this;
    }

    public TCanvas Canvas { get { return FCanvas; } }

    protected internal virtual void Paint() { }

    /// <summary>Paints on DC: the canvas draws there while Paint runs.</summary>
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

    public override void Destroy()
    {
      FCanvas.FreeHandle();
      base.Destroy();
      FCanvas.Free();
    }
  }

  /// <summary>A windowed control holding a list of items, one of them current (ItemIndex).</summary>
  public abstract class TCustomListControl : TWinControl
  {
    protected TCustomListControl(Component AOwner) : base(AOwner) { }

    public int ItemIndex
    {
      get { return GetItemIndex(); }
      set { SetItemIndex(value); }
    }

    protected internal abstract int GetItemIndex();
    protected internal abstract void SetItemIndex(int Value);
  }

  /// <summary>A control without a window that draws itself on its canvas in Paint.</summary>
  public class TGraphicControl : TControl
  {
    readonly TControlCanvas FCanvas;

    public TGraphicControl(Component AOwner) : base(AOwner)
    {
      FCanvas = new TControlCanvas();
      FCanvas.Control = this;
    }

    public TCanvas Canvas { get { return FCanvas; } }

    protected internal virtual void Paint() { }

    /// <summary>Paints on the DC of the message (or the control's own picture when there is none).</summary>
    [MessageMethod(M.WM_PAINT)]
    public virtual void WMPaint(ref TWMPaint Message)
    {
      uint dc = Message.DC;
      if (dc == 0)
      {
        if (!CanPaintNow()) return;
        dc = SurfaceContext.Handle;
      }
      FCanvas.Lock();
      try
      {
        FCanvas.Handle = dc;
        try { Paint(); }
        finally { FCanvas.Handle = 0; }
      }
      finally { FCanvas.Unlock(); }
    }

    internal override void PaintOn(uint DC) { Perform(M.WM_PAINT, (int)DC, 0); }

    public override void Repaint()
    {
      if (CanPaintNow()) PaintOn(SurfaceContext.Handle);
    }

    public override void Destroy()
    {
      FCanvas.FreeHandle();
      base.Destroy();
      FCanvas.Free();
    }
  }

  /// <summary>An operation that is not allowed in the object's state.</summary>
  public class EInvalidOperation : Exception { public EInvalidOperation(string message) : base(message) { } }
}
