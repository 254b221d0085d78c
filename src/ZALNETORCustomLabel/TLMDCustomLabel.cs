/*
 * Draws a label's caption with an optional bevel frame and font effects, and sizes the control to
 * fit its text when AutoSize is on. The label owns one bevel object and one font-effect object,
 * created in the constructor and freed in Destroy, and their OnChange events are routed to
 * GetChange and FontChange. Font and effect changes pass through FontChange, which syncs the
 * canvas font and settles rotation against fonts that are not TrueType, then calls GetChange.
 * GetChange re-runs CorrectBounds and invalidates the control, so Paint redraws. Paint builds text
 * flags from alignment, line mode, accelerator and BiDi settings and hands them to
 * ZALNETORDrawTextExt. The remaining members re-publish inherited properties and events, each
 * forwarding to the base class.
 */
namespace ZALNETOR.Vcl.ZALNETORCustomLabel {
using Borland.Delphi.System;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORGraph;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORBevel;
using System.Runtime;
using ZALNETOR.Vcl.ZALNETORCont;
using ZALNETOR.Vcl.LMDFXCaption;
using Borland.Vcl;
using ZALNETOR.Vcl.ZALNETORBmp;
using ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETOR.Vcl.ZALNETORCustomStatusBar;
using System.ComponentModel;
using Borland.Vcl.Menus;
using ZALNETOR.Vcl.ZALNETORControl;
using Borland.Vcl.Controls;
using Borland.Vcl.Types;
using Borland.Vcl.Graphics;
using ZALNETOR.Vcl.ZALNETOR3DCaption;
using Borland.Vcl.StdCtrls;
using System.Runtime.CompilerServices;
using ZALNETOR.Vcl.ZALNETORBaseLabel;
using System;
public class TLMDCustomLabel : ZALNETOR.Vcl.ZALNETORBaseLabel.TLMDBaseLabel
{
    /// <summary>
    /// These bit values match the Win32 DrawText flags of the same names; Paint ORs them into its
    /// flag word F.
    /// </summary>
    private const ushort DT_WORDBREAK = 0x10;
    private const ushort DT_SINGLELINE = 0x20;
    private const ushort DT_EXPANDTABS = 0x40;
    private const ushort DT_NOPREFIX = 0x800;
    /// <summary>
    /// Sentinel compared with TwinkleColor in Paint: when TwinkleColor equals it and FTwinkleFlag
    /// is off, Paint draws no text at all.
    /// </summary>
    private const Borland.Vcl.Graphics.TColor CL_NONE = (Borland.Vcl.Graphics.TColor)0x1FFFFFFF;
    /// <summary>
    /// Owned by this label from the constructor until Destroy; its OnChange is wired to GetChange,
    /// so any bevel edit re-sizes and repaints the label.
    /// </summary>
    internal ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel FBevel;
    /// <summary>
    /// Owned like FBevel, but its OnChange goes to FontChange, because a rotation change has to be
    /// checked against the current font before re-sizing.
    /// </summary>
    internal ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption FFontFx;
    // methods
    internal void SetBevel(ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel aValue) => FBevel.Assign(((System.MarshalByRefObject)aValue));
    internal void SetFontFx(ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption aValue) => FFontFx.Assign(((System.MarshalByRefObject)aValue));
    /// <summary>
    /// Runs the inherited handling first, then passes Font as Sender, so FontChange takes its Font
    /// branches.
    /// </summary>
    [Borland.Delphi.System.MessageMethodAttribute(45070)]
    public virtual void CMFontChanged(ref Borland.Vcl.Messages.TMessage Message) {
        base.CMFontChanged(ref Message);
        FontChange((object)Font);
    }
    /// <summary>
    /// Shared handler for edits to Font and to FFontFx; Sender tells them apart, and the outcome is
    /// either a re-size and repaint through GetChange or an early return.
    /// </summary>
    protected internal override void FontChange(object Sender) {
        // While the component is loading, nothing here runs; CorrectBounds and Paint skip loading
        // state too.
        if ( ((((unchecked((int)(Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this)))) & (int)Borland.Vcl.Classes.TComponentState.csLoading)) == 0) ) {
            if ( (object.Equals(Sender, (object)Font)) ) {
                // An explicit font change means this label no longer follows its parent's font.
                ParentFont = false;
            }
            base.Canvas.Font = Font;
            // A rotation angle above zero only matters when the canvas font is not TrueType, so
            // only that combination is resolved here.
            if ( ((((unchecked((ushort)(FFontFx.Angle)))) > (0)) && !( ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORIsTrueTypeFontCheck(base.Canvas))) ) {
                if ( (object.Equals(Sender, (object)Font)) ) {
                    // If the font was switched to a non-TrueType face, the rotation is dropped
                    // instead. This goes through the FontFX property to the same FFontFx object.
                    FontFX.Angle = ZALNETOR.Vcl.ZALNETORGraph.TLMDAngle.MinValue;
                }
                else if ( (object.Equals(Sender, (object)FFontFx)) ) {
                    // If rotation was set while the font cannot rotate, the font name is replaced
                    // with the default face. This path returns without calling GetChange.
                    Font.Name = Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.ZALNETORBase.Unit.ZALNETOR_DEFAULTFONT);
                    return;
                }
            }
            // Reached for every change not handled by the early return above.
            GetChange(Sender);
        }
    }
    protected internal int GetBevelExtend() => FBevel.BevelExtend;
    /// <summary>
    /// Handler for bevel changes and the end of FontChange: the size is recomputed before
    /// invalidating, so the repaint uses the new bounds.
    /// </summary>
    protected internal override void GetChange(object Sender) {
        CorrectBounds();
        InvalidateControl();
    }
    /// <summary>
    /// True only when all three hold: transparent, no caption text and a zero bevel extent. In that
    /// case Paint has nothing of its own to draw.
    /// </summary>
    protected internal override bool GetEmpty() => Transparent && string.IsNullOrEmpty(GetLabelText()) && (GetBevelExtend() == 0);
    protected internal override void Paint() {
        ushort F;
        ZALNETOR.Vcl.ZALNETORGraph.TLMDDrawTextStyles Style;
        TRect ExClipRect = default;
        TRect R = default;
        // Painting guards against re-entry while a paint is already running, and no painting
        // happens during loading.
        if ( (!( Painting) && ((((unchecked((int)(Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this)))) & (int)Borland.Vcl.Classes.TComponentState.csLoading)) == 0)) ) {
            if ( (GetEmpty()) ) {
                base.Paint();
            }
            else {
                string Caption = GetLabelText();
                // Set inside the guard and cleared in finally, so an exception while drawing
                // cannot leave the label refusing to paint.
                Painting = true;
                try
                {
                    // Background is filled only for an opaque label; a transparent one leaves
                    // whatever lies beneath.
                    if ( (!( Transparent)) ) {
                        FillControl();
                    }
                    R = this.GetClientRect();
                    // Inside a status bar, the text area starts the control gap further right.
                    // CorrectBounds widens the control by the same gap to compensate.
                    if ( ((object)(base.Parent) is ZALNETOR.Vcl.ZALNETORCustomStatusBar.TLMDCustomStatusBar) ) {
                        R.Left = R.Left + (((ZALNETOR.Vcl.ZALNETORCustomStatusBar.TLMDCustomStatusBar)((object)base.Parent)).GetControlGap());
                    }
                    // Style is built from the Enabled state, so a disabled label passes different
                    // draw styles to ZALNETORDrawTextExt than an enabled one.
                    Style = (ZALNETOR.Vcl.ZALNETORGraph.TLMDDrawTextStyles)(ushort)(Borland.Delphi.System.Unit.ConvertSet((ulong)(uint)(1 << (Enabled ? 1 : 0)), 2, 0, 2, 0));
                    if ( ((Bevel.BevelExtend != 0)) ) {
                        // PaintBevel returns the area left inside the frame, and text is laid out
                        // in that smaller rectangle. The third argument is true unless the bevel
                        // border colour differs from Color on an opaque label.
                        R = Bevel.PaintBevel((Borland.Vcl.Graphics.TCanvas)(base.Canvas), R, !( (Bevel.BorderColor != Color) && !( Transparent)));
                        // Converts the inner rectangle to parent coordinates for clipping.
                        // Example: Left 10, Top 5 and an inner R of (2,2,48,18) give
                        // Bounds(12,7,46,16), that is right 58 and bottom 23.
                        ExClipRect = Borland.Vcl.Types.TRect.Bounds(base.Left + R.Left, base.Top + R.Top, R.Right - R.Left, R.Bottom - R.Top);
                        // Clipping is only requested when a bevel exists; without one, ExClipRect
                        // stays empty.
                        Style |= ZALNETOR.Vcl.ZALNETORGraph.TLMDDrawTextStyles.dtClip;
                    }
                    F = 0;
                    // Starts from the BiDi flags only; alignment and line flags are added below.
                    F = (ushort)(base.DrawTextBiDiModeFlags((int)F));
                    // With AutoSize on, the bounds already fit the text, so no single-line forcing
                    // or rectangle alignment is needed.
                    if ( !( AutoSize) ) {
                        // Rotated text is always drawn as a single line, and any alignment other
                        // than left is done by moving R, not through flags.
                        if ( ((((unchecked((ushort)(FFontFx.Angle)))) > (0)) ) ) {
                            F |= DT_SINGLELINE;
                            if ( ((ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment)(Alignment)!=ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment.Left) ) {
                                R = ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORAlignTextRect(Alignment, Caption, FFontFx, R, Font, MultiLine, ShowAccelChar, F);
                            }
                        }
                        else if ( !( MultiLine) ) {
                            F |= DT_SINGLELINE;
                        }
                        else if ( (((ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment)(Alignment)) >= (ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment.Center)) ) {
                            R = ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORAlignTextRect(Alignment, Caption, FFontFx, R, Font, MultiLine, ShowAccelChar, F);
                        }
                    }
                    // Example: with no BiDi, alignment or option bits and MultiLine off, F becomes
                    // 0x20|0x40|0x10 = 0x70, and then 0x870 once NOPREFIX is added below.
                    F |= ((ushort)(DT_EXPANDTABS | DT_WORDBREAK | ZALNETOR.Vcl.ZALNETORGraph.Unit.TLMDALIGNFLAGS[(int)(Alignment)] | GetOptionsFlag()));
                    if ( !( ShowAccelChar) ) {
                        // Without this flag, an ampersand in the caption would underline the next
                        // character instead of being shown.
                        F |= DT_NOPREFIX;
                    }
                    base.Canvas.Brush.Color = Color;
                    base.Canvas.Font.Color = Font.Color;
                    // When the twinkle flag is set, the text is drawn in the font colour.
                    if ( (FTwinkleFlag) ) {
                        ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextExt(base.Canvas, Caption, ((ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption)(FFontFx)), R, F, Style, ref ExClipRect);
                    }
                    else if ( ((TwinkleColor!=CL_NONE)) ) {
                        base.Canvas.Font.Color = TwinkleColor;
                        ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextExt(base.Canvas, Caption, ((ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption)(FFontFx)), R, F, Style, ref ExClipRect);
                    }
                }
                finally{
                    Painting = false;
                }
            }
        }
    }
    /// <summary>
    /// Both helper objects exist before any change event can fire, and their handlers are attached
    /// right after they are created.
    /// </summary>
    public TLMDCustomLabel(System.ComponentModel.Component AOwner) : 
            base(AOwner) {
        FBevel = new ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel();
        FBevel.set_OnChange(new Borland.Vcl.Classes.TNotifyEvent(this.GetChange));
        FFontFx = new ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption();
        FFontFx.set_OnChange(new Borland.Vcl.Classes.TNotifyEvent(this.FontChange));
    }
    /// <summary>
    /// Guarded by Disposed_, so a second call does nothing once the first call has finished.
    /// </summary>
    public override void Destroy() {
        object Obj = default(object);
        if ( !( Disposed_) ) {
            // Handlers are detached first, so no change notification raised while the helpers are
            // freed can reach FontChange or GetChange.
            FBevel.set_OnChange(null);
            FFontFx.set_OnChange(null);
            Obj = ((object)(FFontFx));
            // FreeAndNil works on an object reference, so each field goes through Obj and is
            // assigned back, leaving it null.
            Borland.Vcl.SysUtils.Unit.FreeAndNil(ref Obj);
            FFontFx = ((ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption)(Obj));
            Obj = ((object)(FBevel));
            Borland.Vcl.SysUtils.Unit.FreeAndNil(ref Obj);
            FBevel = ((ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel)(Obj));
            base.Destroy();
            Disposed_ = true;
        }
    }
    /// <summary>
    /// Only when Align is alNone, AutoSize is on and the component is not loading does the size
    /// follow the text; otherwise the current bounds stay.
    /// </summary>
    public override void CorrectBounds() {
        int S;
        if ( (((Borland.Vcl.Controls.TAlign)(Align))==(Borland.Vcl.Controls.TAlign.alNone)) && ((AutoSize)) && ((((unchecked((int)(Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this)))) & (int)Borland.Vcl.Classes.TComponentState.csLoading)) == 0) ) {
            TRect R = base.ClientRect;
            S = GetOptionsFlag();
            S |= base.DrawTextBiDiModeFlags(S);
            // Measures the caption with the current effects, line mode, accelerator setting and
            // bevel extent, and writes the required extent back into R.
            ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextCalcExt(base.Canvas, GetLabelText(), FFontFx, ref R, Font, MultiLine, ShowAccelChar, Bevel.BevelExtend, S);
            if ( ((object)(base.Parent) is ZALNETOR.Vcl.ZALNETORCustomStatusBar.TLMDCustomStatusBar) ) {
                // Adds the same gap that Paint removes from the left edge, so the visible text
                // area keeps the measured width.
                R.Right = R.Right + (((object)(base.Parent) as ZALNETOR.Vcl.ZALNETORCustomStatusBar.TLMDCustomStatusBar).GetControlGap());
            }
            ((ZALNETOR.Vcl.ZALNETORControl.TLMDControl)this).SetBounds(base.Left, base.Top, R.Right, R.Bottom);
        }
    }
    // properties
    [System.ComponentModel.BrowsableAttribute(true)]
    public new ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel Bevel {
        get => FBevel;
        // Setting this copies values into the owned bevel rather than replacing it, so the object
        // returned by get stays the same.
        set => SetBevel(value);
    }
    [System.ComponentModel.BrowsableAttribute(true)]
    public new ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption FontFX {
        get => FFontFx;
        // Copies into the owned effects object; the resulting OnChange leads into FontChange.
        set => SetFontFx(value);
    }
    [ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar()]
    [System.ComponentModel.BrowsableAttribute(true)]
    public new string About {
        [return: ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar()]
        get => base.About;
        [param: ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar()]
        set => base.About = value;
    }
    [System.ComponentModel.DefaultValueAttribute((short)(0))]
    [System.ComponentModel.BrowsableAttribute(true)]
    public new Borland.Vcl.Controls.TAlign Align {
        get => base.Align;
        set => base.Align = value;
    }
    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute((short)(0))]
    public new ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment Alignment {
        get => base.Alignment;
        set => base.Alignment = value;
    }
    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute((short)(-1))]
    public new bool AutoSize {
        get => base.AutoSize;
        set => base.AutoSize = value;
    }
    /// <summary>
    /// Color, Enabled, Font, ShowHint, Visible, Anchors and BiDiMode are re-exposed as get, set and
    /// stored methods that forward to the base, the stored method deciding whether the value is
    /// streamed.
    /// </summary>
    public new Borland.Vcl.Graphics.TColor get_Color() => base.Color;
    public new void set_Color(Borland.Vcl.Graphics.TColor Value) => base.Color = Value;
    public new bool stored_Color() => base.stored_Color();
    [System.ComponentModel.DefaultValueAttribute((short)(-12))]
    [System.ComponentModel.BrowsableAttribute(true)]
    public new Borland.Vcl.Controls.TCursor DragCursor {
        get => base.DragCursor;
        set => base.DragCursor = value;
    }
    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute((short)(0))]
    public new Borland.Vcl.Controls.TDragMode DragMode {
        get => base.DragMode;
        set => base.DragMode = value;
    }
    public new bool get_Enabled() => base.Enabled;
    public new void set_Enabled(bool Value) => base.Enabled = Value;
    public new bool stored_Enabled() => base.stored_Enabled();
    [System.ComponentModel.BrowsableAttribute(true)]
    public new Borland.Vcl.Controls.TWinControl FocusControl {
        get => base.FocusControl;
        set => base.FocusControl = value;
    }
    public new Borland.Vcl.Graphics.TFont get_Font() => base.Font;
    public new void set_Font(Borland.Vcl.Graphics.TFont Value) => base.Font = Value;
    public new bool stored_Font() => base.stored_Font();
    [System.ComponentModel.DefaultValueAttribute((short)(0))]
    [System.ComponentModel.BrowsableAttribute(true)]
    public new bool MultiLine {
        get => base.MultiLine;
        set => base.MultiLine = value;
    }
    [System.ComponentModel.BrowsableAttribute(true)]
    public new ZALNETOR.Vcl.ZALNETORBaseLabel.TLMDLabelOptions Options {
        get => base.Options;
        set => base.Options = value;
    }
    [System.ComponentModel.DefaultValueAttribute((short)(-1))]
    [System.ComponentModel.BrowsableAttribute(true)]
    public new bool ParentColor {
        get => base.ParentColor;
        set => base.ParentColor = value;
    }
    [System.ComponentModel.DefaultValueAttribute((short)(-1))]
    [System.ComponentModel.BrowsableAttribute(true)]
    public new bool ParentFont {
        get => base.ParentFont;
        set => base.ParentFont = value;
    }
    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute((short)(-1))]
    public new bool ParentShowHint {
        get => base.ParentShowHint;
        set => base.ParentShowHint = value;
    }
    [System.ComponentModel.BrowsableAttribute(true)]
    public new Borland.Vcl.Menus.TPopupMenu PopupMenu {
        get => base.PopupMenu;
        set => base.PopupMenu = value;
    }
    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute((short)(-1))]
    public new bool ShowAccelChar {
        get => base.ShowAccelChar;
        set => base.ShowAccelChar = value;
    }
    public new bool get_ShowHint() => base.ShowHint;
    public new void set_ShowHint(bool Value) => base.ShowHint = Value;
    public new bool stored_ShowHint() => base.stored_ShowHint();
    [System.ComponentModel.DefaultValueAttribute((short)(-1))]
    [System.ComponentModel.BrowsableAttribute(true)]
    public new bool Transparent {
        get => base.Transparent;
        set => base.Transparent = value;
    }
    public new bool get_Visible() => base.Visible;
    public new void set_Visible(bool Value) => base.Visible = Value;
    public new bool stored_Visible() => base.stored_Visible();
    /// <summary>
    /// Synchronized makes each accessor lock on this instance for the duration of the call; all the
    /// event accessors below use the same attribute.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.Classes.TNotifyEvent get_OnClick() => base.OnClick;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnClick(Borland.Vcl.Classes.TNotifyEvent Value) => base.OnClick = Value;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new bool stored_OnClick() => base.stored_OnClick();
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.Classes.TNotifyEvent get_OnDblClick() => base.OnDblClick;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnDblClick(Borland.Vcl.Classes.TNotifyEvent Value) => base.OnDblClick = Value;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.Controls.TDragDropEvent get_OnDragDrop() => base.OnDragDrop;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnDragDrop(Borland.Vcl.Controls.TDragDropEvent Value) => base.OnDragDrop = Value;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.Controls.TDragOverEvent get_OnDragOver() => base.OnDragOver;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnDragOver(Borland.Vcl.Controls.TDragOverEvent Value) => base.OnDragOver = Value;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.Controls.TEndDragEvent get_OnEndDrag() => base.OnEndDrag;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnEndDrag(Borland.Vcl.Controls.TEndDragEvent Value) => base.OnEndDrag = Value;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.Controls.TMouseEvent get_OnMouseDown() => base.OnMouseDown;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnMouseDown(Borland.Vcl.Controls.TMouseEvent Value) => base.OnMouseDown = Value;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.Classes.TNotifyEvent get_OnMouseEnter() => base.get_OnMouseEnter();
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnMouseEnter(Borland.Vcl.Classes.TNotifyEvent Value) => base.set_OnMouseEnter(Value);
    /// <summary>
    /// Adding or removing a handler here goes straight to the base event, so the accessor pair and
    /// this event share one handler list.
    /// </summary>
    public event Borland.Vcl.Classes.TNotifyEvent OnMouseEnter {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            base.OnMouseEnter += value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            base.OnMouseEnter -= value;
        }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.Classes.TNotifyEvent get_OnMouseExit() => base.get_OnMouseExit();
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnMouseExit(Borland.Vcl.Classes.TNotifyEvent Value) => base.set_OnMouseExit(Value);
    public event Borland.Vcl.Classes.TNotifyEvent OnMouseExit {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            base.OnMouseExit += value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            base.OnMouseExit -= value;
        }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.Controls.TMouseMoveEvent get_OnMouseMove() => base.OnMouseMove;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnMouseMove(Borland.Vcl.Controls.TMouseMoveEvent Value) => base.OnMouseMove = Value;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.Controls.TMouseEvent get_OnMouseUp() => base.OnMouseUp;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnMouseUp(Borland.Vcl.Controls.TMouseEvent Value) => base.OnMouseUp = Value;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.Controls.TStartDragEvent get_OnStartDrag() => base.OnStartDrag;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnStartDrag(Borland.Vcl.Controls.TStartDragEvent Value) => base.OnStartDrag = Value;
    public new Borland.Vcl.Controls.TAnchors get_Anchors() => base.Anchors;
    public new void set_Anchors(Borland.Vcl.Controls.TAnchors Value) => base.Anchors = Value;
    public new bool stored_Anchors() => base.stored_Anchors();
    public new Borland.Vcl.Classes.TBiDiMode get_BiDiMode() => base.BiDiMode;
    public new void set_BiDiMode(Borland.Vcl.Classes.TBiDiMode Value) => base.BiDiMode = Value;
    public new bool stored_BiDiMode() => base.stored_BiDiMode();
    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute((short)(0))]
    public new Borland.Vcl.Controls.TDragKind DragKind {
        get => base.DragKind;
        set => base.DragKind = value;
    }
    [System.ComponentModel.BrowsableAttribute(true)]
    public new Borland.Vcl.Controls.TSizeConstraints Constraints {
        get => base.Constraints;
        [param: System.Runtime.InteropServices.In]
        set => base.Constraints = value;
    }
    [System.ComponentModel.DefaultValueAttribute((short)(-1))]
    [System.ComponentModel.BrowsableAttribute(true)]
    public new bool ParentBiDiMode {
        get => base.ParentBiDiMode;
        set => base.ParentBiDiMode = value;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.Controls.TEndDragEvent get_OnEndDock() => base.OnEndDock;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnEndDock(Borland.Vcl.Controls.TEndDragEvent Value) => base.OnEndDock = Value;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.Controls.TStartDockEvent get_OnStartDock() => base.OnStartDock;
    /// <summary>
    /// Dock events follow the same forwarding pattern as the mouse and drag events above.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnStartDock(Borland.Vcl.Controls.TStartDockEvent Value) => base.OnStartDock = Value;
}
}
