/*
 * Implements a scroll bar control drawn inside a bevel panel. Two spin-button children serve as
 * the arrows, a thumb child marks Position, and the strip between them is the track. The setters
 * for range, position, kind, button width, thumb length, thumb colour and thumb bevel end in
 * SetButtons, which recomputes the bounds of the track and thumb; Paint also calls it after
 * filling the background. Arrow clicks, track clicks, keys and thumb drags all change the value
 * through the clamping Position property and report through the single OnScroll handler. Holding
 * the mouse on the track starts a timer whose ticks replay MouseDown at the last mouse point, so
 * paging repeats.
 */
namespace ZALNETOR.Vcl.LMDSBar;

using System;
using System.Runtime.CompilerServices;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Messages;
using Borland.Vcl.Windows;
using Borland.Vcl.Menus;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;
using System.ComponentModel;
using ZALNETOR.Vcl;
using ZALNETOR.Vcl.ZALNETORCustomControl;
using ZALNETOR.Vcl.ZALNETORCaret;
using ZALNETOR.Vcl.ZALNETORFillObject;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORCustomBevelPanel;
using ZALNETOR.Vcl.ZALNETORBevel;
using ZALNETOR.Vcl.ZALNETORBase;

public partial class TLMDScrollBar : TLMDCustomBevelPanel
{
    /// <summary>
    /// Factory the component streaming system uses to build a TLMDScrollBar from an owner, without
    /// a compile-time reference to the constructor.
    /// </summary>
    public class TLMDScrollBarFactory : Borland.Delphi.System.ComponentClass
    {
        public static TLMDScrollBarFactory Instance;

        public TLMDScrollBarFactory()
        {
            // Records the type the factory produces, so the base class can match stored class
            // names to TLMDScrollBar.
            FInstanceTypeHandle = typeof(TLMDScrollBar).TypeHandle;
        }

        static TLMDScrollBarFactory()
        {
            Instance = new TLMDScrollBarFactory();
            // Forces TLMDScrollBar's static initialisation to run as soon as the factory type is
            // first touched, so the class is fully set up before CreateInstance can be called.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDScrollBar).TypeHandle);
        }

        public override object CreateInstance(System.ComponentModel.Component AOwner)
        {
            return new TLMDScrollBar(AOwner);
        }
    }

    /// <summary>
    /// FBtnS is the draggable thumb. FBtn1 is the decreasing arrow and FBtn2 the increasing one.
    /// All three are child controls created in the constructor and freed in Destroy.
    /// </summary>
    internal TLMDScrollBarThumb FBtnS = null !;
    /// <summary>
    /// Auto-repeat timer. It exists only while a mouse button is held on the track; it is null
    /// otherwise, and EnableTimer uses that null to tell whether a timer is running.
    /// </summary>
    internal ZALNETOR.Vcl.ZALNETORClass.TLMDTimer FTimerId = null !;
    internal ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButton FBtn1 = null !;
    internal ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButton FBtn2 = null !;
    /// <summary>
    /// Client rectangle inside the bevel, captured in Paint. MouseDown uses it to bound the track
    /// area on each side of the thumb.
    /// </summary>
    internal TRect FPaintRect = new TRect();
    /// <summary>
    /// Background pattern for bsDefault. It is an 8x8 checkerboard from the constructor, or a
    /// themed track image of the full control size once RefreshBackground runs with themes on.
    /// </summary>
    internal Borland.Vcl.Graphics.TBitmap FCheckerBitmap = null !;
    /// <summary>
    /// Last pointer position seen by MouseMove, in bar coordinates. Timer ticks replay MouseDown at
    /// this point.
    /// </summary>
    internal int LastMouseX;
    internal int LastMouseY;
    internal int FMin;
    internal int FMax;
    internal int FSmall;
    internal int FLarge;
    internal int FThumbLength;
    internal int FButtonWidth;
    internal int FPosition;
    internal TLMDScrollBarKind FKind;
    internal TLMDThumbMode FThumbMode;
    internal TLMDBackStyle FBackStyle;
    internal bool FMoveThumb;
    /// <summary>
    /// Pixels between the two arrow buttons. SetButtons recomputes it on every layout, and
    /// MouseMove uses it to turn pixel drags into value steps.
    /// </summary>
    internal int FTrackLength;
    /// <summary>
    /// Anchor for thumb dragging, in bar coordinates. It is set on thumb mouse-down and moved after
    /// each drag step.
    /// </summary>
    internal TPoint FMousePos = new TPoint();
    internal TColor FThumbColor;
    internal TScrollEvent FOnScroll = null !;
    internal TCursor FThumbCursor;
    internal bool FThumbFlat;
    internal bool FAllowMousePos;
    internal bool FCanBeFocused;
    internal bool FUseGlobalTimer;
    internal bool FHideFocus;
    internal ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject FBack = null !;
    internal TLMDBevel FThumbBevel = null !;
    internal ZALNETOR.Vcl.ZALNETORCaret.TLMDCaret FCaret = null !;

    private const int ComponentState_csLoading = 1;
    private const int ComponentState_csDesigning = 16;
    private const int ControlStyle_csAcceptsControls = 1;
    private const int ShiftState_ssLeft = 8;

    private const int CM_ENABLEDCHANGED = 45068;
    private const int WM_GETDLGCODE = 135;
    private const int WM_SETFOCUS = 7;
    private const int WM_KILLFOCUS = 8;
    private const int WM_KEYDOWN = 256;
    private const uint WM_THEMECHANGED = 794;

    private const int DLGC_WANTARROWS = 1;
    private const int DLGC_WANTCHARS = 128;

    private const int VK_PRIOR = 33;
    private const int VK_NEXT = 34;
    private const int VK_LEFT = 37;
    private const int VK_UP = 38;
    private const int VK_RIGHT = 39;
    private const int VK_DOWN = 40;

    private const int SBP_LOWERTRACKHORZ = 4;
    private const int SBP_LOWERTRACKVERT = 6;

    /// <summary>
    /// Copies the settings of the given fill object into the owned FBack; the caller keeps its own
    /// instance.
    /// </summary>
    internal void SetBack(ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject aValue) => FBack.Assign(aValue);

    /// <summary>
    /// Lays out the bar inside its bevel: the arrow buttons at both ends (left/up lowers the
    /// position, right/down raises it), the track between them and the thumb on the track at the
    /// place Position gives. A fixed thumb keeps ThumbLength (at most the track); an automatic one
    /// is as long as LargeChange's share of the range, at least 8 pixels.
    /// </summary>
    internal void SetButtons()
    {
        // Lets SetButtons run safely during construction, before the thumb bevel and child
        // controls exist.
        if (FBtn1 is null || FBtn2 is null || FBtnS is null || FThumbBevel is null)
            return;
        TRect r = GetClientRect();
        int be = ((TLMDCustomBevelPanel)this).GetBevel().BevelExtend;
        Borland.Vcl.Windows.Unit.InflateRect(ref r, -be, -be);
        bool horz = FKind == TLMDScrollBarKind.skHorizontal;
        int length = horz ? r.Right - r.Left : r.Bottom - r.Top;
        int bw = FButtonWidth;
        // When the bar is shorter than two full buttons, each button gets half the length. For
        // example, a 20-pixel bar with ButtonWidth 16 gets two 10-pixel buttons and a track of 0.
        if (2 * bw > length)
            bw = System.Math.Max(length / 2, 0);
        FTrackLength = System.Math.Max(length - 2 * bw, 0);
        if (FThumbMode == TLMDThumbMode.tmAuto)
        {
            // LargeChange counts as the visible page, so the thumb covers Large/(Max-Min+Large) of
            // the track. With track 100, Min 0, Max 100 and Large 10, the range is 110 and the
            // thumb is 100*10/110 = 9 pixels, using integer division.
            int range = FMax - FMin + FLarge;
            FThumbLength = range > 0 ? FTrackLength * FLarge / range : FTrackLength;
            if (FThumbLength < 8)
                FThumbLength = 8;
        }
        // An automatic thumb of at least 8 pixels, or a fixed one, can be longer than the track.
        // It is then cut to the track and placed at the track start, with no offset computed.
        int thumb = System.Math.Min(FThumbLength, FTrackLength);
        int start = thumb == FThumbLength ? GetLButtonStart(this, FTrackLength) : 0;
        if (horz)
        {
            FBtn1.SpinButtons = ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbLeft;
            FBtn2.SpinButtons = ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbRight;
            // The event hookups are redone on each layout because the arrow side that raises the
            // click depends on Kind.
            FBtn1.set_OnLeftClick(DoDec);
            FBtn2.set_OnRightClick(DoInc);
            FBtn1.SetBounds(r.Left, r.Top, bw, r.Bottom - r.Top);
            FBtn2.SetBounds(r.Right - bw, r.Top, bw, r.Bottom - r.Top);
            FBtnS.SetBounds(r.Left + bw + start, r.Top, thumb, r.Bottom - r.Top);
        }
        else
        {
            FBtn1.SpinButtons = ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbUp;
            FBtn2.SpinButtons = ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbDown;
            FBtn1.set_OnTopClick(DoDec);
            FBtn2.set_OnBottomClick(DoInc);
            FBtn1.SetBounds(r.Left, r.Top, r.Right - r.Left, bw);
            FBtn2.SetBounds(r.Left, r.Bottom - bw, r.Right - r.Left, bw);
            FBtnS.SetBounds(r.Left, r.Top + bw + start, r.Right - r.Left, thumb);
        }
        FBtnS.Color = FThumbColor;
        FBtnS.Cursor = FThumbCursor;
        FBtnS.Bevel.Assign(FThumbBevel);
    }

    /// <summary>
    /// Switching orientation at design time, outside of loading, swaps Width and Height, so a
    /// 200x16 horizontal bar becomes 16x200. At run time the size is left as it is.
    /// </summary>
    internal void SetKind(TLMDScrollBarKind aValue)
    {
        if (aValue != FKind)
        {
            FKind = aValue;
            if ((((int)TComponentHelper.get_ComponentState(this) & ComponentState_csDesigning) != 0) && (((int)TComponentHelper.get_ComponentState(this) & ComponentState_csLoading) == 0))
            {
                int t = Width;
                Width = Height;
                Height = t;
            }
            // The themed track image depends on orientation, so it is redrawn unless an update
            // block is open.
            if (!IsUpdating())
                RefreshBackground();
            SetButtons();
            if ((((int)TComponentHelper.get_ComponentState(this) & ComponentState_csDesigning) != 0) && (((int)TComponentHelper.get_ComponentState(this) & ComponentState_csLoading) == 0))
                this.Invalidate();
        }
    }

    /// <summary>
    /// One setter for the integer properties. The index is 0 for Max, 1 for Min, 2 for Position, 3
    /// for ButtonWidth and 4 for ThumbLength. Each case does nothing when the value does not
    /// change, and ends in a relayout.
    /// </summary>
    internal void SetInteger(int index, int aValue)
    {
        switch (index)
        {
            case 0:
                if (FMax != aValue)
                {
                    FMax = aValue;
                    // Max may not drop below Min. It is clamped, and Position is then pulled down
                    // through the property setter, so the thumb follows.
                    if (FMax < FMin) FMax = FMin;
                    if (FPosition > FMax) Position = FMax;
                    SetButtons();
                }
                else { }
                break;
            case 1:
                if (FMin != aValue)
                {
                    FMin = aValue;
                    if (FMin > FMax) FMin = FMax;
                    if (FPosition < FMin) Position = FMin;
                    SetButtons();
                }
                else { }
                break;
            case 2:
                // Clamps into [Min, Max]. For example, with Min 0 and Max 100, setting 150 stores
                // 100 and setting -5 stores 0.
                if (FPosition != aValue)
                {
                    FPosition = aValue;
                    if (FPosition > FMax) FPosition = FMax;
                    if (FPosition < FMin) FPosition = FMin;
                    SetButtons();
                }
                else { }
                break;
            case 3:
                if (FButtonWidth != aValue)
                {
                    FButtonWidth = aValue;
                    SetButtons();
                }
                else { }
                break;
            case 4:
                // A ThumbLength set in automatic mode is ignored, because SetButtons would
                // overwrite it with the computed length anyway.
                if (FThumbLength != aValue)
                    if (FThumbMode == TLMDThumbMode.tmFixed)
                    {
                        FThumbLength = aValue;
                        SetButtons();
                    }
                break;
        }
    }

    internal void SetCanBeFocused(bool aValue)
    {
        FCanBeFocused = aValue;
        // The thumb and the bar itself take part in tab order together.
        FBtnS.TabStop = FCanBeFocused;
        TabStop = FCanBeFocused;
    }

    /// <summary>
    /// Only stored here; Loaded copies it to the thumb's Flat.
    /// </summary>
    internal void SetBoolean(bool aValue) => FThumbFlat = aValue;


    internal void SetThumbBevel(TLMDBevel aValue)
    {
        // Assign copies settings into the owned bevel. SetButtons then copies them on to the
        // thumb.
        FThumbBevel.Assign(aValue);
        SetButtons();
    }

    internal void SetColor(TColor aValue)
    {
        if (aValue != FThumbColor)
        {
            FThumbColor = aValue;
            SetButtons();
        }
    }

    internal void SetBackStyle(TLMDBackStyle aValue)
    {
        if (aValue != FBackStyle)
        {
            FBackStyle = aValue;
            // Uses the same handler that FBack's OnChange is wired to, so a style change is
            // handled like a change of the fill object.
            GetChange(this);
        }
    }

    internal void DoThumbMouseDown(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
    {
        if (Button == TMouseButton.mbLeft)
        {
            if (FAllowMousePos)
            {
                FMoveThumb = true;
                // Thumb-relative coordinates are moved into bar coordinates, so MouseMove can
                // compare them with points from either source.
                FMousePos = Borland.Vcl.Types.Unit.Point(FBtnS.Left + X, FBtnS.Top + Y);
            }
        }
    }

    internal void DoThumbMouseUp(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
    {
        if (Button == TMouseButton.mbLeft)
            FMoveThumb = false;
    }

    internal void DoThumbMouseMove(object Sender, TShiftState Shift, int X, int Y)
    {
        // Mouse moves over the thumb arrive relative to the thumb. They are shifted into bar
        // coordinates and passed to the bar's own MouseMove, where dragging is handled.
        X += FBtnS.Left;
        Y += FBtnS.Top;
        MouseMove(Shift, X, Y);
    }

    [Borland.Delphi.System.MessageMethod(CM_ENABLEDCHANGED)]
    public virtual void CMEnabledChanged(ref TMessage Msg)
    {
        base.CMEnabledChanged(ref Msg);
        // A disabled bar hides its thumb instead of drawing it disabled, and greys out both
        // arrows.
        FBtnS.Visible = Enabled;
        FBtn1.Enabled = Enabled;
        FBtn2.Enabled = Enabled;
    }

    [Borland.Delphi.System.MessageMethod(WM_GETDLGCODE)]
    public virtual void WMGetDlgCode(ref TWMNoParams Msg)
    {
        // The message record is boxed so DefaultHandler can fill in the default result. It is then
        // cast back before the extra flags are ORed in.
        object message = Msg;
        DefaultHandler(ref message);
        Msg = message as TWMNoParams;
        unchecked
        {
            // Asks the dialog manager to send arrow keys and characters to this control instead of
            // using them for focus movement, so WMKeyDown sees them.
            Msg.Result = Msg.Result | DLGC_WANTCHARS | DLGC_WANTARROWS;
        }
    }

    [Borland.Delphi.System.MessageMethod(WM_SETFOCUS)]
    public virtual void WMSetFocus(ref TWMSetFocus Msg)
    {
        // While loading, or when CanBeFocused is false, focus is refused: the base handler is not
        // called and the thumb is not marked.
        if ((((int)TComponentHelper.get_ComponentState(this) & ComponentState_csLoading) == 0) && CanBeFocused)
        {
            base.WMSETFOCUS(ref Msg);
            FBtnS.Entered = true;
            SetButtons();
        }
    }

    [Borland.Delphi.System.MessageMethod(WM_KILLFOCUS)]
    public virtual void WMKillFocus(ref TWMKillFocus Msg)
    {
        // Removes the caret shown on the thumb and clears its focused look before the base handler
        // runs.
        FCaret.DestroyCaret();
        FBtnS.Entered = false;
        base.WMKILLFOCUS(ref Msg);
    }

    [Borland.Delphi.System.MessageMethod(WM_KEYDOWN)]
    public virtual void WMKeyDown(ref TWMKey Msg)
    {
        base.WMKeyDown(ref Msg);
        switch (Msg.CharCode)
        {
            // Page Up lowers the value by LargeChange. The handler is called directly with
            // scPageDown only, without the scEndScroll that ExecuteEvent sends first.
            case VK_PRIOR:
                Position = FPosition - FLarge;
                if (FOnScroll is not null)
                    FOnScroll(this, TScrollCode.scPageDown, ref FPosition);
                break;
            case VK_NEXT:
                Position = FPosition + FLarge;
                if (FOnScroll is not null)
                    FOnScroll(this, TScrollCode.scPageUp, ref FPosition);
                break;
            default:
                switch (Msg.CharCode)
                {
                    case VK_UP:
                    case VK_LEFT:
                        // Arrow keys act like clicks on the arrow buttons. Left and Up decrease
                        // the value, Right and Down increase it.
                        DoDec(null !);
                        break;
                    default:
                        switch (Msg.CharCode)
                        {
                            case VK_DOWN:
                            case VK_RIGHT:
                                DoInc(null !);
                                break;
                        }
                        break;
                }
                break;
        }
        switch (Msg.CharCode)
        {
            case VK_PRIOR:
            case VK_NEXT:
            case VK_LEFT:
            case VK_UP:
            case VK_RIGHT:
            case VK_DOWN:
                // After any navigation key, reaching either end sends scTop or scBottom. When Min
                // equals Max, both are sent.
                if (FPosition == FMin)
                    ExecuteEvent(TScrollCode.scTop);
                if (FPosition == FMax)
                    ExecuteEvent(TScrollCode.scBottom);
                break;
        }
    }

    /// <summary>
    /// Each timer tick acts as a fresh left click at the last known pointer point, which produces
    /// the repeated paging while the button is held.
    /// </summary>
    internal void DoTimerEvent(object Sender) => MouseDown(TMouseButton.mbLeft, default(TShiftState), LastMouseX, LastMouseY);

    protected internal override string GetXPMainThemeClass() => "SCROLLBAR";


    protected internal override void DoThemeChanged()
    {
        // The arrow buttons are separate child controls, so they get the new theme setting and a
        // theme-changed message of their own before the base class updates the bar.
        FBtn1.CtlXP = CtlXP;
        FBtn1.Perform(WM_THEMECHANGED, 0, 0);
        FBtn1.Invalidate();
        FBtn2.CtlXP = CtlXP;
        FBtn2.Perform(WM_THEMECHANGED, 0, 0);
        FBtn2.Invalidate();
        base.DoThemeChanged();
    }

    /// <summary>
    /// Sends scEndScroll and then the given code to OnScroll. Nothing is sent when no handler is
    /// set.
    /// </summary>
    protected internal void ExecuteEvent(TScrollCode @event)
    {
        if (FOnScroll is not null)
        {
            FOnScroll(this, TScrollCode.scEndScroll, ref FPosition);
            FOnScroll(this, @event, ref FPosition);
        }
    }

    protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
    {
        ScrollBarState backState = default(ScrollBarState);
        backState.FBlackSpace = false;
        //Set focus if not set
        if ((!Focused()) && CanBeFocused)
            SetFocus();
        base.MouseDown(Button, Shift, X, Y);
        if (Button == TMouseButton.mbLeft)
        {
            // The timer starts on every left press. It is removed below if the press turns out to
            // be on the thumb, and MouseUp removes it otherwise.
            EnableTimer();
            switch (FKind)
            {
                case TLMDScrollBarKind.skVertical:
                    // A press before the thumb pages toward Min and one after it pages toward Max.
                    // A press on the thumb's span, edges included, does not page.
                    if (Y < FBtnS.Top)
                    {
                        SaveBack(this, ref backState, FPaintRect.Left, FPaintRect.Top + FButtonWidth, FPaintRect.Right, FBtnS.Top);
                        // The setter clamps the result. With Position 5 and LargeChange 10, the
                        // result is Min 0, not -5.
                        Position -= FLarge;
                        ExecuteEvent(TScrollCode.scPageDown);
                    }
                    else if (Y > (FBtnS.Top + FBtnS.Height))
                    {
                        SaveBack(this, ref backState, FPaintRect.Left, FBtnS.Top + FBtnS.Height, FPaintRect.Right, FPaintRect.Bottom - FButtonWidth);
                        Position += FLarge;
                        ExecuteEvent(TScrollCode.scPageUp);
                    }
                    else { }
                    break;
                case TLMDScrollBarKind.skHorizontal:
                    if (X < FBtnS.Left)
                    {
                        SaveBack(this, ref backState, FPaintRect.Left + FButtonWidth, FPaintRect.Top, FBtnS.Left, FPaintRect.Bottom);
                        Position -= FLarge;
                        ExecuteEvent(TScrollCode.scPageDown);
                    }
                    else if (X > (FBtnS.Left + FBtnS.Width))
                    {
                        SaveBack(this, ref backState, FBtnS.Left + FBtnS.Width, FPaintRect.Top, FPaintRect.Right - FButtonWidth, FPaintRect.Bottom);
                        Position += FLarge;
                        ExecuteEvent(TScrollCode.scPageUp);
                    }
                    break;
            }
            // Once the thumb lies under the pointer, either at the first click or after repeated
            // pages have carried it there, the timer stops, so paging ends at the pointer.
            if (((X > FBtnS.Left) && (X < (FBtnS.Left + FBtnS.Width)) && (FKind == TLMDScrollBarKind.skHorizontal)) || ((Y > FBtnS.Top) && (Y < (FBtnS.Top + FBtnS.Height)) && (FKind == TLMDScrollBarKind.skVertical)))
                RemoveTimer();
        }
        // The end events are sent after any button press, including one that did not change the
        // value.
        if (FPosition == FMin)
            ExecuteEvent(TScrollCode.scTop);
        if (FPosition == FMax)
            ExecuteEvent(TScrollCode.scBottom);
    }

    protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y)
    {
        base.MouseUp(Button, Shift, X, Y);
        RemoveTimer();
    }

    protected internal override void MouseMove(TShiftState Shift, int X, int Y)
    {
        // The point is kept even when no drag is in progress, so timer replays use the latest
        // point.
        LastMouseX = X;
        LastMouseY = Y;
        double m = FMax;
        double m1 = FMin;
        // Dragging needs both the left button held and a press that started on the thumb while
        // AllowMousePos was true.
        if ((((int)Shift & ShiftState_ssLeft) != 0) && FMoveThumb)
        {
            int t;
            switch (FKind)
            {
                case TLMDScrollBarKind.skVertical:
                    if (Y != FMousePos.Y)
                    {
                        // Pixel movement is scaled by value range over free thumb travel. With Min
                        // 0, Max 100, track 68 and thumb 16, the travel is 52, so a 13-pixel drag
                        // moves 13*100/52 = 25. Math.Round rounds ties to the even number.
                        t = (int)System.Math.Abs(FMousePos.Y - Y);
                        if (FTrackLength != FThumbLength)
                            t = (int)System.Math.Round(t * ((m - m1) / (FTrackLength - FThumbLength)));
                        else
                            t = 1;
                        // A move too small to change the value snaps the point back to the anchor.
                        // The step is then +0 and the anchor stays put.
                        if (t == 0)
                            Y = FMousePos.Y;
                        if (Y < FMousePos.Y)
                            Position = FPosition - t;
                        else
                            Position = FPosition + t;
                    }
                    break;
                case TLMDScrollBarKind.skHorizontal:
                    if (X != FMousePos.X)
                    {
                        t = (int)System.Math.Abs(FMousePos.X - X);
                        if (FTrackLength != FThumbLength)
                            t = (int)System.Math.Round(t * ((m - m1) / (FTrackLength - FThumbLength)));
                        else
                            t = 1;
                        if (t == 0)
                            X = FMousePos.X;
                        if (X < FMousePos.X)
                            Position = FPosition - t;
                        else
                            Position = FPosition + t;
                    }
                    break;
            }
            // scTrack is sent on every drag move, including one whose step rounded to zero.
            if (FOnScroll is not null)
                FOnScroll(this, TScrollCode.scTrack, ref FPosition);
            // The anchor moves to the current point unless the move was too small to change the
            // value, so the next delta is relative and scaling errors do not add up over a single move.
            FMousePos = Borland.Vcl.Types.Unit.Point(X, Y);
            if (FPosition == FMin)
                ExecuteEvent(TScrollCode.scTop);
            if (FPosition == FMax)
                ExecuteEvent(TScrollCode.scBottom);
        }
    }

    protected internal override void MouseExit()
    {
        base.MouseExit();
        // The arrows are notified too, so they lose their hover look when the pointer leaves the
        // whole bar.
        FBtn1.MouseLeave();
        FBtn2.MouseLeave();
    }

    /// <summary>
    /// Prefers the fill object the base panel provides, and falls back to the bar's own Back.
    /// </summary>
    protected internal override ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject GetFillObject()
    {
        ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject Result = base.GetFillObject();
        if (Result is null)
            Result = FBack;
        return Result;
    }

    protected internal void RefreshBackground()
    {
        if (UseXP())
        {
            // Themed drawing needs a window handle in the parent chain. Without one, the bitmap
            // keeps its current content until a later call.
            if ((Parent is not null) && Parent.HandleAllocated())
            {
                // The 8x8 checker is replaced by a full-size image of the themed lower-track part
                // for the current orientation. Paint then tiles it as the bsDefault background.
                FCheckerBitmap.Width = Width;
                FCheckerBitmap.Height = Height;
                int Part;
                TRect R = Borland.Vcl.Types.Unit.Rect(0, 0, FCheckerBitmap.Width, FCheckerBitmap.Height);
                if (FKind == TLMDScrollBarKind.skVertical)
                    Part = SBP_LOWERTRACKVERT;
                else
                    Part = SBP_LOWERTRACKHORZ;
                Borland.Vcl.UxTheme.Unit.DrawThemeBackground(FXPTheme, FCheckerBitmap.Canvas.Handle, Part, 0, R, IntPtr.Zero);
            }
        }
    }

    protected internal override bool ControlSupportsXP() => true;

    protected internal override void GetXPBevelParams(ref string aClassName, ref int aPartId, ref int aStateId)
    {
        aClassName = "SCROLLBAR";
        aPartId = 10;
        aStateId = 1;
    }

    protected internal void DoInc(object Sender)
    {
        // The arrow and keyboard paths take focus first when allowed, matching the behaviour of a
        // track click.
        if (!Focused())
        {
            if (CanBeFocused)
                SetFocus();
        }
        // At the end no step and no event happen. A smaller final step is clamped, so Position 98
        // with SmallChange 5 and Max 100 gives 100.
        if (FPosition != FMax)
        {
            Position = FPosition + FSmall;
            ExecuteEvent(TScrollCode.scLineUp);
        }
    }

    protected internal void DoDec(object Sender)
    {
        if (!Focused())
        {
            if (CanBeFocused)
                SetFocus();
        }
        if (FPosition != FMin)
        {
            Position = FPosition - FSmall;
            ExecuteEvent(TScrollCode.scLineDown);
        }
    }

    protected internal void EnableTimer()
    {
        // At most one timer exists. Repeated presses while one is running reuse it.
        if (FTimerId is null)
            FTimerId = new ZALNETOR.Vcl.ZALNETORClass.TLMDTimer(
                    100, DoTimerEvent, true, FUseGlobalTimer);
    }

    protected internal void RemoveTimer()
    {
        if (FTimerId is not null)
        {
            // The timer is stopped before it is freed so that no tick arrives mid-release. The
            // field is left null so EnableTimer can create a new one.
            FTimerId.Enabled = false;
            ReleaseField(ref FTimerId);
        }
    }

    /// <summary>
    /// Streamed property values are in place only now, so the thumb style, themed background and
    /// layout are applied after loading.
    /// </summary>
    protected internal override void Loaded()
    {
        base.Loaded();
        FBtnS.Flat = FThumbFlat;
        RefreshBackground();
        SetButtons();
    }

    protected internal override void Paint()
    {
        // Nothing is drawn while an update block is open.
        if (!IsUpdating())
        {
            FillControl();
            if ((UseXP()) && (((TLMDCustomBevelPanel)this).GetBevel().Mode == ZALNETOR.Vcl.ZALNETORGraph.TLMDBevelMode.bmWindows))
            {
                BevelXP(Canvas, GetClientRect());
            }
            else
                ((TLMDCustomBevelPanel)this).GetBevel().PaintBevel(Canvas, GetClientRect(), Transparent);
            // The client area inside the bevel is stored here for MouseDown and the fill below.
            FPaintRect = ClientRect;
            Borland.Vcl.Windows.Unit.InflateRect(ref FPaintRect, -(((TLMDCustomBevelPanel)this).GetBevel().BevelExtend), -(((TLMDCustomBevelPanel)this).GetBevel().BevelExtend));
            if (GetFillObject().Style != TLMDFillStyle.sfNone)
            {
                if (!Transparent)
                {
                    if (FBackStyle == TLMDBackStyle.bsDefault)
                    {
                        // FBack is temporarily changed to tile the checker bitmap and then
                        // restored. Its OnChange is unhooked meanwhile, so these changes do not
                        // reach GetChange.
                        FBack.set_OnChange(null !);
                        FBack.Bitmap = FCheckerBitmap;
                        ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle sb = FBack.Style;
                        FBack.Style = ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfBrushBitmap;
                        FBack.FillCanvas(Canvas, FPaintRect, Color);
                        FBack.Style = sb;
                        FBack.Bitmap = null !;
                        FBack.set_OnChange(GetChange);
                    }
                    else
                    {
                        GetFillObject().FillCanvas(Canvas, FPaintRect, Color);
                    }
                }
            }
            // Children are laid out again on each paint, so settings stored without a relayout,
            // such as ThumbMode or LargeChange, take effect here.
            SetButtons();
        }
    }

    public TLMDScrollBar(System.ComponentModel.Component aOwner) : base(aOwner)
    {
        // Clearing csAcceptsControls stops other controls from being dropped into the bar, whose
        // children are only its own buttons.
        ControlStyle = ControlStyle & ~(TControlStyle)ControlStyle_csAcceptsControls;
        TabStop = true;
        FAllowMousePos = true;
        FButtonWidth = 16;
        FKind = TLMDScrollBarKind.skHorizontal;
        FThumbLength = 16;
        FThumbMode = TLMDThumbMode.tmFixed;
        FThumbCursor = Borland.Vcl.Controls.Unit.crDefault;
        FMin = 0;
        FMax = 100;
        FSmall = 1;
        FLarge = 10;
        FPosition = 0;
        FMoveThumb = false;
        FThumbFlat = false;
        FThumbColor = Borland.Vcl.Graphics.Unit.clBtnFace;
        FTrackLength = 100;
        FCanBeFocused = true;
        FBackStyle = TLMDBackStyle.bsDefault;
        FBack = new TLMDFillObject();
        FBack.set_OnChange(GetChange);
        FBack.Style = ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfBrushBitmap;
        FCheckerBitmap = new Borland.Vcl.Graphics.TBitmap();
        unchecked
        {
            FCheckerBitmap.Width = 8;
            FCheckerBitmap.Height = 8;
            // Fills the 8x8 bitmap with a checkerboard. A pixel is white when its row and column
            // have the same parity, and Color otherwise, so (0,0) is white and (1,0) is Color.
            for (int h = 0; h <= 7; h++)
            {
                if ((h % 2) != 0)
                {
                    for (int w = 0; w <= 7; w++)
                    {
                        if ((w % 2) != 0)
                            FCheckerBitmap.Canvas.set_Pixels(w, h, Borland.Vcl.Graphics.Unit.clWhite);
                        else
                            FCheckerBitmap.Canvas.set_Pixels(w, h, Color);
                    }
                }
                else
                {
                    for (int w = 0; w <= 7; w++)
                    {
                        if ((w % 2) != 0)
                            FCheckerBitmap.Canvas.set_Pixels(w, h, Color);
                        else
                            FCheckerBitmap.Canvas.set_Pixels(w, h, Borland.Vcl.Graphics.Unit.clWhite);
                    }
                }
            }
        }
        // Both arrows are owned and parented by the bar. SetButtons sets their direction and click
        // handlers on each layout.
        FBtn1 = new ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButton(this);
        FBtn1.Parent = this;
        FBtn1.CtlXP = CtlXP;
        FBtn1.ExtStyle = ZALNETOR.Vcl.ZALNETORSpinButton.TLMDExtSpinBtnStyle.seSpinScrollBar;
        FBtn2 = new ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButton(this);
        FBtn2.Parent = this;
        FBtn2.CtlXP = CtlXP;
        FBtn2.ExtStyle = ZALNETOR.Vcl.ZALNETORSpinButton.TLMDExtSpinBtnStyle.seSpinScrollBar;
        // The thumb's mouse events are routed back into the bar, which keeps all drag state.
        FBtnS = new TLMDScrollBarThumb(this);
        FBtnS.Parent = this;
        FBtnS.OnMouseDown = DoThumbMouseDown;
        FBtnS.OnMouseUp = DoThumbMouseUp;
        FBtnS.OnMouseMove = DoThumbMouseMove;
        // The caret lives on the thumb and is tiled with the checker pattern. Its size is the
        // control's size at this point, before Height is set to 16.
        FCaret = new ZALNETOR.Vcl.ZALNETORCaret.TLMDCaret(FBtnS, default(ZALNETOR.Vcl.ZALNETORCaret.CaretOption));
        FCaret.Width = (ushort)Width;
        FCaret.Height = (ushort)Height;
        FCaret.Bitmap.Assign(FCheckerBitmap);
        FCaret.Style = ZALNETOR.Vcl.ZALNETORCaret.TLMDCaretStyles.csBitmap;
        FCaret.CaretBmpMode = ZALNETOR.Vcl.ZALNETORCaret.TLMDCaretBitmap.cbTile;
        Bevel.Mode = ZALNETOR.Vcl.ZALNETORGraph.TLMDBevelMode.bmStandard;
        Bevel.StandardStyle = ZALNETOR.Vcl.ZALNETORGraph.TLMDBorderStyle.lsSingleLowered;
        unchecked
        {
            Height = 16;
        }
        FThumbBevel = new ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel();
        FThumbBevel.StyleOuter = ZALNETOR.Vcl.ZALNETORGraph.TLMDBevelStyle.bvRaised;
        FTimerId = null !;
        // The first layout runs once all children and the thumb bevel exist; earlier calls return
        // at SetButtons' null guard.
        SetButtons();
    }

    public override void Destroy()
    {
        // Disposed_ makes a second Destroy call do nothing.
        if (!Disposed_)
        {
            // The timer goes first, so a tick cannot replay MouseDown on half-freed children.
            RemoveTimer();
            ReleaseField(ref FThumbBevel);
            ReleaseField(ref FCaret);
            ReleaseField(ref FBtnS);
            ReleaseField(ref FCheckerBitmap);
            ReleaseField(ref FBtn2);
            ReleaseField(ref FBtn1);
            ReleaseField(ref FBack);
            base.Destroy();
            Disposed_ = true;
        }
    }

    /// <summary>
    /// FreeAndNil takes an object reference, so the field is passed through a local object and
    /// written back. Afterwards the field is null.
    /// </summary>
    private static void ReleaseField<T>(ref T field) where T : class
    {
        object instance = field;
        Borland.Vcl.SysUtils.Unit.FreeAndNil(ref instance);
        field = instance as T;
    }

    [Browsable(false)]
    public ZALNETOR.Vcl.ZALNETORCaret.TLMDCaret Caret => FCaret;

    [Browsable(false)]
    public bool CanBeFocused { get => FCanBeFocused; set => SetCanBeFocused(value); }

    [TLMDAboutVar]
    [Browsable(true)]
    public new string About
    {
        [return: TLMDAboutVar]
        get => base.About;
        [param: TLMDAboutVar]
        set => base.About = value;
    }

    [Browsable(true)]
    [DefaultValue(TAlign.alNone)]
    public new TAlign Align { get => base.Align; set => base.Align = value; }

    [Browsable(true)]
    public new TLMDBevel Bevel { get => base.Bevel; set => base.Bevel = value; }

    public new TColor Color { get => base.Color; set => base.Color = value; }
    public new bool stored_Color() => base.stored_Color();

    [Browsable(true)]
    [DefaultValue(false)]
    public new bool Flat { get => base.Flat; set => base.Flat = value; }

    public new string Hint { get => base.Hint; set => base.Hint = value; }
    public new bool stored_Hint() => base.stored_Hint();

    [DefaultValue(false)]
    [Browsable(true)]
    public new bool ParentColor { get => base.ParentColor; set => base.ParentColor = value; }

    [DefaultValue(false)]
    [Browsable(true)]
    public bool HideFocus { get => FHideFocus; set => FHideFocus = value; }

    [DefaultValue(100)]
    [Browsable(true)]
    public int Max { get => FMax; set => SetInteger(0, value); }

    [Browsable(true)]
    [DefaultValue(0)]
    public int Min { get => FMin; set => SetInteger(1, value); }

    [DefaultValue(0)]
    [Browsable(true)]
    public int Position { get => FPosition; set => SetInteger(2, value); }

    [Browsable(true)]
    [DefaultValue(1)]
    public int SmallChange { get => FSmall; set => FSmall = value; }

    [DefaultValue(10)]
    [Browsable(true)]
    public int LargeChange { get => FLarge; set => FLarge = value; }

    [DefaultValue(16)]
    [Browsable(true)]
    public int ThumbLength { get => FThumbLength; set => SetInteger(4, value); }

    [DefaultValue(TLMDBackStyle.bsDefault)]
    [Browsable(true)]
    public TLMDBackStyle BackStyle { get => FBackStyle; set => SetBackStyle(value); }

    [Browsable(true)]
    [DefaultValue(TLMDThumbMode.tmFixed)]
    public TLMDThumbMode ThumbMode { get => FThumbMode; set => FThumbMode = value; }

    [Browsable(true)]
    [DefaultValue(false)]
    public bool ThumbFlat { get => FThumbFlat; set => SetBoolean(value); }

    [Browsable(true)]
    [DefaultValue(-16777201)]
    public TColor ThumbColor { get => FThumbColor; set => SetColor(value); }

    [Browsable(true)]
    public TLMDBevel ThumbBevel { get => FThumbBevel; set => SetThumbBevel(value); }

    [DefaultValue((short)0)]
    [Browsable(true)]
    public TCursor ThumbCursor { get => FThumbCursor; set => FThumbCursor = value; }

    [Browsable(true)]
    [DefaultValue(TLMDScrollBarKind.skHorizontal)]
    public TLMDScrollBarKind Kind { get => FKind; set => SetKind(value); }

    [DefaultValue(16)]
    [Browsable(true)]
    public int ButtonWidth { get => FButtonWidth; set => SetInteger(3, value); }

    [Browsable(true)]
    public ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject Back { get => FBack; set => SetBack(value); }

    [Browsable(true)]
    [DefaultValue(true)]
    public bool AllowMousePos { get => FAllowMousePos; set => FAllowMousePos = value; }

    [Browsable(true)]
    [DefaultValue((short)-1)]
    public new TTabOrder TabOrder { get => base.TabOrder; set => base.TabOrder = value; }

    [DefaultValue(true)]
    [Browsable(true)]
    public new bool TabStop { get => base.TabStop; set => base.TabStop = value; }

    public new bool Ctl3D { get => base.Ctl3D; set => base.Ctl3D = value; }
    public new bool stored_Ctl3D() => base.stored_Ctl3D();

    [Browsable(true)]
    [DefaultValue(true)]
    public new bool CtlXP { get => base.CtlXP; set => base.CtlXP = value; }

    [DefaultValue(true)]
    [Browsable(true)]
    public new bool ParentCtl3D { get => base.ParentCtl3D; set => base.ParentCtl3D = value; }

    [Browsable(true)]
    [DefaultValue(false)]
    public new bool Transparent { get => base.Transparent; set => base.Transparent = value; }

    public new bool Enabled { get => base.Enabled; set => base.Enabled = value; }
    public new bool stored_Enabled() => base.stored_Enabled();

    [Browsable(true)]
    [DefaultValue((short)0)]
    public new TCursor Cursor { get => base.Cursor; set => base.Cursor = value; }

    [DefaultValue((short)-12)]
    [Browsable(true)]
    public new TCursor DragCursor { get => base.DragCursor; set => base.DragCursor = value; }

    [DefaultValue(TDragMode.dmManual)]
    [Browsable(true)]
    public new TDragMode DragMode { get => base.DragMode; set => base.DragMode = value; }

    public new THelpContext HelpContext { get => base.HelpContext; set => base.HelpContext = value; }
    public new bool stored_HelpContext() => base.stored_HelpContext();

    public new bool ShowHint { get => base.ShowHint; set => base.ShowHint = value; }
    public new bool stored_ShowHint() => base.stored_ShowHint();

    [Browsable(true)]
    [DefaultValue(true)]
    public new bool ParentShowHint { get => base.ParentShowHint; set => base.ParentShowHint = value; }

    [Browsable(true)]
    public new TPopupMenu PopupMenu { get => base.PopupMenu; set => base.PopupMenu = value; }

    [Browsable(true)]
    [DefaultValue(false)]
    public bool UseGlobalTimer { get => FUseGlobalTimer; set => FUseGlobalTimer = value; }

    public new bool Visible { get => base.Visible; set => base.Visible = value; }
    public new bool stored_Visible() => base.stored_Visible();

    public new Borland.Vcl.Classes.TNotifyEvent OnEnter
    {
        [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnEnter;
        [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnEnter = value;
    }

    public new Borland.Vcl.Classes.TNotifyEvent OnExit
    {
        [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnExit;
        [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnExit = value;
    }

    public new TKeyEvent OnKeyDown
    {
        [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnKeyDown;
        [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnKeyDown = value;
    }

    public new TKeyEvent OnKeyUp
    {
        [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnKeyUp;
        [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnKeyUp = value;
    }

    public new TKeyPressEvent OnKeyPress
    {
        [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnKeyPress;
        [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnKeyPress = value;
    }

    public new TMouseWheelEvent OnMouseWheel
    {
        [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnMouseWheel;
        [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnMouseWheel = value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public Borland.Vcl.Classes.TNotifyEvent get_OnMouseEnter() => base.get_OnMouseEnter();

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnMouseEnter(Borland.Vcl.Classes.TNotifyEvent Value) => base.set_OnMouseEnter(Value);

    public event Borland.Vcl.Classes.TNotifyEvent OnMouseEnter
    {
        [MethodImpl(MethodImplOptions.Synchronized)] add => base.OnMouseEnter += value;
        [MethodImpl(MethodImplOptions.Synchronized)] remove => base.OnMouseEnter -= value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public Borland.Vcl.Classes.TNotifyEvent get_OnMouseExit() => base.get_OnMouseExit();

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnMouseExit(Borland.Vcl.Classes.TNotifyEvent Value) => base.set_OnMouseExit(Value);

    public event Borland.Vcl.Classes.TNotifyEvent OnMouseExit
    {
        [MethodImpl(MethodImplOptions.Synchronized)] add => base.OnMouseExit += value;
        [MethodImpl(MethodImplOptions.Synchronized)] remove => base.OnMouseExit -= value;
    }

    public new TEndDragEvent OnEndDrag
    {
        [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnEndDrag;
        [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnEndDrag = value;
    }

    public new TDragOverEvent OnDragOver
    {
        [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnDragOver;
        [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnDragOver = value;
    }

    public new TStartDragEvent OnStartDrag
    {
        [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnStartDrag;
        [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnStartDrag = value;
    }

    public new TDragDropEvent OnDragDrop
    {
        [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnDragDrop;
        [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnDragDrop = value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public Borland.Vcl.Classes.TNotifyEvent get_OnAfterEnter() => base.get_OnAfterEnter();

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnAfterEnter(Borland.Vcl.Classes.TNotifyEvent Value) => base.set_OnAfterEnter(Value);

    public event Borland.Vcl.Classes.TNotifyEvent OnAfterEnter
    {
        [MethodImpl(MethodImplOptions.Synchronized)] add => base.OnAfterEnter += value;
        [MethodImpl(MethodImplOptions.Synchronized)] remove => base.OnAfterEnter -= value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public Borland.Vcl.Classes.TNotifyEvent get_OnAfterExit() => base.get_OnAfterExit();

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnAfterExit(Borland.Vcl.Classes.TNotifyEvent Value) => base.set_OnAfterExit(Value);

    public event Borland.Vcl.Classes.TNotifyEvent OnAfterExit
    {
        [MethodImpl(MethodImplOptions.Synchronized)] add => base.OnAfterExit += value;
        [MethodImpl(MethodImplOptions.Synchronized)] remove => base.OnAfterExit -= value;
    }

    public new TMouseMoveEvent OnMouseMove
    {
        [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnMouseMove;
        [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnMouseMove = value;
    }

    public new TMouseEvent OnMouseDown
    {
        [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnMouseDown;
        [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnMouseDown = value;
    }

    public new TMouseEvent OnMouseUp
    {
        [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnMouseUp;
        [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnMouseUp = value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TScrollEvent get_OnScroll() => FOnScroll;

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnScroll(TScrollEvent Value) => FOnScroll = Value;

    /// <summary>
    /// OnScroll holds one handler. Adding replaces any handler already set instead of chaining, and
    /// removing clears it only if the given delegate is the one stored.
    /// </summary>
    public event TScrollEvent OnScroll
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnScroll(value);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if ((object)get_OnScroll() == (object)value)
                set_OnScroll(null !);
        }
    }

    public new TAnchors Anchors { get => base.Anchors; set => base.Anchors = value; }
    public new bool stored_Anchors() => base.stored_Anchors();

    [Browsable(true)]
    public new TSizeConstraints Constraints { get => base.Constraints; set => base.Constraints = value; }

    [Browsable(true)]
    [DefaultValue(TDragKind.dkDrag)]
    public new TDragKind DragKind { get => base.DragKind; set => base.DragKind = value; }

    public new TBiDiMode BiDiMode { get => base.BiDiMode; set => base.BiDiMode = value; }
    public new bool stored_BiDiMode() => base.stored_BiDiMode();

    [DefaultValue(true)]
    [Browsable(true)]
    public new bool ParentBiDiMode { get => base.ParentBiDiMode; set => base.ParentBiDiMode = value; }

    public new TEndDragEvent OnEndDock
    {
        [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnEndDock;
        [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnEndDock = value;
    }

    public new TStartDockEvent OnStartDock
    {
        [MethodImpl(MethodImplOptions.Synchronized)] get => base.OnStartDock;
        [MethodImpl(MethodImplOptions.Synchronized)] set => base.OnStartDock = value;
    }

    /// <summary>
    /// Returns the thumb's offset from the track start. The free travel (track minus thumb) is
    /// split into pixel steps of (Max-Min)/travel value units, and Position-Min is divided by that
    /// step. With track 68 and thumb 16, the travel is 52 and Min 0, Max 100 give about 1.923 per
    /// pixel. Position 50 then maps to 26 and Position 100 to 52, which puts the thumb flush with
    /// the far end.
    /// </summary>
    private static int GetLButtonStart(TLMDScrollBar Self, int l)
    {
        int Result = l - Self.FThumbLength;
        // Zero travel is counted as 1 so the division below stays defined.
        if (Result == 0)
            Result = 1;
        double Pos;
        double max = Self.FMax;
        double min = Self.FMin;
        double d;
        if (Self.FMax > Self.FMin)
        {
            d = (max - min) / Result;
            if (double.IsInfinity(d) || double.IsNaN(d))
                throw new System.OverflowException();
            Pos = d;
        }
        else
            Pos = 1d;
        if (Pos == 0d)
            Pos = 1d;
        max = Self.FPosition;
        // Position is measured from Min, not from zero, so negative ranges place the thumb
        // correctly.
        Result = (int)System.Math.Round(((max - min) / Pos));
        return Result;
    }

    /// <summary>
    /// When FBlackSpace is set, copies the given rectangle of the bar's canvas into a temporary
    /// bitmap, fills that area solid black, and then copies the saved pixels back. When the flag is
    /// clear, nothing is done.
    /// </summary>
    private static void SaveBack(TLMDScrollBar Self, ref ScrollBarState a, int X1, int Y1, int X2, int Y2)
    {
        if (a.FBlackSpace)
        {
            a.FSaveBack = new Borland.Vcl.Graphics.TBitmap();
            try
            {
                unchecked
                {
                    a.FSaveBack.Width = X2 - X1;
                    a.FSaveBack.Height = Y2 - Y1;
                    a.FSaveBack.Canvas.CopyRect(Borland.Vcl.Types.Unit.Rect(0, 0, X2 - X1, Y2 - Y1), Self.Canvas, Borland.Vcl.Types.Unit.Rect(X1, Y1, X2, Y2));
                }
                Self.Canvas.Brush.Color = Borland.Vcl.Graphics.Unit.clBlack;
                Self.Canvas.Brush.Style = TBrushStyle.bsSolid;
                unchecked
                {
                    Self.Canvas.FillRect(Borland.Vcl.Types.Unit.Rect(X1, Y1, X2, Y2));
                }
                unchecked
                {
                    Self.Canvas.CopyRect(Borland.Vcl.Types.Unit.Rect(X1, Y1, X2, Y2), a.FSaveBack.Canvas, Borland.Vcl.Types.Unit.Rect(0, 0, X2 - X1, Y2 - Y1));
                }
            }
            finally
            {
                // The temporary bitmap is freed even if copying or filling throws.
                a.FSaveBack.Free();
            }
        }
    }
}
