/*
 * Draws a group-box panel whose caption can sit on any of its four edges, with 3D or effect text,
 * rotated text for side captions, and Windows theme support. Changes to the alignment or the 3D
 * caption pass through GetChange, which refreshes the effect caption from the 3D caption,
 * recomputes the cached caption height through SetCaptionHeight, and invalidates. AlignControls
 * uses that cached height to keep child controls out of the caption strip. Paint uses it to place
 * the caption rectangle and to run the frame through the middle of the caption. While the
 * component is loading, Paint draws nothing and GetChange does not invalidate.
 */
using Borland.Vcl;
using Borland.Vcl.Messages;
using System;
using ZALNETOR.Vcl;
using ZALNETOR.Vcl.ZALNETOR3DCaption;
using ZALNETOR.Vcl.LMDFXCaption;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORCustomParentPanel;
using Borland.Vcl.Graphics;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl.Controls;
using Borland.Vcl.Classes;
using Borland.Vcl.Forms;
using Borland.Vcl.Types;
using Borland.Vcl.Consts;
using Borland.Vcl.UxTheme;
using Borland.Vcl.StdCtrls;
using ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETOR.Vcl.ZALNETORStrings;
using ZALNETOR.Vcl.ZALNETORBase;
using static Borland.Vcl.Types.Unit;
using static Borland.Vcl.Forms.Unit;
using static Borland.Vcl.Windows.Unit;
using static Borland.Vcl.UxTheme.Unit;
using static ZALNETOR.Vcl.ZALNETORUtils.Unit;
using static ZALNETOR.Vcl.ZALNETORStrings.Unit;
using static ZALNETOR.Vcl.ZALNETORGraph.Unit;
using static ZALNETOR.Vcl.ZALNETORBase.Unit;

namespace ZALNETOR.Vcl.ZALNETORCustomGroupBox
{
    public class TLMDCustomGroupBox : TLMDCustomParentPanel
    {
        /// <summary>
        /// Part, state and property identifiers passed to the theme calls in Paint and DrawBorder;
        /// the normal or disabled state is picked from Enabled.
        /// </summary>
        private const int BP_GROUPBOX = 4;
        private const int GBS_NORMAL = 1;
        private const int GBS_DISABLED = 2;
        private const int TMT_TEXTCOLOR = 3803;
        /// <summary>
        /// Bit tested against ComponentState; while it is set, Paint draws nothing and GetChange
        /// skips Invalidate.
        /// </summary>
        private const int ComponentStateLoading = 1;
        private const int GroupBoxControlStyle = 2219;

        internal bool FAccelChar;
        internal TLMDGroupCaptionAlign FAlignCaption;
        /// <summary>
        /// Distance in pixels from the caption's anchoring corner; the three center alignments
        /// never read it.
        /// </summary>
        internal int FCaptionOffSet;
        internal TFont FCaptionFont;
        internal bool FCaptionParentFont;
        internal bool FCtlXPCaption;
        /// <summary>
        /// Cached result of SetCaptionHeight, read through CaptionHeight by both layout and
        /// painting.
        /// </summary>
        internal int FCaptionHeight;
        /// <summary>
        /// FFont3D is the caption style exposed to users; FFontFX is an internal working object
        /// that GetChange refreshes from FFont3D and SetCaptionHeight rotates per alignment.
        /// </summary>
        internal TLMD3DCaption FFont3D;
        internal TLMDFxCaption FFontFX;

        /// <summary>
        /// OnChange handlers are detached before the objects are freed, so freeing them cannot call
        /// back into GetChange on a half-destroyed control; Disposed_ makes a second call a no-op.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                FCaptionFont.OnChange = null; FFont3D.set_OnChange(null); FCaptionFont.Free(); FFont3D.Free(); 
                FFontFX.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }
        /// <summary>
        /// Passing FFont3D to GetChange forces its 3D branch, which sets the new rotation angle and
        /// caption height before Realign moves the children.
        /// </summary>
        internal void SetAlignCaption(TLMDGroupCaptionAlign aValue)
        {
            if (aValue != FAlignCaption)
            {
                FAlignCaption = aValue;
                GetChange((object)FFont3D);
                Realign();
            }
        }
        /// <summary>
        /// Shrinks the alignment rectangle on the caption's edge by the caption height before the
        /// base layout runs, so children stay clear of the caption strip. Example: a top alignment
        /// with a 16-pixel caption moves Rect.Top from 0 to 16. The strip is reserved even when
        /// Caption is empty.
        /// </summary>
        protected internal override void AlignControls(TControl AControl, ref TRect Rect)
        {
            switch (FAlignCaption)
            {
                case TLMDGroupCaptionAlign.gcaTopLeft: 
                case TLMDGroupCaptionAlign.gcaTopRight: 
                case TLMDGroupCaptionAlign.gcaTopCenter: 
                    Rect.Top = Rect.Top + CaptionHeight; 
                    break;
                case TLMDGroupCaptionAlign.gcaBottomLeft: 
                case TLMDGroupCaptionAlign.gcaBottomRight: 
                case TLMDGroupCaptionAlign.gcaBottomCenter: 
                    Rect.Bottom = Rect.Bottom - CaptionHeight; 
                    break;
                case TLMDGroupCaptionAlign.gcaLeftTop: 
                case TLMDGroupCaptionAlign.gcaLeftBottom: 
                case TLMDGroupCaptionAlign.gcaLeftCenter: 
                    Rect.Left = Rect.Left + CaptionHeight; 
                    break;
                case TLMDGroupCaptionAlign.gcaRightTop: 
                case TLMDGroupCaptionAlign.gcaRightBottom: 
                case TLMDGroupCaptionAlign.gcaRightCenter: 
                    Rect.Right = Rect.Right - CaptionHeight; 
                    break;
            }
            base.AlignControls(AControl, ref Rect);
        }
        protected internal override void AdjustClientRect(ref TRect Rect)
        {
            base.AdjustClientRect(ref Rect);
            return;
        }
        internal void SetAccelChar(bool aValue)
        {
            // GetChange(null) takes the non-3D branch, so the caption height is not recomputed and
            // CaptionParentFont is left as it is.
            if (aValue != FAccelChar)
            {
                FAccelChar = aValue;
                GetChange((object)null);
            }
        }
        internal void SetCaptionOffset(int aValue)
        {
            if (aValue != FCaptionOffSet)
            {
                FCaptionOffSet = aValue;
                GetChange((object)null);
            }
        }
        /// <summary>
        /// The field keeps its own TFont; aValue is handed to Assign and not stored, so the caller
        /// keeps ownership of it. The resulting OnChange reaches GetChange, which clears
        /// FCaptionParentFont.
        /// </summary>
        internal void SetCaptionFont(TFont aValue)
        {
            FCaptionFont.Assign(aValue); return;
        }
        internal void SetCaptionParentFont(bool aValue)
        {
            if (FCaptionParentFont != aValue)
            {
                FCaptionParentFont = aValue;
                // 45320 is the message CMParentFontChanged handles, so turning the flag on pulls
                // the parent's font into the caption straight away.
                if (Parent != null) Perform(45320u, 0, 0);
            }
        }
        internal void SetFont3D(TLMD3DCaption aValue)
        {
            FFont3D.Assign(aValue);
        }
        /// <summary>
        /// In bmWindows mode the native client edge and border are removed because DrawBorder
        /// paints the frame itself.
        /// </summary>
        protected internal override void CreateParams(ref TCreateParams Params)
        {
            base.CreateParams(ref Params);
            if (Bevel.Mode == TLMDBevelMode.bmWindows)
            {
                Params.ExStyle = Params.ExStyle & ~((uint)(WS_EX_CLIENTEDGE));
                Params.Style = Params.Style & ~((uint)(WS_BORDER));
            };
            return;
        }
        protected internal override bool ControlSupportsXP()
        {
            return true;
        }
        /// <summary>
        /// The BP_GROUPBOX part and GBS_ states used in painting belong to the Windows theme class
        /// "Button".
        /// </summary>
        protected internal override string GetXPMainThemeClass()
        {
            return "Button";
        }
        internal void SetCtlXPCaption(bool Value)
        {
            if (Value != FCtlXPCaption)
            {
                FCtlXPCaption = Value;
                Invalidate();
            }
        }
        /// <summary>
        /// When the key is the caption's accelerator and the box can take focus, focus moves to the
        /// first child and Result = 1 marks the key as handled; otherwise the base handler gets it.
        /// </summary>
        [Borland.Delphi.System.MessageMethodAttribute(45062)]
        public virtual void CMDialogChar(ref TWMKey Message)
        {
            if (IsAccel(Message.CharCode, Caption) && CanFocus())
            {
                SelectFirst();
                ((TWMNoParams)Message).Result = 1;
            }
            else base.CMDialogChar(ref Message);
            return;
        }
        /// <summary>
        /// Repaints at once because the theme state, caption color and text style chosen in Paint
        /// all depend on Enabled.
        /// </summary>
        [Borland.Delphi.System.MessageMethodAttribute(45068)]
        public virtual void CMEnabledChanged(ref TMessage Message)
        {
            base.CMEnabledChanged(ref Message);
            Repaint();
            return;
        }
        [Borland.Delphi.System.MessageMethodAttribute(45320)]
        public virtual void CMParentFontChanged(ref TCMParentFontChanged Message)
        {
            base.CMParentFontChanged(ref Message);
            if (FCaptionParentFont)
            {
                // A nonzero WParam means the message carries the font to use; otherwise the
                // control's own Font is taken.
                if (Message.WParam != 0) SetCaptionFont(Message.Font); else SetCaptionFont(Font);
                // SetCaptionFont ends in GetChange, which clears FCaptionParentFont; setting it
                // back keeps the caption following the parent after this update.
                FCaptionParentFont = true;
            }
            return;
        }
        [Borland.Delphi.System.MessageMethodAttribute(45074)]
        public virtual void CMTextChanged(ref TMessage Message)
        {
            Invalidate();
            Realign();
        }
        /// <summary>
        /// Takes one of two paths. A change from FFont3D refreshes FFontFX, recomputes the caption
        /// height and repaints. Any other sender, null included, goes to the base class, and a
        /// change from FCaptionFont first marks the caption as no longer following the parent font.
        /// </summary>
        protected internal override void GetChange(object Sender)
        {
            if (TLMD3DCaption.Equals(Sender, FFont3D))
            {
                // The refresh runs before SetCaptionHeight, so the angle taken from the alignment
                // is applied after the new 3D values, not before them.
                FFontFX.Assign(FFont3D);
                SetCaptionHeight();
                if (((int)TComponentHelper.get_ComponentState(this) & ComponentStateLoading) == 0) Invalidate();
            }
            else
            {
                if (TFont.Equals(Sender, FCaptionFont)) FCaptionParentFont = false;
                base.GetChange(Sender); 
            }
            return;
        }
        /// <summary>
        /// Fills the background, then takes one of two paths. For a blank or whitespace caption it
        /// only frames the whole client area. Otherwise it builds the caption rectangle, draws the
        /// frame through the caption's middle, clears the area behind the text and draws the
        /// caption.
        /// </summary>
        protected internal override void Paint()
        {
            TRect r = new TRect();
            uint i = 0;
            if (((int)TComponentHelper.get_ComponentState(this) & ComponentStateLoading) == 0)
            {
                FillControl();
                if (HandleAllocated())
                {
                    int flags = 0;
                    int dis = 0;
                    int dis2 = 0;
                    if (ZALNETORTrim(Caption) != "")
                    {
                        // Maps the caption position to an alignment inside the caption rectangle;
                        // gcaTopLeft and gcaLeftTop both fall through to the default agTopLeft.
                        TLMDAlignment align;
                        switch (FAlignCaption)
                        {
                            case TLMDGroupCaptionAlign.gcaTopRight: 
                            case TLMDGroupCaptionAlign.gcaRightTop: 
                                align = TLMDAlignment.agTopRight; 
                                break;
                            case TLMDGroupCaptionAlign.gcaBottomLeft: 
                            case TLMDGroupCaptionAlign.gcaLeftBottom: 
                                align = TLMDAlignment.agBottomLeft; 
                                break;
                            case TLMDGroupCaptionAlign.gcaBottomRight: 
                            case TLMDGroupCaptionAlign.gcaRightBottom: 
                                align = TLMDAlignment.agBottomRight; 
                                break;
                            case TLMDGroupCaptionAlign.gcaTopCenter: 
                                align = TLMDAlignment.agTopCenter; 
                                break;
                            case TLMDGroupCaptionAlign.gcaLeftCenter: 
                                align = TLMDAlignment.agCenterLeft; 
                                break;
                            case TLMDGroupCaptionAlign.gcaRightCenter: 
                                align = TLMDAlignment.agCenterRight; 
                                break;
                            case TLMDGroupCaptionAlign.gcaBottomCenter: 
                                align = TLMDAlignment.agBottomCenter; 
                                break;
                            default: 
                                align = TLMDAlignment.agTopLeft; 
                                break;
                        }
                        // dis insets the rectangle's start and dis2 its end by the offset, so the
                        // offset is measured from the corner the caption is anchored to; center
                        // alignments leave both at 0.
                        switch (FAlignCaption)
                        {
                            case TLMDGroupCaptionAlign.gcaTopLeft: 
                            case TLMDGroupCaptionAlign.gcaBottomLeft: 
                            case TLMDGroupCaptionAlign.gcaLeftBottom: 
                            case TLMDGroupCaptionAlign.gcaRightTop: 
                                dis = FCaptionOffSet;
                                break;
                            case TLMDGroupCaptionAlign.gcaTopRight: 
                            case TLMDGroupCaptionAlign.gcaLeftTop: 
                            case TLMDGroupCaptionAlign.gcaBottomRight: 
                            case TLMDGroupCaptionAlign.gcaRightBottom: 
                                dis2 = FCaptionOffSet;
                                break;
                        };
                        switch (FAlignCaption)
                        {
                            case TLMDGroupCaptionAlign.gcaTopLeft: 
                            case TLMDGroupCaptionAlign.gcaTopRight: 
                            case TLMDGroupCaptionAlign.gcaTopCenter: 
                                // With the defaults (Width 185, offset 8) and a 16-pixel caption,
                                // r = (8, 0, 185, 16) and the frame starts at y = 7, so its top
                                // line passes behind the text.
                                r = Rect(dis, 0, Width - dis2, CaptionHeight); 
                                DrawBorder(this, Rect(0, CaptionHeight / 2 - 1, Width, Height));
                                break;
                            case TLMDGroupCaptionAlign.gcaBottomLeft: 
                            case TLMDGroupCaptionAlign.gcaBottomRight: 
                            case TLMDGroupCaptionAlign.gcaBottomCenter: 
                                r = Rect(dis, Height - CaptionHeight, Width - dis2, Height); 
                                DrawBorder(this, Rect(0, 0, Width, Height - (CaptionHeight / 2 - 1))); 
                                break;
                            case TLMDGroupCaptionAlign.gcaLeftTop: 
                            case TLMDGroupCaptionAlign.gcaLeftBottom: 
                            case TLMDGroupCaptionAlign.gcaLeftCenter: 
                                r = Rect(0, dis2, CaptionHeight, Height - dis); 
                                DrawBorder(this, Rect(CaptionHeight / 2 - 1, 0, Width, Height)); 
                                break;
                            case TLMDGroupCaptionAlign.gcaRightTop: 
                            case TLMDGroupCaptionAlign.gcaRightBottom: 
                            case TLMDGroupCaptionAlign.gcaRightCenter: 
                                // Right-side captions start 2 pixels further down than the offset
                                // alone would place them.
                                r = Rect(Width - CaptionHeight, dis + 2, Width, Height - dis2); 
                                DrawBorder(this, Rect(0, 0, Width - (CaptionHeight / 2 - 1), Height)); 
                                break;
                        };
                        bool UseXPTheme = UseXP();
                        flags = 0;
                        flags = DrawTextBiDiModeFlags(flags);
                        // r becomes the rectangle ZALNETORAlignTextRect returns for this text,
                        // alignment and pair of fonts; at this point flags holds only the BiDi
                        // flags, and it is rebuilt for drawing just below.
                        r = ZALNETORAlignTextRect(align, Caption, FFontFX, r, FCaptionFont, false, FAccelChar, (ushort)flags);
                        flags = DT_EXPANDTABS | DT_SINGLELINE | (int)(TLMDALIGNFLAGS[(byte)align]);
                        // With accelerator display off, an ampersand in the caption is drawn
                        // literally.
                        if (!FAccelChar) flags = flags | DT_NOPREFIX;
                        // r2 is the text rectangle widened by 2 pixels on one side (left for top
                        // and bottom captions, bottom for left ones, top for right ones), so
                        // clearing it leaves a small gap in the frame line before the text.
                        TRect r2 = r;
                        switch (FAlignCaption) {
                            case TLMDGroupCaptionAlign.gcaTopLeft: case TLMDGroupCaptionAlign.gcaTopRight: case TLMDGroupCaptionAlign.gcaTopCenter:
                            case TLMDGroupCaptionAlign.gcaBottomLeft: case TLMDGroupCaptionAlign.gcaBottomRight: case TLMDGroupCaptionAlign.gcaBottomCenter:
                                r2.Left = r2.Left - 2; break; 
                            case TLMDGroupCaptionAlign.gcaLeftTop: case TLMDGroupCaptionAlign.gcaLeftBottom: case TLMDGroupCaptionAlign.gcaLeftCenter:
                                r2.Bottom = r2.Bottom + 2; break;
                            case TLMDGroupCaptionAlign.gcaRightTop: case TLMDGroupCaptionAlign.gcaRightBottom: case TLMDGroupCaptionAlign.gcaRightCenter:
                                r2.Top = r2.Top - 2; break; 
                        };
                        // The area under the caption is restored in this order: the optimized
                        // back-drawing, then the parent background when the theme supports
                        // transparency or the box is transparent, then a solid fill in Color.
                        if (!CheckOptimized() || !BackDrawArea(Canvas, r2, Point(0, 0), 0))
                            if (UseXPTheme && XPSupportsTransparency() || Transparent) DrawThemeParentBackground(Handle, Canvas.Handle, r2); else
                            {
                                Canvas.Brush.Style = TBrushStyle.bsSolid;
                                Canvas.Brush.Color = Color;
                                Canvas.FillRect(r2);
                            };
                        Canvas.Brush.Color = Color;
                        Canvas.Font = FCaptionFont;
                        // With theme caption color on, the text color is read from the theme for
                        // the normal or disabled state. dis is reused as that state id because the
                        // rectangle no longer needs it.
                        if (UseXPTheme && FCtlXPCaption)
                        {
                            if (!Enabled) dis = GBS_DISABLED; else dis = GBS_NORMAL;
                            GetThemeColor(FXPTheme, BP_GROUPBOX, dis, TMT_TEXTCOLOR, out i);
                            Canvas.Font.Color = (TColor)(int)(i);
                        };
                        // The style value is 2 when enabled and 1 when disabled. Canvas.Font is
                        // set back to Font afterwards, so later drawing on the canvas does not use
                        // the caption font.
                        ZALNETORDrawTextExt(Canvas, Caption, FFontFX, r, flags, (TLMDDrawTextStyles)(ushort)(1u << (Enabled ? 1 : 0)), System.IntPtr.Zero);
                        Canvas.Font = Font;
                    }
                    else DrawBorder(this, ClientRect);
                }
            };
            return;
        }
        /// <summary>
        /// Chooses one of three frames: the themed group-box background when themes are in use in
        /// bmWindows mode, the bevel for any other mode, or an inset standard frame for bmWindows
        /// without themes. SupportWindowsMode is switched off on every call before that choice is
        /// made.
        /// </summary>
        private static void DrawBorder(TLMDCustomGroupBox Self, TRect borderRect)
        {
            Self.Bevel.SupportWindowsMode = false;
            if (Self.UseXP() && Self.Bevel.Mode == TLMDBevelMode.bmWindows) DrawThemeBackground(Self.FXPTheme, Self.Canvas.Handle, BP_GROUPBOX, (Self.Enabled ? GBS_NORMAL : GBS_DISABLED), borderRect, System.IntPtr.Zero);
              else if (Self.Bevel.Mode != TLMDBevelMode.bmWindows) Self.Bevel.PaintBevel(Self.Canvas, borderRect, true);
              else ZALNETORDrawStdFrame(Self.Canvas, ref borderRect, TLMDBorderStyle.lsFrameInset, 0);
        }
        /// <summary>
        /// Returns the value SetCaptionHeight last stored; that method runs from the constructor
        /// and from GetChange when the sender is the 3D caption.
        /// </summary>
        protected internal int CaptionHeight {
            get {
                return GetCaptionHeight();
            }
        }
        /// <summary>
        /// Sets the rotation from the alignment (0 for top and bottom, 90 for left, 270 for right).
        /// It then measures the height with the caption font swapped onto the canvas, and restores
        /// the previous canvas font afterwards.
        /// </summary>
        internal void SetCaptionHeight()
        {
            TFont Old;
            switch (FAlignCaption)
            {
                case TLMDGroupCaptionAlign.gcaTopLeft: 
                case TLMDGroupCaptionAlign.gcaTopRight: 
                case TLMDGroupCaptionAlign.gcaTopCenter: 
                case TLMDGroupCaptionAlign.gcaBottomLeft: 
                case TLMDGroupCaptionAlign.gcaBottomRight: 
                case TLMDGroupCaptionAlign.gcaBottomCenter: 
                    FFontFX.Angle = (TLMDAngle)(0);
                    break;
                case TLMDGroupCaptionAlign.gcaLeftTop: 
                case TLMDGroupCaptionAlign.gcaLeftBottom: 
                case TLMDGroupCaptionAlign.gcaLeftCenter: 
                    FFontFX.Angle = (TLMDAngle)(90);
                    break;
                case TLMDGroupCaptionAlign.gcaRightTop: 
                case TLMDGroupCaptionAlign.gcaRightBottom: 
                case TLMDGroupCaptionAlign.gcaRightCenter: 
                    FFontFX.Angle = (TLMDAngle)(270);
                    break;
            };
            Old = Canvas.Font;
            Canvas.Font = FCaptionFont;
            // Rotated text needs a TrueType font, so when the angle is not 0, a caption font that
            // fails the TrueType check is renamed to ZALNETOR_DEFAULTFONT before measuring.
            if (FFontFX.Angle != 0 && ZALNETORIsTrueTypeFontCheck(Canvas) == false) FCaptionFont.Name = Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR_DEFAULTFONT);
            FCaptionHeight = ZALNETORGet3DTextHeight(FFontFX, FCaptionFont);
            Canvas.Font = Old;
        }
        internal int GetCaptionHeight()
        {
            return FCaptionHeight;
        }
        /// <summary>
        /// Order matters: both caption objects and FFontFX must exist, and FAlignCaption must be
        /// set, before SetCaptionHeight measures the starting height at the end.
        /// </summary>
        public TLMDCustomGroupBox(Component AOwner) : base(AOwner)
        {
            ControlStyle = (TControlStyle)GroupBoxControlStyle;
            ParentColor = true;
            FFont3D = new TLMD3DCaption();
            FFont3D.set_OnChange(this.GetChange);
            // Windows-mode support on the bevel is turned off here, and DrawBorder turns it off
            // again on every call.
            FBevel.SupportWindowsMode = false;
            FCaptionFont = new TFont();
            FCaptionFont.OnChange = this.GetChange;
            FCaptionParentFont = true;
            FFontFX = new TLMDFxCaption();
            FAccelChar = true;
            FAlignCaption = TLMDGroupCaptionAlign.gcaTopLeft;
            FCaptionOffSet = 8;
            // With bmWindows, CreateParams removes the native border and DrawBorder draws the
            // group frame instead.
            FBevel.Mode = TLMDBevelMode.bmWindows;
            FCtlXPCaption = true;
            SetCaptionHeight();
            Width = 185;
            Height = 105;
        }
        /// <summary>
        /// Hidden from the designer's property grid; the setter goes through SetAlignCaption, which
        /// does nothing when the value is unchanged.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TLMDGroupCaptionAlign Alignment
        {
            get {
                return FAlignCaption;
            }
            set {
                SetAlignCaption(value);
            }
        }
        /// <summary>
        /// Reading returns the owned font itself, so edits made to it directly also raise its
        /// OnChange and clear CaptionParentFont.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TFont CaptionFont
        {
            get {
                return FCaptionFont;
            }
            set {
                SetCaptionFont(value);
            }
        }
        [System.ComponentModel.Browsable(false)]
        public TLMD3DCaption CaptionFont3D
        {
            get {
                return FFont3D;
            }
            set {
                SetFont3D(value);
            }
        }
        [System.ComponentModel.Browsable(false)]
        public int CaptionOffset
        {
            get {
                return FCaptionOffSet;
            }
            set {
                SetCaptionOffset(value);
            }
        }
        [System.ComponentModel.Browsable(false)]
        public bool CaptionParentFont
        {
            get {
                return FCaptionParentFont; 
            }
            set {
                SetCaptionParentFont(value);
            }
        }
        [System.ComponentModel.Browsable(false)]
        public bool ShowAccelChar
        {
            get {
                return FAccelChar;
            }
            set {
                SetAccelChar(value);
            }
        }
        /// <summary>
        /// Redeclared with new only to attach designer attributes; reads and writes go straight to
        /// the base property.
        /// </summary>
        [System.ComponentModel.DefaultValue(((short)(-1)))]
        [System.ComponentModel.Browsable(true)]
        public new bool CtlXP
        {get { return base.CtlXP; } set {base.CtlXP = value;}
        }
        [System.ComponentModel.DefaultValue(((short)(-1)))]
        [System.ComponentModel.Browsable(true)]
        public bool CtlXPCaptionColor
        {
            get {
                return FCtlXPCaption;
            }
            set {
                SetCtlXPCaption(value);
            }
        }

        [System.ComponentModel.DefaultValue(((short)(-1)))]
        [System.ComponentModel.Browsable(true)]
        public new bool ParentColor { get { return base.ParentColor; } set { base.ParentColor = value; } }
    }
}
