/*
 * Implements a panel whose top strip acts as a header: a speed button that carries the caption and
 * an optional drop-down arrow, plus a system button at the right edge that either pins or closes
 * the panel. CalcHeaderSize lays out both buttons and derives the real header height from the
 * measured caption text. The setters, resizing, window creation and text changes all route through
 * it, and AdjustClientRect keeps the client area below that strip. Open lifts the panel out of its
 * parent into a borderless floating form and saves parent, position, align, transparency and bevel
 * so that Restore can put them back. OpenFixed and Close move between floating, docked and hidden,
 * and each flips the system button's mode, whose setter rebuilds that button's glyph strip.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Delphi.System;

using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.Menus;
using Borland.Vcl.Messages;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Types;
using Borland.Vcl.UxTheme;

using ZALNETOR.Vcl.ZALNETORButtonBase;
using ZALNETOR.Vcl.ZALNETORGlyph;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORCustomPanelFill;
using ZALNETOR.Vcl.ZALNETORProcs;
using ZALNETOR.Vcl.ZALNETORSpeedButton;
using ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETOR.Vcl.ZALNETORBevel;

namespace ZALNETOR.Vcl.ZALNETORCustomHeaderPanel
{
    /// <summary>
    ///<para><c>TLMDCustomHeaderPanel</c>
    /// is a <c><see cref="ZALNETOR.Vcl.ZALNETORCustomPanelFill.TLMDCustomPanelFill">ZALNETOR.Vcl.ZALNETORCustomPanelFill.TLMDCustomPanelFill</see></c> that implements header panel functionality. It paints the panel's caption on a header placed above the panel's client area. Header panel behaves like a window header.</para></summary>
    ///
    ///
    ///<remarks><para><c>TLMDCustomHeaderPanel</c> class has a button that drops down the header popup menu and a pin/close
    /// button.</para>
    /// <para>Every time the user clicks on the pin/close button, the panel
    /// closes, if it has been pinned, and shows fixed, if it hasn't been pinned.</para></remarks>
    public partial class TLMDCustomHeaderPanel : TLMDCustomPanelFill, ILMDHeaderModeChangingControl
    {
        
        /// <summary>
        /// Kept here and also forwarded to the inherited BorderWidth; each change re-lays out the
        /// header.
        /// </summary>
        internal int FBorderWidth;
        
        /// <summary>
        /// Requested header height; zero means CalcHeaderSize derives the height from the caption
        /// text.
        /// </summary>
        internal int FHeaderHeight;
        
        /// <summary>
        /// Header height actually in use, written only by CalcHeaderSize; it also sets the side
        /// length of the themed system-button glyphs.
        /// </summary>
        internal int FRealHeaderHeight;
        
        /// <summary>
        /// Shows the caption and drops down FDropMenu; CalcHeaderSize trims its width to the text.
        /// </summary>
        internal TLMDSpeedButton FHeaderButton;
        
        /// <summary>
        /// Right-edge button whose glyph and click action follow FSysBtnMode.
        /// </summary>
        internal TLMDSpeedButton FSysButton;
        
        internal TPopupMenu FDropMenu;
        
        internal bool FShowMode;
        
        internal TLMDUserButtonStyle FBtnStyle;
        
        internal TLMDSysButtonMode FSysBtnMode;
        
        internal TLMDCloseEvent FOnClose;
        
        internal TLMDHeaderOptions FHeaderOptions;
        
        internal TNotifyEvent FOnModeChange;
        
        internal TNotifyEvent FOnHButton;
        
        internal TNotifyEvent FOnSButton;
        
        internal TNotifyEvent FOnOpen;
        
        internal TNotifyEvent FOnOpenFixed;
        
        /// <summary>
        /// Parent the panel had before Open moved it into the floating form; Restore reparents back
        /// to it when it is not null.
        /// </summary>
        internal TWinControl FOldParentControl;
        
        /// <summary>
        /// Borderless form that hosts the panel while it floats; Restore frees it and sets it back
        /// to null.
        /// </summary>
        internal TForm FContainer;
        
        internal bool FOldTransparent;
        
        internal TAlign FOldAlign;
        
        /// <summary>
        /// Top-left position in the parent, saved at load and at Open; Restore moves the panel back
        /// there.
        /// </summary>
        internal TPoint FOldPos;
        
        internal TRect FOldParentRect;
        
        /// <summary>
        /// Copy of the bevel taken before Open applies its popup bevel; the panel owns it and frees
        /// it in Destroy.
        /// </summary>
        internal TLMDBevel FOldBevel;
        
        internal bool FHandleNonWinControls;
        
        /// <summary>
        /// Zero selects automatic height. Layout is recomputed at once, but no repaint is requested
        /// while the component is loading or being read from a stream.
        /// </summary>
        internal void SetHeaderHeight(int aValue)
        {
            FHeaderHeight = aValue;
            CalcHeaderSize();
            if ((ComponentState & (TComponentStateHelper.csLoading | TComponentStateHelper.csReading)) == 0)
                Invalidate();
        }
        
        internal TLMDUserButtonStyle GetStyle()
        {
            return FBtnStyle;
        }
        
        /// <summary>
        /// Pushes the style to both header buttons so that they always match.
        /// </summary>
        internal void SetStyle([In]TLMDUserButtonStyle aValue)
        {
            FBtnStyle = aValue;
            FSysButton.Style = aValue;
            FHeaderButton.Style = aValue;
        }
        
        /// <summary>
        /// The menu is handed to the header button, which drops it down; assigning the same menu
        /// again does nothing.
        /// </summary>
        internal void SetDropMenu(TPopupMenu aValue)
        {
            if (!Object.Equals(FDropMenu, aValue))
            {
                FDropMenu = aValue;
                FHeaderButton.DropDownMenu = aValue;
            }
        }
        
        /// <summary>
        /// Notifies the mode-change handler, then rebuilds the system button's glyph strip for the
        /// new mode. Themed frames are square bitmaps drawn at the current header height, and
        /// unthemed ones are loaded from resources. The strip holds three frames and grows to five
        /// when on_bmp has content.
        /// </summary>
        internal void SetSysBtnMode(TLMDSysButtonMode aValue)
        {
            FSysBtnMode = aValue;
            if (FOnModeChange != null)
                FOnModeChange(this);
            
            // Themed glyph size comes from FRealHeaderHeight, so a header that has never been laid
            // out is measured first.
            if (FRealHeaderHeight == 0)
                CalcHeaderSize();
            
            TBitmap bmp = new TBitmap();
            TBitmap off_bmp;
            TBitmap on_bmp = new TBitmap();
            
            off_bmp = new TBitmap();
            // Zero width marks off_bmp as unused; only the themed branches fill it, and otherwise
            // frame 2 falls back to bmp.
            off_bmp.Width = 0;
            try
            {
                // A mode with ordinal zero builds the pin glyphs (pin=true, or the pin-up and
                // pin-down resources); any other mode builds the other glyph.
                if ((byte) aValue == 0)
                    if (UseXP())
                    {
                        // Themed set: bmp drawn plain, on_bmp with down=true, off_bmp with
                        // hot=true.
                        DrawThemedSysButtonGlyph(this, bmp, true, false, false);
                        DrawThemedSysButtonGlyph(this, on_bmp, true, false, true);
                        DrawThemedSysButtonGlyph(this, off_bmp, true, true, false);
                    }
                    else
                    {
                        on_bmp.LoadFromResourceName("LMDBMPHEADERPINDOWN", "ZALNETOR.Vcl.ZALNETORTools", System.Reflection.Assembly.GetExecutingAssembly());
                        bmp.LoadFromResourceName("LMDBMPHEADERPINUP", "ZALNETOR.Vcl.ZALNETORTools", System.Reflection.Assembly.GetExecutingAssembly());
                    }
                else
                    if (UseXP())
                    {
                        DrawThemedSysButtonGlyph(this, bmp, false, false, false);
                        DrawThemedSysButtonGlyph(this, on_bmp, false, false, true);
                        DrawThemedSysButtonGlyph(this, off_bmp, false, true, false);
                    }
                    else
                    {
                        bmp.LoadFromResourceName("LMDBMPHEADERDEFAULT", "ZALNETOR.Vcl.ZALNETORTools", System.Reflection.Assembly.GetExecutingAssembly());
                        // This mode has only one unthemed frame, so on_bmp is marked empty and the
                        // strip stays at three frames.
                        on_bmp.Width = 0;
                    }

                // Example: a 17-pixel square bmp gives a 51x17 strip, with bmp at x=0 and frame 2
                // at x=34; frame 1 is left undrawn.
                FSysButton.Glyph.Width = bmp.Width * 3;
                FSysButton.Glyph.Height = bmp.Height;
                FSysButton.Glyph.Canvas.Draw(0, 0, bmp);
                if (off_bmp.Width == 0)
                    FSysButton.Glyph.Canvas.Draw(bmp.Width * 2, 0, bmp);
                else
                    FSysButton.Glyph.Canvas.Draw(bmp.Width * 2, 0, off_bmp);
                FSysButton.NumGlyphs = (TLMDNumGlyphs) 3;
                
                // When on_bmp has content, the strip in that example widens to 85 pixels, on_bmp
                // lands at x=68 and NumGlyphs becomes the enum's MaxValue.
                if (on_bmp.Width != 0)
                    {
                        FSysButton.Glyph.Width = bmp.Width * 5;
                        FSysButton.Glyph.Canvas.Draw(bmp.Width * 4, 0, on_bmp);
                        FSysButton.NumGlyphs = TLMDNumGlyphs.MaxValue;
                    }
                
            }
            finally
            {
                // All three temporary bitmaps are freed even if loading or drawing throws.
                bmp.Free();
                on_bmp.Free();
                off_bmp.Free();
            }
        }
        
        /// <summary>
        /// Acts only on a real change. hoHeaderButton both shows the drop arrow and enables the
        /// header button; hoHideSysButton hides the system button, and CalcHeaderSize then lets the
        /// header button span its place. Layout is skipped while loading, but a repaint is still
        /// requested.
        /// </summary>
        internal void SetHeaderOptions(TLMDHeaderOptions aValue)
        {
            if (FHeaderOptions != aValue)
            {
                FHeaderOptions = aValue;
                bool  HasArrow;
                
                HasArrow = (bool)((FHeaderOptions & TLMDHeaderOptions.hoHeaderButton) != 0);
                FHeaderButton.ButtonLayout.Arrow = HasArrow;
                FHeaderButton.Enabled = HasArrow;
                FSysButton.Visible = !(bool)((FHeaderOptions & TLMDHeaderOptions.hoHideSysButton) != 0);
                
                if ((ComponentState & TComponentStateHelper.csLoading) == 0)
                    CalcHeaderSize();
                Invalidate();
            }
        }
        
        /// <summary>
        /// Pinned means the mode is sbClose, so the system button currently closes the panel;
        /// UnPinned is simply the negation.
        /// </summary>
        internal bool GetPinned()
        {
            return SysButtonMode == TLMDSysButtonMode.sbClose;
        }
        
        internal bool GetUnPinned()
        {
            return !GetPinned();
        }
        
        /// <summary>
        /// Ignored when unchanged; otherwise re-lays out the header, repaints and forwards the
        /// width to the inherited BorderWidth.
        /// </summary>
        internal void SetBorderWidth(int aValue)
        {
            if (FBorderWidth != aValue)
            {
                FBorderWidth = aValue;
                CalcHeaderSize();
                Invalidate();
                base.BorderWidth = (TBorderWidth) aValue;
            }
        }
        
        /// <summary>
        /// Raises OnHeaderButtonClick with the panel as sender rather than the button, then pumps
        /// pending messages through Application.ProcessMessages before returning.
        /// </summary>
        internal void DoHeaderButtonClick(Object Sender)
        {
            if (FOnHButton != null)
                FOnHButton(this);
            Borland.Vcl.Forms.Unit.Application.ProcessMessages();
        }
        
        /// <summary>
        /// Wired to the header button's mouse-down, so the header click event fires on press, for
        /// any mouse button.
        /// </summary>
        internal void DoHeaderButtonMouseDown(Object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            DoHeaderButtonClick(Sender);
        }
        
        /// <summary>
        /// The handler runs before the mode action and so sees the old mode. In sbPin the panel
        /// docks through OpenFixed; in sbClose it hides through Close.
        /// </summary>
        internal void DoSystemButtonClick(Object Sender)
        {
            if (FOnSButton != null)
                FOnSButton(this);
            
            switch (SysButtonMode)
            {
                case TLMDSysButtonMode.sbPin:
                    OpenFixed();
                    break;
                case TLMDSysButtonMode.sbClose:
                    Close();
                    break;
            }
        }
        
        /// <summary>
        /// Places the system button at the right edge and the header button at the left, both inset
        /// by the bevel, then derives FRealHeaderHeight. Example: Width 200, BevelExtend 2, a 17x17
        /// system button, measured text Right 60 and Bottom 13, ArrowIndent 4 and ArrowSize 5 give
        /// system Left 179 and header Left and Top 3. The header width starts at 176 and is trimmed
        /// to 76; the real height goes from 17 to 19, the header button height is 17 and the system
        /// Top is 3.
        /// </summary>
        internal void CalcHeaderSize()
        {
            int ics;
            TLMDSpeedButton btn;
            int th;
            TRect textRect;
            
            FSysButton.Left = this.Width - FSysButton.Width - 2 - Bevel.BevelExtend;
            FHeaderButton.Top = 1 + Bevel.BevelExtend;
            FHeaderButton.Left = 1 + Bevel.BevelExtend;
            
            // The caption is measured inside the client rectangle, and afterwards its Right and
            // Bottom serve as the text's width and height.
            textRect = GetClientRect();
            ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextCalcExt(Canvas, Caption, FHeaderButton.FontFX, ref textRect, Font, false, false, 0, 0);
            // th becomes the header button's height: text height plus 2, raised later to fill the
            // header.
            th = textRect.Bottom + 2;
            
            // With the system button hidden, the header button stretches to that button's right
            // edge instead of stopping at its left.
            if (FSysButton.Visible)
                FHeaderButton.Width = FSysButton.Left - FHeaderButton.Left;
            else
                FHeaderButton.Width = FSysButton.BoundsRect.Right - FHeaderButton.Left;
            
            // calc header button width
            btn = FHeaderButton;
            // Shrinks the header button to the text width plus the arrow indent, twice the arrow
            // size and 2 pixels, when that is narrower; it is never widened past the space
            // computed above.
            if (textRect.Right + btn.ButtonLayout.ArrowIndent + ((int) btn.ButtonLayout.ArrowSize << 1) + 2 < btn.Width)
                btn.Width = textRect.Right + btn.ButtonLayout.ArrowIndent + ((int) btn.ButtonLayout.ArrowSize << 1) + 2;
            
            // calc header height
            if (FHeaderHeight == 0)
                FRealHeaderHeight = textRect.Bottom + 4;
            else
                FRealHeaderHeight = FHeaderHeight;

            // The header is kept at least 2 pixels taller than the system button.
            if (FSysButton.Height > FRealHeaderHeight - 2)
                FRealHeaderHeight = FSysButton.Height + 2;
            // When the text would leave the header button shorter, it is stretched to the header
            // height minus 2.
            if (th + 2 < FRealHeaderHeight)
                th = FRealHeaderHeight - 2;
            // A quarter of the spare height, clamped at zero, then offset by 1 plus the bevel.
            // With 19 and 17 this gives 0, so Top becomes 3 when BevelExtend is 2.
            ics = (FRealHeaderHeight - FSysButton.Height) >> 2;
            if (ics < 0)
                ics = 0;
            ics = ics + 1 + Bevel.BevelExtend;
            // Top and Height are assigned only when they differ from the current values.
            if (FSysButton.Top != ics)
                FSysButton.Top = ics;
            if (FHeaderButton.Height != th)
                FHeaderButton.Height = th;
        }
        
        /// <summary>
        /// Mirrors the caption onto the header button and re-lays out the header, because the
        /// automatic height follows the text; nothing happens while the panel has no parent.
        /// </summary>
        [MessageMethod(0xB000 + 18)]
        public virtual void CMTextChanged(ref TMessage Message)
        {
            if (Parent != null)
            {
                FHeaderButton.Caption = Caption;
                CalcHeaderSize();
            }
        }
        
        /// <summary>
        /// Forwards a notification to the child controls before the inherited visibility handling
        /// runs.
        /// </summary>
        [MessageMethod(0xB000 + 11)]
        public virtual void CMVisibleChanged(ref TMessage Message)
        {
            NotifyControls(31);
            base.CMVisibleChanged(ref Message);
        }
        
        /// <summary>
        /// After the inherited handling, the header button follows the panel's Enabled state and is
        /// drawn grayed only while disabled.
        /// </summary>
        [MessageMethod(0xB000 + 12)]
        public virtual void CMEnableChanged(ref TMessage Message)
        {
            base.CMEnabledChanged(ref Message);
            ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORSetBoolProp(FHeaderButton, "DisabledGrayed", !Enabled);
            FHeaderButton.Enabled = Enabled;
        }
        
        /// <summary>
        /// The frame rectangle is the header strip inside the bevel, from BevelExtend down to
        /// FRealHeaderHeight plus BevelExtend. It is drawn raised after the inherited paint, so it
        /// lies on top of the fill.
        /// </summary>
        [MessageMethod(15)]
        public virtual void WMPaint(ref TWMPaint message)
        {
            TRect r = Borland.Vcl.Types.Unit.Rect(
                Bevel.BevelExtend, 
                Bevel.BevelExtend, 
                Width - Bevel.BevelExtend, 
                FRealHeaderHeight + Bevel.BevelExtend);
            base.WMPaint(ref message);
            ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawStdFrame(Canvas, ref r, TLMDBorderStyle.lsSingleRaised, 0);
        }
        
        /// <summary>
        /// After the inherited sizing, the header is re-laid out so that the system button stays at
        /// the right edge.
        /// </summary>
        [MessageMethod(5)]
        public virtual void WMSize(ref TWMSize message)
        {
            base.WMSIZE(ref message);
            CalcHeaderSize();
        }
        
        /// <summary>
        /// Re-lays out the header once the window handle has been created.
        /// </summary>
        protected internal override void CreateWnd()
        {
            base.CreateWnd();
            CalcHeaderSize();
        }
        
        /// <summary>
        /// Replaces the top instead of adding to it, so aligned children start right below the
        /// header strip, at RealHeaderHeight plus the bevel width.
        /// </summary>
        protected internal override void AdjustClientRect(ref TRect Rect)
        {
            base.AdjustClientRect(ref Rect);
            Rect.Top = RealHeaderHeight + Bevel.BevelExtend;
        }
        
        /// <summary>
        /// The panel body paints no caption; the caption shows on the header button, which
        /// CMTextChanged keeps in sync.
        /// </summary>
        protected internal override void DrawCaption(TRect aRect, TLMDAlignment aAlignment)
        {}
        
        /// <summary>
        /// A theme change can switch between themed and resource glyphs, so the system button glyph
        /// is rebuilt for the current mode and both buttons take the panel's CtlXP setting.
        /// </summary>
        protected internal override void DoThemeChanged()
        {
            base.DoThemeChanged();
            SetSysBtnMode(FSysBtnMode);
            FSysButton.CtlXP = CtlXP;
            FHeaderButton.CtlXP = CtlXP;
        }
        
        /// <summary>
        /// Undoes Open: reparents to the saved parent and shrinks by BevelExtend before the saved
        /// bevel is restored. Because of that order, the shrink uses the same popup bevel value
        /// that Open added. It then restores transparency and alignment and frees the floating
        /// form.
        /// </summary>
        protected internal void Restore()
        {
            if (FOldParentControl != null)
                Parent = FOldParentControl;
            SetBounds(FOldPos.X, FOldPos.Y, Width - Bevel.BevelExtend, Height - Bevel.BevelExtend);
            Bevel.BeginUpdate();
            Bevel.Assign(FOldBevel);
            Bevel.EndUpdate(false);
            CalcHeaderSize();
            Transparent = FOldTransparent;
            Align = FOldAlign;
            FContainer.Free();
            FContainer = null;
        }
        
        protected internal void DoOnOpen()
        {
            if (FOnOpen != null)
                FOnOpen(this);
        }
        
        protected internal void DoOnOpenFixed()
        {
            if (FOnOpenFixed != null)
                FOnOpenFixed(this);
        }
        
        /// <summary>
        /// wasPinned is the Pinned state from before Close reset the mode.
        /// </summary>
        protected internal void DoOnClose(bool wasPinned)
        {
            if (FOnClose != null)
                FOnClose(this, wasPinned);
        }
        
        /// <summary>
        /// Handler for the floating form's OnDeactivate, so activating another window closes the
        /// popup. It does nothing when there is no form or the form is already being destroyed.
        /// </summary>
        protected internal void DoClose(Object Sender)
        {
            if (FContainer != null && (FContainer.ComponentState & TComponentStateHelper.csDestroying) == 0)
                Close();
        }
        
        protected internal override bool ControlSupportsXP()
        {
            return true;
        }
        
        /// <summary>
        /// Once streaming is done, snapshots align, parent bounds, position, transparency and bevel
        /// as the state Restore returns to. It also reassigns SysButtonMode to itself so the setter
        /// builds the glyph strip. Parent must already be set, since its BoundsRect is read.
        /// </summary>
        protected internal override void Loaded()
        {
            base.Loaded();
            FOldAlign = Align;
            FOldParentRect = Parent.BoundsRect;
            FOldPos = Borland.Vcl.Types.Unit.Point(Left, Top);
            FOldTransparent = Transparent;
            SysButtonMode = SysButtonMode;
            FOldBevel.Assign(Bevel);
        }
        
        /// <summary>
        /// Holds a single mode-change handler, and a new one replaces the old; the interface method
        /// routes here.
        /// </summary>
        protected internal void SetModeChange(TNotifyEvent AEvent)
        {
            FOnModeChange = AEvent;
        }
        void ILMDHeaderModeChangingControl.SetModeChange(TNotifyEvent AEvent)
        {
            SetModeChange(AEvent);
        }
        
        /// <summary>
        /// Zero selects automatic height from the caption; RealHeaderHeight gives the value in use.
        /// </summary>
        protected internal int HeaderHeight
        {
            get { return FHeaderHeight; }
            set { SetHeaderHeight(value); }
        }
        
        protected internal TPopupMenu HeaderDropMenu
        {
            get { return FDropMenu; }
            set { SetDropMenu(value); }
        }
        
        /// <summary>
        /// Hides the inherited BorderWidth; the setter forwards changes to it.
        /// </summary>
        protected internal int BorderWidth
        {
            get { return FBorderWidth; }
            set { SetBorderWidth(value); }
        }
        
        /// <summary>
        /// Single-handler event: adding replaces any existing handler, and removing clears it only
        /// when the same delegate is given. The other events below follow the same rule.
        /// </summary>
        [BrowsableAttribute(false)]
        protected internal event TNotifyEvent OnHeaderButtonClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { FOnHButton = value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (FOnHButton == value)
                    FOnHButton = null;
            }
        }
        
        [BrowsableAttribute(false)]
        protected internal event TNotifyEvent OnSystemButtonClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { FOnSButton = value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (FOnSButton == value)
                    FOnSButton = null;
            }
        }
        
        protected internal TLMDUserButtonStyle ButtonStyle
        {
            get { return GetStyle(); }
            [param: In]
            set { SetStyle(value); }
        }
        
        [BrowsableAttribute(false)]
        protected internal event TNotifyEvent OnOpen
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { FOnOpen = value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (FOnOpen == value)
                    FOnOpen = null;
            }
        }
        
        [BrowsableAttribute(false)]
        protected internal event TNotifyEvent OnOpenFixed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { FOnOpenFixed = value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (FOnOpenFixed == value)
                    FOnOpenFixed = null;
            }
        }
        
        [BrowsableAttribute(false)]
        protected internal event TLMDCloseEvent OnClose
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { FOnClose = value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (FOnClose == value)
                    FOnClose = null;
            }
        }
        
        /// <summary>
        /// Creates both buttons owned and parented by the panel, sharing the default
        /// explorer-colored style: the system button is 17x17, and the header button is 17 high
        /// with its width set later by layout. The header button starts disabled and answers
        /// mouse-down; the system button answers click. The mode starts as sbClose, but its glyph
        /// is built only when SysButtonMode is next assigned, for example in Loaded.
        /// </summary>
        public TLMDCustomHeaderPanel(Component AOwner) : base(AOwner)
        {
            FShowMode = true;
            FBtnStyle = TLMDUserButtonStyle.ubsExplorerColored;
            FSysButton = new TLMDSpeedButton(this);
            FSysButton.Parent = this;
            FSysButton.Height = 17;
            FSysButton.Width = 17;
            FSysButton.Style = FBtnStyle;
            FSysButton.OnClick += DoSystemButtonClick;
            ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORSetBoolProp(FSysButton, "Design", false);
            FSysBtnMode = TLMDSysButtonMode.sbClose;
            FHeaderButton = new TLMDSpeedButton(this);
            FHeaderButton.Parent = this;
            FHeaderButton.Height = 17;
            FHeaderButton.Style = FBtnStyle;
            FHeaderButton.ButtonLayout.ArrowSize = (ZALNETOR.Vcl.ZALNETORGraph.TLMDDDArrowSize) 5;
            FHeaderButton.Enabled = false;
            ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORSetBoolProp(FHeaderButton, "DisabledGrayed", false);
            ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORSetBoolProp(FHeaderButton, "Design", false);
            FHeaderButton.OnMouseDown += DoHeaderButtonMouseDown;
            FHeaderOptions = (TLMDHeaderOptions) 0;
            FOldAlign = Align;
            FOldPos = Borland.Vcl.Types.Unit.Point(Left, Top);
            FOldTransparent = Transparent;
            FOldBevel = new TLMDBevel();
            DoubleBuffered = true;
            HandleNonWinControls = true;
        }
        
        /// <summary>
        /// Disposed_ makes repeated calls do nothing. The floating form, the saved bevel and both
        /// buttons are freed through FreeAndNil on an Object temporary, and the resulting null is
        /// cast back into each field before the inherited destroy.
        /// </summary>
        public override void Destroy()
        {
            Object TempObj;
            
            if (!Disposed_)
            {
                if (FContainer != null)
                {
                    TempObj = FContainer;
                    Borland.Vcl.SysUtils.Unit.FreeAndNil(ref TempObj);
                    FContainer = TempObj as Borland.Vcl.Forms.TForm;
                }
                
                TempObj = FOldBevel;
                Borland.Vcl.SysUtils.Unit.FreeAndNil(ref TempObj);
                FOldBevel = TempObj as TLMDBevel;
                
                TempObj = FHeaderButton;
                Borland.Vcl.SysUtils.Unit.FreeAndNil(ref TempObj);
                FHeaderButton = TempObj as TLMDSpeedButton;
                
                TempObj = FSysButton;
                Borland.Vcl.SysUtils.Unit.FreeAndNil(ref TempObj);
                FSysButton = TempObj as TLMDSpeedButton;
                
                base.Destroy();
                Disposed_ = true;
            }
        }
        
        /// <summary>
        /// Floats the panel: the mode becomes sbPin and parent, position, transparency, bevel and
        /// align are saved. The panel then gets a custom popup bevel and moves into a new
        /// borderless form at its former screen position. Height is clamped to the parent's, the
        /// panel grows by BevelExtend, and OnOpen fires after the form is shown.
        /// </summary>
        public void Open()
        {
            TPoint p;
            
            SysButtonMode = TLMDSysButtonMode.sbPin;
            FOldPos = Borland.Vcl.Types.Unit.Point(Left, Top);
            // The screen position is taken before reparenting, while Parent is still the original
            // control.
            p = Parent.ClientToScreen(FOldPos);
            if (Parent.Height < Height)
                Height = Parent.Height;
            FOldParentControl = Parent;
            FOldParentRect = Parent.BoundsRect;
            FOldTransparent = Transparent;
            Transparent = false;
            FOldBevel.Assign(Bevel);
            Bevel.BeginUpdate();
            Bevel.Mode = TLMDBevelMode.bmCustom;
            Bevel.StyleInner = TLMDBevelStyle.bvLowered;
            Bevel.StyleOuter = TLMDBevelStyle.bvRaised;
            Bevel.WidthOuter = (TLMDBevelWidth) 1;
            Bevel.BorderWidth = (TLMDBorderWidth) 2;
            Bevel.BorderInnerWidth = (TLMDBorderWidth) 0;
            Bevel.EndUpdate(false);
            FOldAlign = Align;
            Align = TAlign.alNone;
            // The old parent owns the form, so it is also freed with that owner if Restore or
            // Destroy has not freed it first.
            FContainer = new TForm(Parent);
            FContainer.BorderStyle = TFormBorderStyle.bsNone;
            Parent = FContainer;
            SetBounds(0, 0, Width + Bevel.BevelExtend, Height + Bevel.BevelExtend);
            // Adds the form's non-client border to the panel size, so the client area fits the
            // panel exactly.
            FContainer.Width = Width + (FContainer.Width - FContainer.ClientWidth);
            FContainer.Height = Height + (FContainer.Height - FContainer.ClientHeight);
            FContainer.Left = p.X;
            FContainer.Top = p.Y;
            // Deactivating the form closes the panel through DoClose.
            FContainer.OnDeactivate = DoClose;
            Visible = true;
            FContainer.Show();
            DoOnOpen();
        }
        
        /// <summary>
        /// Docks the panel, but only when the mode is not already sbClose. A hidden panel is simply
        /// shown; a visible one is hidden while Restore moves it back, then shown again.
        /// OnOpenFixed fires afterwards.
        /// </summary>
        public void OpenFixed()
        {
            if (SysButtonMode != TLMDSysButtonMode.sbClose)
            {
                SysButtonMode = TLMDSysButtonMode.sbClose;
                if (!Visible)
                    Visible = true;
                else
                {
                    Visible = false;
                    Restore();
                    Visible = true;
                }
                DoOnOpenFixed();
            }
        }
        
        /// <summary>
        /// Hides the panel and, when the mode ordinal is zero, moves it back out of the floating
        /// form with Restore. Pinned is read before the mode is reset to sbPin, so OnClose reports
        /// true only when the panel was docked with the close button showing.
        /// </summary>
        public void Close()
        {
            Visible = false;
            if ((byte) SysButtonMode == 0)
                Restore();
            bool _pinned = Pinned;
            SysButtonMode = TLMDSysButtonMode.sbPin;
            DoOnClose(_pinned);
        }
        
        
        /// <summary>
        /// The header's speed buttons are non-windowed children; with this on they are painted
        /// into the panel's double buffer together with the panel.
        /// </summary>
        protected internal bool HandleNonWinControls
        {
            get { return FHandleNonWinControls; }
            set { FHandleNonWinControls = value; }
        }
        
        [BrowsableAttribute(false)]
        public int RealHeaderHeight
        {
            get { return FRealHeaderHeight; }
        }
        
        [BrowsableAttribute(false)]
        public TLMDSpeedButton HeaderButton
        {
            get { return FHeaderButton; }
        }
        
        /// <summary>
        /// Every assignment, even of the current value, fires the mode-change handler and rebuilds
        /// the glyph; Loaded and DoThemeChanged rely on that.
        /// </summary>
        [BrowsableAttribute(false)]
        public TLMDSysButtonMode SysButtonMode
        {
            get { return FSysBtnMode; }
            set { SetSysBtnMode(value); }
        }
        
        [BrowsableAttribute(false)]
        public bool Pinned
        {
            get { return GetPinned(); }
        }
        
        [BrowsableAttribute(false)]
        public bool UnPinned
        {
            get { return GetUnPinned(); }
        }
        
        [BrowsableAttribute(false)]
        public TLMDHeaderOptions HeaderOptions
        {
            get { return FHeaderOptions; }
            set { SetHeaderOptions(value); }
        }
        
        /// <summary>
        /// Draws one themed system-button frame as a square of side FRealHeaderHeight minus 2,
        /// filled olive first and then painted with the EXPLORERBAR theme. pin selects part 3,
        /// otherwise part 2. The state is 1, or 2 when hot, or 3 when down, and down wins over hot;
        /// for example, pin with hot gives part 3, state 2. The theme handle is closed in finally
        /// even if drawing throws.
        /// </summary>
        private static void DrawThemedSysButtonGlyph(
            [In]TLMDCustomHeaderPanel Self, 
            TBitmap bmp, 
            bool pin, 
            bool hot, 
            bool down)
        {
            int w0, t0;
            int theme;
            int h;
            TRect r;
            
            h = Self.FRealHeaderHeight - 2;
            bmp.Width = h;
            bmp.Height = h;
            r = Borland.Vcl.Types.Unit.Rect(0, 0, h, h);
            bmp.Canvas.Brush.Style = TBrushStyle.bsSolid;
            bmp.Canvas.Brush.Color = Borland.Vcl.Graphics.Unit.clOlive;
            bmp.Canvas.FillRect(r);
            theme = Borland.Vcl.UxTheme.Unit.OpenThemeData(Self.Handle, "EXPLORERBAR");
            try
            {
            if (pin)
            {
                w0 = 3;
                t0 = 1;
                if (hot)
                    t0 = 2;
                if (down)
                    t0 = 3;
            }
            else
            {
                w0 = 2;
                t0 = 1;
                if (hot)
                    t0 = 2;
                if (down)
                    t0 = 3;
            }
            Borland.Vcl.UxTheme.Unit.DrawThemeBackground(theme, bmp.Canvas.Handle, w0, t0, r, IntPtr.Zero);
            }
            finally 
            {
                Borland.Vcl.UxTheme.Unit.CloseThemeData(theme);
            }
        }
    }
}
