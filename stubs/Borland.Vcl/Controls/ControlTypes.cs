// Stand-in for Borland.Vcl.Controls: the unit's message ids, enumerations and sets, event types,
// the creation parameters of a window, size constraints, the control canvas, drag and dock objects,
// the hint window and the action link of a control.
using System;
using System.ComponentModel;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Vcl.Types;

namespace Borland.Vcl.Controls
{
  public partial class Unit
  {
    static Unit() { }

    // Component messages: the ids the library itself hard-codes (CM_DIALOGCHAR 45062, CM_VISIBLECHANGED
    // 45067, CM_ENABLEDCHANGED 45068, CM_COLORCHANGED 45069, CM_FONTCHANGED 45070, CM_TEXTCHANGED 45074,
    // CM_MOUSEENTER 45075, CM_MOUSELEAVE 45076, CM_RECREATEWND 45107, CM_BIDIMODECHANGED 45116,
    // CM_PARENTFONTCHANGED 45320), the others numbered by this stand-in within the same block.
    public const int CM_BASE = 0xB000;
    public const int CM_ACTIVATE = CM_BASE + 0, CM_DEACTIVATE = CM_BASE + 1, CM_GOTFOCUS = CM_BASE + 2,
      CM_LOSTFOCUS = CM_BASE + 3, CM_CANCELMODE = CM_BASE + 4, CM_DIALOGKEY = CM_BASE + 5,
      CM_DIALOGCHAR = CM_BASE + 6, CM_FOCUSCHANGED = CM_BASE + 7, CM_PARENTCOLORCHANGED = CM_BASE + 9,
      CM_HITTEST = CM_BASE + 10, CM_VISIBLECHANGED = CM_BASE + 11, CM_ENABLEDCHANGED = CM_BASE + 12,
      CM_COLORCHANGED = CM_BASE + 13, CM_FONTCHANGED = CM_BASE + 14, CM_CURSORCHANGED = CM_BASE + 15,
      CM_CTL3DCHANGED = CM_BASE + 16, CM_PARENTCTL3DCHANGED = CM_BASE + 17, CM_TEXTCHANGED = CM_BASE + 18,
      CM_MOUSEENTER = CM_BASE + 19, CM_MOUSELEAVE = CM_BASE + 20, CM_MENUCHANGED = CM_BASE + 21,
      CM_BUTTONPRESSED = CM_BASE + 24, CM_SHOWINGCHANGED = CM_BASE + 25, CM_ENTER = CM_BASE + 26,
      CM_EXIT = CM_BASE + 27, CM_DESIGNHITTEST = CM_BASE + 28, CM_ICONCHANGED = CM_BASE + 29,
      CM_WANTSPECIALKEY = CM_BASE + 30, CM_RELEASE = CM_BASE + 33, CM_SHOWHINTCHANGED = CM_BASE + 34,
      CM_PARENTSHOWHINTCHANGED = CM_BASE + 35, CM_SYSCOLORCHANGE = CM_BASE + 36, CM_TABSTOPCHANGED = CM_BASE + 40,
      CM_CONTROLLISTCHANGE = CM_BASE + 44, CM_CHILDKEY = CM_BASE + 46, CM_HINTSHOW = CM_BASE + 48,
      CM_RECREATEWND = CM_BASE + 51, CM_INVALIDATE = CM_BASE + 52, CM_SYSFONTCHANGED = CM_BASE + 53,
      CM_CONTROLCHANGE = CM_BASE + 54, CM_CHANGED = CM_BASE + 55, CM_BORDERCHANGED = CM_BASE + 59,
      CM_BIDIMODECHANGED = CM_BASE + 60, CM_PARENTBIDIMODECHANGED = CM_BASE + 61, CM_MOUSEWHEEL = CM_BASE + 67,
      CM_PARENTFONTCHANGED = CM_BASE + 264;

    // Control notifications: a window message reflected back to the control it concerns.
    public const int CN_BASE = 0xBC00;
    public const int CN_DRAWITEM = CN_BASE + 0x002B, CN_MEASUREITEM = CN_BASE + 0x002C,
      CN_KEYDOWN = CN_BASE + 0x0100, CN_KEYUP = CN_BASE + 0x0101, CN_CHAR = CN_BASE + 0x0102,
      CN_COMMAND = CN_BASE + 0x0111, CN_HSCROLL = CN_BASE + 0x0114, CN_VSCROLL = CN_BASE + 0x0115,
      CN_CTLCOLOREDIT = CN_BASE + 0x0133, CN_CTLCOLORSTATIC = CN_BASE + 0x0138, CN_NOTIFY = CN_BASE + 0x004E;

    public const int mrNone = 0, mrAbort = 3, mrRetry = 4, mrIgnore = 5, mrAll = 8, mrNoToAll = 9, mrYesToAll = 10;

    /// <summary>The modal results that are compared with ShowModal's int and stored in a TModalResult.</summary>
    public static readonly TModalResultValue mrOk = new TModalResultValue(1), mrCancel = new TModalResultValue(2),
      mrYes = new TModalResultValue(6), mrNo = new TModalResultValue(7);

    public const TCursor crDefault = TCursor.crDefault, crNone = TCursor.crNone, crArrow = TCursor.crArrow,
      crCross = TCursor.crCross, crIBeam = TCursor.crIBeam, crSizeNESW = TCursor.crSizeNESW,
      crSizeNS = TCursor.crSizeNS, crSizeNWSE = TCursor.crSizeNWSE, crSizeWE = TCursor.crSizeWE,
      crUpArrow = TCursor.crUpArrow, crHourGlass = TCursor.crHourGlass, crDrag = TCursor.crDrag,
      crNoDrop = TCursor.crNoDrop, crHSplit = TCursor.crHSplit, crVSplit = TCursor.crVSplit,
      crMultiDrag = TCursor.crMultiDrag, crNo = TCursor.crNo, crAppStart = TCursor.crAppStart,
      crHelp = TCursor.crHelp, crHandPoint = TCursor.crHandPoint, crSizeAll = TCursor.crSizeAll;

    /// <summary>True: controls use the Windows 95 and later styles (client edges and so on).</summary>
    public static bool NewStyleControls = true;

    /// <summary>The part of a hint before '|' (the short hint).</summary>
    public static string GetShortHint(string Hint)
    {
      Hint = Hint ?? "";
      int i = Hint.IndexOf('|');
      return i < 0 ? Hint : Hint.Substring(0, i);
    }

    /// <summary>The part of a hint after '|' (the long hint); the whole hint when there is no '|'.</summary>
    public static string GetLongHint(string Hint)
    {
      Hint = Hint ?? "";
      int i = Hint.IndexOf('|');
      return i < 0 ? Hint : Hint.Substring(i + 1);
    }

    /// <summary>The control whose window has this handle; null when there is none.</summary>
    public static TWinControl FindControl([Borland.Vcl.Windows.HWND] uint Handle)
    {
      return Borland.Vcl.Windows.Unit.FindControl((int)Handle);
    }

    /// <summary>The shift state of a mouse message's key flags (MK_SHIFT 4, MK_CONTROL 8, buttons 1, 2, 16).</summary>
    internal static TShiftState KeysToShiftState(int Keys)
    {
      TShiftState s = 0;
      if ((Keys & 4) != 0) s |= TShiftState.ssShift;
      if ((Keys & 8) != 0) s |= TShiftState.ssCtrl;
      if ((Keys & 1) != 0) s |= TShiftState.ssLeft;
      if ((Keys & 2) != 0) s |= TShiftState.ssRight;
      if ((Keys & 16) != 0) s |= TShiftState.ssMiddle;
      return s;
    }

    /// <summary>The shift state of a key message's key data (bit 29: Alt is down).</summary>
    internal static TShiftState KeyDataToShiftState(int KeyData)
    {
      return (KeyData & 0x20000000) != 0 ? TShiftState.ssAlt : 0;
    }
  }

  public enum TAlign { alNone, alTop, alBottom, alLeft, alRight, alClient, alCustom }
  public enum TMouseButton { mbLeft, mbRight, mbMiddle }

  /// <summary>The sides of the parent a control keeps its distance to (a set).</summary>
  [Flags]
  public enum TAnchors { akLeft = 1, akTop = 2, akRight = 4, akBottom = 8 }

  public enum TAnchorKind { akLeft, akTop, akRight, akBottom }

  /// <summary>What a control is and does (a set; bit = 1 shl ordinal).</summary>
  [Flags]
  public enum TControlStyle
  {
    csAcceptsControls = 1, csCaptureMouse = 2, csDesignInteractive = 4, csClickEvents = 8, csFramed = 16,
    csSetCaption = 32, csOpaque = 64, csDoubleClicks = 128, csFixedWidth = 256, csFixedHeight = 512,
    csNoDesignVisible = 1024, csReplicatable = 2048, csNoStdEvents = 4096, csDisplayDragImage = 8192,
    csReflector = 16384, csActionClient = 32768, csMenuEvents = 65536, csNeedsBorderPaint = 131072,
    csParentBackground = 262144
  }

  /// <summary>What is happening to a control (a set).</summary>
  [Flags]
  public enum TControlState
  {
    csLButtonDown = 1, csClicked = 2, csPalette = 4, csReadingState = 8, csAlignmentNeeded = 16,
    csFocusing = 32, csCreating = 64, csPaintCopy = 128, csCustomPaint = 256, csDestroyingHandle = 512,
    csDocking = 1024
  }

  /// <summary>A mouse cursor: the stock cursors are negative numbers.</summary>
  public enum TCursor : short
  {
    crDefault = 0, crNone = -1, crArrow = -2, crCross = -3, crIBeam = -4, crSizeNESW = -6, crSizeNS = -7,
    crSizeNWSE = -8, crSizeWE = -9, crUpArrow = -10, crHourGlass = -11, crDrag = -12, crNoDrop = -13,
    crHSplit = -14, crVSplit = -15, crMultiDrag = -16, crSQLWait = -17, crNo = -18, crAppStart = -19,
    crHelp = -20, crHandPoint = -21, crSizeAll = -22, crSize = -22
  }

  /// <summary>The result a modal form or a button closes with.</summary>
  public enum TModalResult
  {
    mrNone = 0, mrOk = 1, mrCancel = 2, mrAbort = 3, mrRetry = 4, mrIgnore = 5, mrYes = 6, mrNo = 7,
    mrAll = 8, mrNoToAll = 9, mrYesToAll = 10
  }

  /// <summary>
  ///  A modal result constant of the unit (mrOk...): it reads as the int ShowModal returns and as a
  ///  TModalResult, so both kinds of comparison and assignment hold.
  /// </summary>
  public struct TModalResultValue
  {
    readonly int FValue;
    public TModalResultValue(int Value) { FValue = Value; }
    public static implicit operator int(TModalResultValue V) { return V.FValue; }
    public static implicit operator TModalResult(TModalResultValue V) { return (TModalResult)V.FValue; }
    public override string ToString() { return ((TModalResult)FValue).ToString(); }
  }

  /// <summary>
  ///  A window handle as TWinControl.Handle hands it out: a number from the stand-in's handle table
  ///  that reads as the uint (HWND) the library's code keeps handles in and as the int the handle
  ///  table and the message functions take.
  /// </summary>
  public struct TWindowHandle
  {
    readonly uint FValue;
    public TWindowHandle(uint Value) { FValue = Value; }
    public static implicit operator uint(TWindowHandle H) { return H.FValue; }
    public static implicit operator int(TWindowHandle H) { return (int)H.FValue; }
    public override string ToString() { return FValue.ToString(); }
  }

  /// <summary>A control's place in its parent's tab order (-1: none); reads and converts as a number.</summary>
  public struct TTabOrder
  {
    readonly short FValue;
    public TTabOrder(int Value) { FValue = (short)Value; }
    public static implicit operator int(TTabOrder V) { return V.FValue; }
    public static implicit operator TTabOrder(int V) { return new TTabOrder(V); }
    public override string ToString() { return FValue.ToString(); }
  }

  public enum TDragMode { dmManual, dmAutomatic }
  public enum TDragKind { dkDrag, dkDock }
  public enum TDragState { dsDragEnter, dsDragLeave, dsDragMove }
  public enum TDockOrientation { doNoOrient, doHorizontal, doVertical }
  public enum TImeMode { imDisable, imClose, imOpen, imDontCare, imSAlpha, imAlpha, imHira, imSKata, imKata, imChinese, imSHanguel, imHanguel }
  public enum THelpType { htKeyword, htContext }
  public enum TBevelCut { bvNone, bvLowered, bvRaised, bvSpace }
  public enum TBevelKind { bkNone, bkTile, bkSoft, bkFlat }

  [Flags]
  public enum TBevelEdges { beLeft = 1, beTop = 2, beRight = 4, beBottom = 8 }

  /// <summary>The name of an input method editor.</summary>
  [AttributeUsage(AttributeTargets.All)]
  public class TImeNameAttribute : Attribute { }

  public delegate void TMouseEvent(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y);
  public delegate void TMouseMoveEvent(object Sender, TShiftState Shift, int X, int Y);
  public delegate void TKeyEvent(object Sender, ref ushort Key, TShiftState Shift);
  public delegate void TKeyPressEvent(object Sender, ref char Key);
  public delegate void TDragOverEvent(object Sender, object Source, int X, int Y, TDragState State, ref bool Accept);
  public delegate void TDragDropEvent(object Sender, object Source, int X, int Y);
  public delegate void TStartDragEvent(object Sender, ref TDragObject DragObject);
  public delegate void TEndDragEvent(object Sender, object Target, int X, int Y);
  public delegate void TStartDockEvent(object Sender, ref TDragDockObject DragObject);
  public delegate void TDockDropEvent(object Sender, TDragDockObject Source, int X, int Y);
  public delegate void TDockOverEvent(object Sender, TDragDockObject Source, int X, int Y, TDragState State, ref bool Accept);
  public delegate void TUnDockEvent(object Sender, TControl Client, TWinControl NewTarget, ref bool Allow);
  public delegate void TGetSiteInfoEvent(object Sender, TControl DockClient, ref TRect InfluenceRect, TPoint MousePos, ref bool CanDock);
  public delegate void TCanResizeEvent(object Sender, ref int NewWidth, ref int NewHeight, ref bool Resize);
  public delegate void TConstrainedResizeEvent(object Sender, ref int MinWidth, ref int MinHeight, ref int MaxWidth, ref int MaxHeight);
  public delegate void TContextPopupEvent(object Sender, TPoint MousePos, ref bool Handled);
  public delegate void TMouseWheelEvent(object Sender, TShiftState Shift, int WheelDelta, TPoint MousePos, ref bool Handled);
  public delegate void TMouseWheelUpDownEvent(object Sender, TShiftState Shift, TPoint MousePos, ref bool Handled);

  /// <summary>The window class part of the creation parameters.</summary>
  public struct TWndClassInfo
  {
    public uint style;
    public int cbClsExtra, cbWndExtra;
    public uint hCursor, hbrBackground;
    public string lpszClassName;
  }

  /// <summary>The parameters a window is created with (CreateParams fills them in).</summary>
  public struct TCreateParams
  {
    public string Caption;
    public uint Style;
    public uint ExStyle;
    public int X, Y, Width, Height;
    [Borland.Vcl.Windows.HWND] public uint WndParent;
    public object Param;
    public TWndClassInfo WindowClass;
    public string WinClassName;
  }

  /// <summary>The smallest and largest size a control may take (0: no limit).</summary>
  public class TSizeConstraints : TPersistent
  {
    readonly TControl FControl;
    int FMaxHeight, FMaxWidth, FMinHeight, FMinWidth;

    public TSizeConstraints(TControl Control) { FControl = Control; }

    public TNotifyEvent OnChange { get; set; }
    public TControl Control { get { return FControl; } }

    public int MaxHeight { get { return FMaxHeight; } set { Set(ref FMaxHeight, value); } }
    public int MaxWidth { get { return FMaxWidth; } set { Set(ref FMaxWidth, value); } }
    public int MinHeight { get { return FMinHeight; } set { Set(ref FMinHeight, value); } }
    public int MinWidth { get { return FMinWidth; } set { Set(ref FMinWidth, value); } }

    void Set(ref int Field, int Value)
    {
      if (Field == Value) return;
      Field = Value;
      Change();
    }

    protected internal virtual void Change()
    {
      OnChange?.Invoke(this);
      if (FControl != null) FControl.SetBounds(FControl.Left, FControl.Top, FControl.Width, FControl.Height);
    }

    protected internal override void AssignTo(MarshalByRefObject Dest)
    {
      if (Dest is TSizeConstraints d)
      {
        d.FMaxHeight = FMaxHeight; d.FMaxWidth = FMaxWidth; d.FMinHeight = FMinHeight; d.FMinWidth = FMinWidth;
        d.Change();
      }
      else base.AssignTo(Dest);
    }
  }

  /// <summary>
  ///  The canvas of a control. Outside a paint message it draws on the control's own picture (an
  ///  off-screen bitmap of the control's size); during one it draws on the device context painted on.
  /// </summary>
  public class TControlCanvas : TCanvas
  {
    TControl FControl;

    public TControl Control
    {
      get { return FControl; }
      set { if (FControl != value) { FreeHandle(); FControl = value; } }
    }

    protected internal override void CreateHandle()
    {
      if (FControl != null)
        Handle = FControl.SurfaceContext.Handle;
    }

    /// <summary>Lets go of the device context.</summary>
    public void FreeHandle() { Handle = 0; }

    /// <summary>Sets the text flags from the control's reading order; nothing to set here.</summary>
    public void UpdateTextFlags() { }
  }

  /// <summary>What is dragged in a drag operation.</summary>
  public class TDragObject
  {
    public TControl DragTarget;
    public TPoint DragPos;
    public bool Cancelling, Dropped;
    public virtual void Finished(object Target, int X, int Y, bool Accepted) { }
  }

  /// <summary>A control being dragged.</summary>
  public class TDragControlObject : TDragObject
  {
    public TControl Control;
    public TDragControlObject(TControl AControl) { Control = AControl; }
  }

  /// <summary>A control being dragged to be docked.</summary>
  public class TDragDockObject : TDragControlObject
  {
    public TRect DockRect;
    public TAlign DropAlign;
    public TControl DropOnControl;
    public bool Floating;
    public TDragDockObject(TControl AControl) : base(AControl) { }
  }

  /// <summary>Lays out the controls docked on a dock site.</summary>
  public interface IDockManager
  {
    void BeginUpdate();
    void EndUpdate();
    void InsertControl(TControl Control, TAlign InsertAt, TControl DropCtl);
    void RemoveControl(TControl Control);
    void ResetBounds(bool Force);
    void PaintSite(uint DC);
  }

  /// <summary>A window handle held as an object (the .NET form of an HWND record).</summary>
  public class THwndWrapper
  {
    [Borland.Vcl.Windows.HWND] public uint Handle;
    public Borland.Vcl.Windows.TFNWndProc FObjInstance;
  }

  /// <summary>The link from a control to its action: the action's properties flow into the control.</summary>
  public class TControlActionLink : TActionLink
  {
    protected TControl FClient;

    public TControlActionLink(object AClient) : base(AClient) { AssignClient(AClient); }

    protected internal virtual void AssignClient(object AClient) { FClient = AClient as TControl; }

    protected internal override bool IsCaptionLinked() { return base.IsCaptionLinked() && FClient != null; }
    protected internal override bool IsEnabledLinked() { return base.IsEnabledLinked() && FClient != null; }
    protected internal override bool IsHintLinked() { return base.IsHintLinked() && FClient != null; }
    protected internal override bool IsVisibleLinked() { return base.IsVisibleLinked() && FClient != null; }
    protected internal override bool IsOnExecuteLinked() { return base.IsOnExecuteLinked() && FClient != null; }

    protected internal override void SetCaption(string Value) { if (IsCaptionLinked()) FClient.Caption = Value; }
    protected internal override void SetEnabled(bool Value) { if (IsEnabledLinked()) FClient.Enabled = Value; }
    protected internal override void SetHint(string Value) { if (IsHintLinked()) FClient.Hint = Value; }
    protected internal override void SetVisible(bool Value) { if (IsVisibleLinked()) FClient.Visible = Value; }
    protected internal override void SetOnExecute(TNotifyEvent Value) { if (IsOnExecuteLinked()) FClient.OnClick = Value; }
  }

  /// <summary>The action link of a windowed control.</summary>
  public class TWinControlActionLink : TControlActionLink
  {
    public TWinControlActionLink(object AClient) : base(AClient) { }
  }

  /// <summary>A window that shows a hint near the mouse.</summary>
  public class THintWindow : TCustomControl
  {
    /// <summary>The class reference of THintWindow (the hint window class the application uses).</summary>
    public class HintWindowFactoryBase : ComponentClass
    {
      public static readonly HintWindowFactoryBase instance = new HintWindowFactoryBase();
      public HintWindowFactoryBase() { FInstanceTypeHandle = typeof(THintWindow).TypeHandle; }
      public override object CreateInstance(Component AOwner) { return new THintWindow(AOwner); }
    }

    public THintWindow(Component AOwner) : base(AOwner)
    {
      Color = TColor.clInfoBk;
      Visible = false;
    }

    /// <summary>Shows the hint text in the rectangle (screen coordinates).</summary>
    public virtual void ActivateHint(TRect Rect, string AHint)
    {
      Caption = AHint;
      SetBounds(Rect.Left, Rect.Top, Rect.Right - Rect.Left, Rect.Bottom - Rect.Top);
      Visible = true;
      Invalidate();
    }

    public virtual void ActivateHintData(TRect Rect, string AHint, object AData) { ActivateHint(Rect, AHint); }

    /// <summary>The rectangle the hint text needs, no wider than MaxWidth.</summary>
    public virtual TRect CalcHintRect(int MaxWidth, string AHint, object AData)
    {
      int w = Canvas.TextWidth(AHint ?? "") + 6, h = Canvas.TextHeight("Wg") + 4;
      if (MaxWidth > 0 && w > MaxWidth) w = MaxWidth;
      return new TRect(0, 0, w, h);
    }

    public virtual bool IsHintMsg(ref TMessage Msg) { return false; }

    public void ReleaseHandle() { Visible = false; DestroyHandle(); }

    protected internal override void Paint()
    {
      TRect r = ClientRect;
      Canvas.Brush.Color = Color;
      Canvas.FillRect(r);
      Canvas.Font.Color = TColor.clInfoText;
      Canvas.TextOut(r.Left + 2, r.Top + 2, Caption);
    }
  }
}
