/*
 * Draws a meter control in one of several styles: a solid bar with an optional frame, a row of
 * separate small bars laid out from the TLMDSmallBar settings, a themed XP bar, or whatever a
 * paint handler draws. DrawBar picks the effective style on every paint, falling back from the XP
 * style to small bars when the application does not use XP themes. The color, frame and style
 * setters store the new value and request a repaint through InvalidateControl. CorrectBounds
 * resizes the control to fit its small bars exactly when auto-sizing is on. The small-bar settings
 * object is created and owned here, and it reports its changes through GetChange until Destroy
 * unhooks and frees it.
 */
using Borland.Vcl;
using System;
using System.ComponentModel;

namespace ZALNETOR.Vcl.ZALNETORCustomProgress
{

    public class TLMDCustomProgress : ZALNETOR.Vcl.ZALNETORBaseMeter.TLMDBaseMeter
    {

        /// <summary>
        /// Theme part ids passed to DrawThemeBackground: PP_CHUNK for both horizontal directions
        /// and PP_CHUNKVERT for both vertical ones.
        /// </summary>
        private const int PP_CHUNK = 3;
        private const int PP_CHUNKVERT = 4;

        /// <summary>
        /// Created in the constructor and freed in Destroy. The SmallBar setter copies into this
        /// object rather than replacing it, so the OnChange hook set in the constructor stays
        /// attached.
        /// </summary>
        internal ZALNETOR.Vcl.ZALNETORSmallBar.TLMDSmallBar FSmBar;
        /// <summary>
        /// Read only by the pgBar branch of DrawBar. The small-bar styles paint with the small
        /// bar's own BarColor instead.
        /// </summary>
        internal Borland.Vcl.Graphics.TColor FBarColor;
        internal ZALNETOR.Vcl.ZALNETORGraph.TLMDBorderStyle FBar3D;
        /// <summary>
        /// Requested style. DrawBar may paint with a different style from this one, but the per-bar
        /// color event is checked against this field, not against the style actually drawn.
        /// </summary>
        internal TLMDProgressStyle FStyle;
        /// <summary>
        /// Single handler called by the pgOwnerDraw style with the canvas and the three rectangles.
        /// If it is null, that style paints no bar at all.
        /// </summary>
        internal TLMDProgressPaintEvent FOnPaint;
        /// <summary>
        /// Single handler asked for each small bar's color, by bar index, when the style is
        /// pgSmallBarColor.
        /// </summary>
        internal TLMDProgressColorEvent FOnColor;


        /// <summary>
        /// Skips work when the color is unchanged. It repaints only under pgBar, because no other
        /// style reads FBarColor.
        /// </summary>
        internal void SetBarColor(Borland.Vcl.Graphics.TColor aColor)
        {
            if (FBarColor != aColor)
            {
                FBarColor = aColor;
                if (FStyle == TLMDProgressStyle.pgBar)
                    InvalidateControl();
            }
        }

        /// <summary>
        /// Same pattern as SetBarColor: the frame style affects only the pgBar drawing, so other
        /// styles are not repainted.
        /// </summary>
        internal void SetBar3D(ZALNETOR.Vcl.ZALNETORGraph.TLMDBorderStyle aValue)
        {
            if (FBar3D != aValue)
            {
                FBar3D = aValue;
                if (FStyle == TLMDProgressStyle.pgBar)
                    InvalidateControl();
            }
        }

        /// <summary>
        /// Copies the given settings into the owned FSmBar instead of storing the reference, so the
        /// caller keeps ownership of aValue.
        /// </summary>
        internal void SetSmBarOptions(ZALNETOR.Vcl.ZALNETORSmallBar.TLMDSmallBar aValue)
        {
            FSmBar.Assign(aValue);
        }

        /// <summary>
        /// Changing the style can also reset Delta for the small-bar styles. The repaint happens on
        /// every real change, even during loading.
        /// </summary>
        internal void SetStyle(TLMDProgressStyle aValue)
        {
            if (FStyle != aValue)
            {
                FStyle = aValue;
                // While the component is still loading, Delta is left untouched, so any value
                // already set is not replaced by the one derived from BarCount.
                if ((ComponentState & Borland.Vcl.Classes.TComponentState.csLoading) == Borland.Vcl.Classes.TComponentState.Empty)
                {
                    switch (FStyle)
                    {
                        case TLMDProgressStyle.pgSmallBar:
                        case TLMDProgressStyle.pgSmallBarColor:
                            {
                                // Delta becomes half of one bar's percentage share. For example,
                                // with BarCount 10: 100 / 10 = 10, and 10 >> 1 = 5. With BarCount
                                // 3: 100 / 3 = 33, and 33 >> 1 = 16.
                                SetDelta((byte)((100 / (int)FSmBar.BarCount) >> 1));
                                break;
                            }
                    }
                }
                InvalidateControl();
            }
        }

        /// <summary>
        /// Reports that this control can paint with XP themes, which the base class can consult
        /// through UseXP.
        /// </summary>
        protected internal override bool ControlSupportsXP()
        {
            return true;
        }

        /// <summary>
        /// Returns true only when it changed Width or Height. Only the small-bar styles with Align
        /// set to alNone and SmallBar.AutoSize on are adjusted; every other case returns false.
        /// </summary>
        protected internal override bool CorrectBounds()
        {
            bool Result = false;
            // While FUpdate is set, the method does nothing and returns false, so a call made
            // after a resize does not adjust the size again.
            if (!FUpdate)
            {
                switch (FStyle)
                {
                    case TLMDProgressStyle.pgSmallBar:
                    case TLMDProgressStyle.pgSmallBarColor:
                        {
                            // Docked controls are not resized, because their size comes from
                            // alignment.
                            if ((Align == Borland.Vcl.Controls.TAlign.alNone) && (FSmBar.AutoSize))
                            {
                                ZALNETOR.Vcl.ZALNETORSmallBar.TLMDSmallBar sb = FSmBar;
                                switch (Direction)
                                {
                                    case ZALNETOR.Vcl.ZALNETORGraph.TLMDMeterDirection.mdHorizontal:
                                    case ZALNETOR.Vcl.ZALNETORGraph.TLMDMeterDirection.mdHorizontalReverse:
                                        {
                                            // The width is the bars plus a gap before each bar,
                                            // one trailing gap and both bevels. Example: BarCount
                                            // 10, HSpace 2, bar extent 8, DblBevelExt 4 gives 10 *
                                            // (2 + 8) + 2 + 4 = 106. The bar extent is measured
                                            // from the client size inside the bevels.
                                            int backBoneWidth = sb.BarCount * (sb.HSpace + sb.GetBarExtend(Direction, Width - DblBevelExt(), Height - DblBevelExt())) + sb.HSpace + DblBevelExt();
                                            if (Width != backBoneWidth)
                                            {
                                                Width = backBoneWidth;
                                                Result = true;
                                            }
                                            break;
                                        }
                                    case ZALNETOR.Vcl.ZALNETORGraph.TLMDMeterDirection.mdVertical:
                                    case ZALNETOR.Vcl.ZALNETORGraph.TLMDMeterDirection.mdVerticalReverse:
                                        {
                                            // Vertical counterpart of the width formula. It uses
                                            // VSpace and sets Height instead, although the local
                                            // variable keeps the name backBoneWidth.
                                            int backBoneWidth = sb.BarCount * (sb.VSpace + sb.GetBarExtend(Direction, Width - DblBevelExt(), Height - DblBevelExt())) + sb.VSpace + DblBevelExt();
                                            if (Height != backBoneWidth)
                                            {
                                                Height = backBoneWidth;
                                                Result = true;
                                            }
                                            break;
                                        }
                                }
                            }
                            break;
                        }
                }
                // Records whether a resize happened, which makes the next call skip its checks
                // while FUpdate stays true.
                FUpdate = Result;
            }
            return Result;
        }

        /// <summary>
        /// The XP theme handles are created only after the base class has finished loading.
        /// </summary>
        protected internal override void Loaded()
        {
            base.Loaded();
            CreateXPThemeHandles();
        }

        /// <summary>
        /// Paints the filled part of the meter. dest is the filled rectangle, notDest the unfilled
        /// part and aRect the whole bar area. The last two are passed on to DrawCaption and the
        /// paint handler, and the small-bar layout is measured from aRect.
        /// </summary>
        protected internal override void DrawBar(Borland.Vcl.Graphics.TCanvas aCanvas, Borland.Vcl.Types.TRect dest, Borland.Vcl.Types.TRect notDest, Borland.Vcl.Types.TRect aRect)
        {
            ZALNETOR.Vcl.ZALNETORSmallBar.TLMDSmallBar sb;
            int stepWidth, pos;
            ushort barPos;
            Borland.Vcl.Graphics.TColor c;
            TLMDProgressStyle aStyle = FStyle;
            // UseXP() overrides the chosen style entirely. A requested XP style without
            // application XP themes is drawn as plain small bars instead.
            if (UseXP())
                aStyle = TLMDProgressStyle.pgXPBar;
            else if ((aStyle == TLMDProgressStyle.pgXPBar) && (!ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.UseXPThemes))
                aStyle = TLMDProgressStyle.pgSmallBar;
            switch (aStyle)
            {
                case TLMDProgressStyle.pgBar:
                    {
                        aCanvas.Brush.Style = Borland.Vcl.Graphics.TBrushStyle.bsSolid;
                        aCanvas.Brush.Color = FBarColor;
                        aCanvas.FillRect(dest);
                        // The frame is drawn only when something is filled, so an empty meter
                        // shows no frame. It is drawn after the fill and may adjust dest, which is
                        // passed by reference before DrawCaption uses it.
                        if (Position > 0) ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawStdFrame(aCanvas, ref dest, FBar3D, 0);
                        // The pgBar and small-bar branches draw the caption. The owner-draw and XP
                        // branches do not draw one.
                        DrawCaption(aCanvas, dest, notDest, aRect, true, FBarColor);
                        break;
                    }
                // Nothing is drawn here unless a handler is assigned, and the caption is left to
                // that handler.
                case TLMDProgressStyle.pgOwnerDraw:
                    {
                        if (FOnPaint != null)
                            FOnPaint(this, aCanvas, dest, notDest, aRect);
                        break;
                    }
                case TLMDProgressStyle.pgSmallBar:
                case TLMDProgressStyle.pgSmallBarColor:
                    {
                        sb = FSmBar;
                        // The length of one small bar, measured from the full aRect rather than
                        // from dest, so every bar keeps the same size whatever the position is.
                        stepWidth = FSmBar.GetBarExtend(Direction, aRect.Right - aRect.Left, aRect.Bottom - aRect.Top);
                        // The draw value is treated as a percentage of BarCount and rounded with
                        // Math.Round, which rounds halves to even. For example, 47 with 10 bars
                        // gives 4.7, so 5 bars are drawn, while 25 gives 2.5, so only 2 bars are
                        // drawn.
                        barPos = (ushort)Math.Round((byte)GetDrawValue() * 0.01 * ((uint)sb.BarCount));
                        aCanvas.Brush.Style = Borland.Vcl.Graphics.TBrushStyle.bsSolid;
                        aCanvas.Brush.Color = sb.BarColor;
                        // When no bar length can be worked out, the filled rectangle is painted as
                        // one block inset by the spacing instead of as separate bars.
                        if (stepWidth == 0)
                        {
                            aCanvas.FillRect(new Borland.Vcl.Types.TRect(dest.Left + sb.HSpace, dest.Top + sb.VSpace, dest.Right - sb.HSpace, dest.Bottom - sb.VSpace));
                        }
                        else
                        {
                            // The loop runs from 0 to barPos - 1, so a barPos of 0 paints no bars.
                            int tmp = barPos - 1;
                            pos = 0;
                            for (pos = 0; pos <= tmp; pos++)
                            {
                                // Each bar starts from BarColor and the handler may change it
                                // through the ref parameter. The brush keeps the last returned
                                // color until the next bar overwrites it.
                                if ((FStyle == TLMDProgressStyle.pgSmallBarColor) && (FOnColor != null))
                                {
                                    c = sb.BarColor;
                                    FOnColor(this, (byte)pos, ref c);
                                    aCanvas.Brush.Color = c;
                                }
                                switch (Direction)
                                {
                                    case ZALNETOR.Vcl.ZALNETORGraph.TLMDMeterDirection.mdHorizontal:
                                        {
                                            // Bar pos occupies slot pos from the left, with a gap
                                            // of HSpace before it. For example, with stepWidth 8
                                            // and HSpace 2, bar 0 spans Left+2 to Left+10 and bar
                                            // 1 spans Left+12 to Left+20.
                                            aCanvas.FillRect(new Borland.Vcl.Types.TRect(aRect.Left + (int)pos * (stepWidth + (int)sb.HSpace) + (int)sb.HSpace,
                                              dest.Top + sb.VSpace,
                                              aRect.Left + ((int)pos + 1) * (stepWidth + (int)sb.HSpace), aRect.Bottom - sb.VSpace));
                                            break;
                                        }
                                    case ZALNETOR.Vcl.ZALNETORGraph.TLMDMeterDirection.mdHorizontalReverse:
                                        {
                                            // The slot index is BarCount - pos - 1, so filling
                                            // starts at the right end. With BarCount 10, stepWidth
                                            // 8 and HSpace 2, bar 0 spans Left+92 to Left+100.
                                            aCanvas.FillRect(new Borland.Vcl.Types.TRect(aRect.Left + ((int)sb.BarCount - (int)pos - 1) * (stepWidth + (int)sb.HSpace) +
                                              (int)sb.HSpace, dest.Top + sb.VSpace, aRect.Left + ((int)sb.BarCount - (int)pos) * (stepWidth + (int)sb.HSpace), aRect.Bottom - sb.VSpace));
                                            break;
                                        }
                                    case ZALNETOR.Vcl.ZALNETORGraph.TLMDMeterDirection.mdVertical:
                                        {
                                            // In the vertical layout, bar pos is placed pos slots
                                            // down from aRect.Top with VSpace gaps, so filling
                                            // grows from the top.
                                            aCanvas.FillRect(new Borland.Vcl.Types.TRect(aRect.Left + sb.HSpace,
                                                                      aRect.Top + (int)pos * (stepWidth + (int)sb.VSpace) + sb.VSpace,
                                                                      aRect.Right - sb.HSpace,
                                                                      aRect.Top + ((int)pos + 1) * (stepWidth + (int)sb.VSpace)));
                                            break;
                                        }
                                    case ZALNETOR.Vcl.ZALNETORGraph.TLMDMeterDirection.mdVerticalReverse:
                                        {
                                            // Mirrored vertical layout: bar 0 takes the last slot,
                                            // so filling grows upward from the bottom.
                                            aCanvas.FillRect(new Borland.Vcl.Types.TRect(aRect.Left + sb.HSpace,
                                              aRect.Top + ((int)sb.BarCount - (int)pos - 1) * (stepWidth + (int)sb.VSpace) + sb.VSpace,
                                              aRect.Right - sb.HSpace, aRect.Top + ((int)sb.BarCount - (int)pos) * (stepWidth + (int)sb.VSpace)));
                                            break;
                                        }
                                }
                            }
                        }
                        // The caption is drawn with the small bar's color, not with FBarColor.
                        DrawCaption(aCanvas, dest, notDest, aRect, true, FSmBar.BarColor);
                        break;
                    }
                // Only the filled rectangle is painted, as a single themed chunk using the handle
                // in FXPTheme.
                case TLMDProgressStyle.pgXPBar:
                    {
                        switch (Direction)
                        {
                            case ZALNETOR.Vcl.ZALNETORGraph.TLMDMeterDirection.mdHorizontal:
                                {
                                    // State 0 and IntPtr.Zero are passed, so no clip rectangle is
                                    // given to the theme call.
                                    Borland.Vcl.UxTheme.Unit.DrawThemeBackground(FXPTheme, aCanvas.Handle, PP_CHUNK, 0, dest, IntPtr.Zero);
                                    break;
                                }
                            case ZALNETOR.Vcl.ZALNETORGraph.TLMDMeterDirection.mdHorizontalReverse:
                                {
                                    Borland.Vcl.UxTheme.Unit.DrawThemeBackground(FXPTheme, aCanvas.Handle, PP_CHUNK, 0, dest, IntPtr.Zero);
                                    break;
                                }
                            case ZALNETOR.Vcl.ZALNETORGraph.TLMDMeterDirection.mdVertical:
                                {
                                    Borland.Vcl.UxTheme.Unit.DrawThemeBackground(FXPTheme, aCanvas.Handle, PP_CHUNKVERT, 0, dest, IntPtr.Zero);
                                    break;
                                }
                            case ZALNETOR.Vcl.ZALNETORGraph.TLMDMeterDirection.mdVerticalReverse:
                                {
                                    Borland.Vcl.UxTheme.Unit.DrawThemeBackground(FXPTheme, aCanvas.Handle, PP_CHUNKVERT, 0, dest, IntPtr.Zero);
                                    break;
                                }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Hooked to the small bar's OnChange in the constructor, so any change to the small-bar
        /// settings goes through the base class's change handling.
        /// </summary>
        protected internal override void GetChange(object Sender)
        {
            base.GetChange(Sender);
        }

        /// <summary>
        /// Sets the same defaults that the DefaultValue attributes on BarColor, Bar3D, Style and
        /// Delta declare.
        /// </summary>
        public TLMDCustomProgress(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
            FSmBar = new ZALNETOR.Vcl.ZALNETORSmallBar.TLMDSmallBar();
            // Connects the owned small bar to this control. Destroy removes the hook before
            // freeing it.
            FSmBar.set_OnChange(GetChange);
            FBarColor = Borland.Vcl.Graphics.TColor.clNavy;
            FBar3D = ZALNETOR.Vcl.ZALNETORGraph.TLMDBorderStyle.lsNone;
            // Assigned directly rather than through SetStyle, so Delta is not derived from
            // BarCount here and stays at the 1 set below.
            FStyle = TLMDProgressStyle.pgSmallBar;
            SetDelta(1);
        }

        /// <summary>
        /// Guarded by Disposed_, so repeated calls do nothing after the first one.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                // The change hook is removed first, so the small bar can no longer call GetChange
                // once it is being freed.
                FSmBar.set_OnChange(null);
                FSmBar.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Passes through to the base About value and carries the TLMDAboutVar attribute on the
        /// property, getter and setter.
        /// </summary>
        [Browsable(true)]
        [ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
        public string About
        {
            [return: ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
            get { return base.About; }
            [param: ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
            set { base.About = value; }
        }


        /// <summary>
        /// This and the following re-declared properties forward to the base class unchanged. They
        /// exist to set Browsable and DefaultValue; where a DefaultValue is given, it should match
        /// the value in effect after construction.
        /// </summary>
        [DefaultValue(Borland.Vcl.Controls.TAlign.alNone)]
        [Browsable(true)]
        public new Borland.Vcl.Controls.TAlign Align
        {
            get { return base.Align; }
            set { base.Align = value; }
        }

        [Browsable(true)]
        [DefaultValue(Borland.Vcl.Classes.TAlignment.taCenter)]
        public new Borland.Vcl.Classes.TAlignment Alignment
        {
            get { return base.Alignment; }
            set { base.Alignment = value; }
        }

        /// <summary>
        /// Setting the property goes through SetBarColor, so an equal value causes no repaint.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(Borland.Vcl.Graphics.TColor.clNavy)]
        public Borland.Vcl.Graphics.TColor BarColor
        {
            get { return FBarColor; }
            set { SetBarColor(value); }
        }

        [DefaultValue(ZALNETOR.Vcl.ZALNETORGraph.TLMDBorderStyle.lsNone)]
        [Browsable(true)]
        public ZALNETOR.Vcl.ZALNETORGraph.TLMDBorderStyle Bar3D
        {
            get { return FBar3D; }
            set { SetBar3D(value); }
        }

        [Browsable(true)]
        public new ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel Bevel
        {
            get { return base.Bevel; }
            set { base.Bevel = value; }
        }

        [Browsable(true)]
        [DefaultValue(false)]
        public new bool CtlXP
        {
            get { return base.CtlXP; }
            set { base.CtlXP = value; }
        }

        /// <summary>
        /// The default of 1 matches the constructor. Switching Style to a small-bar style at run
        /// time replaces it with a value derived from BarCount.
        /// </summary>
        [DefaultValue(1)]
        [Browsable(true)]
        public new byte Delta
        {
            get { return base.Delta; }
            set { base.Delta = value; }
        }


        public new Borland.Vcl.Graphics.TColor Color
        {
            get { return base.Color; }
            set { base.Color = value; }
        }

        /// <summary>
        /// This and the other stored_ methods simply return the base class's answer for the
        /// matching property.
        /// </summary>
        public new bool stored_Color()
        {
            return base.stored_Color();
        }


        public new string Caption
        {
            get { return base.Caption; }
            set { base.Caption = value; }
        }

        public new bool stored_Caption()
        {
            return base.stored_Caption();
        }

        [DefaultValue(ZALNETOR.Vcl.ZALNETORGraph.TLMDMeterDirection.mdHorizontal)]
        [Browsable(true)]
        public new ZALNETOR.Vcl.ZALNETORGraph.TLMDMeterDirection Direction
        {
            get { return base.Direction; }
            set { base.Direction = value; }
        }

        [DefaultValue(Borland.Vcl.Controls.TCursor.crDrag)]
        [Browsable(true)]
        public new Borland.Vcl.Controls.TCursor DragCursor
        {
            get { return base.DragCursor; }
            set { base.DragCursor = value; }
        }

        [DefaultValue(Borland.Vcl.Controls.TDragMode.dmManual)]
        [Browsable(true)]
        public new Borland.Vcl.Controls.TDragMode DragMode
        {
            get { return base.DragMode; }
            set { base.DragMode = value; }
        }

        public new bool Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        public new bool stored_Enabled()
        {
            return base.stored_Enabled();
        }

        public new Borland.Vcl.Graphics.TFont Font
        {
            get { return base.Font; }
            set { base.Font = value; }
        }

        public new bool stored_Font()
        {
            return base.stored_Font();
        }

        [Browsable(true)]
        public new ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption Font3D
        {
            get { return base.Font3D; }
            set { base.Font3D = value; }
        }

        [Browsable(true)]
        [DefaultValue(100)]
        public new int MaxValue
        {
            get { return base.MaxValue; }
            set { base.MaxValue = value; }
        }

        [DefaultValue(0)]
        [Browsable(true)]
        public new int MinValue
        {
            get { return base.MinValue; }
            set { base.MinValue = value; }
        }

        [DefaultValue(ZALNETOR.Vcl.ZALNETORGraph.TLMDMeterTextOptions.mtNone)]
        [Browsable(true)]
        public new ZALNETOR.Vcl.ZALNETORGraph.TLMDMeterTextOptions OptionsText
        {
            get { return base.OptionsText; }
            set { base.OptionsText = value; }
        }

        [Browsable(true)]
        [DefaultValue(true)]
        public new bool ParentColor
        {
            get { return base.ParentColor; }
            set { base.ParentColor = value; }
        }

        [Browsable(true)]
        [DefaultValue(true)]
        public new bool ParentFont
        {
            get { return base.ParentFont; }
            set { base.ParentFont = value; }
        }

        [DefaultValue(true)]
        [Browsable(true)]
        public new bool ParentShowHint
        {
            get { return base.ParentShowHint; }
            set { base.ParentShowHint = value; }
        }

        [Browsable(true)]
        public new Borland.Vcl.Menus.TPopupMenu PopupMenu
        {
            get { return base.PopupMenu; }
            set { base.PopupMenu = value; }
        }

        public new bool ShowHint
        {
            get { return base.ShowHint; }
            set { base.ShowHint = value; }
        }

        public new bool stored_ShowHint()
        {
            return base.stored_ShowHint();
        }

        /// <summary>
        /// Reading returns the owned instance itself. Writing copies the settings into it through
        /// Assign.
        /// </summary>
        [Browsable(true)]
        public ZALNETOR.Vcl.ZALNETORSmallBar.TLMDSmallBar SmallBar
        {
            get { return FSmBar; }
            set { SetSmBarOptions(value); }
        }

        /// <summary>
        /// Setting the property goes through SetStyle, so a change repaints and may reset Delta.
        /// </summary>
        [DefaultValue(TLMDProgressStyle.pgSmallBar)]
        [Browsable(true)]
        public TLMDProgressStyle Style
        {
            get { return FStyle; }
            set { SetStyle(value); }
        }

        [DefaultValue(false)]
        [Browsable(true)]
        public new bool UseFontColor
        {
            get { return base.UseFontColor; }
            set { base.UseFontColor = value; }
        }

        public new bool Visible
        {
            get { return base.Visible; }
            set { base.Visible = value; }
        }

        public new bool stored_Visible()
        {
            return base.stored_Visible();
        }

        /// <summary>
        /// The get_ and set_ pair gives direct access to the single color handler field.
        /// </summary>
        public TLMDProgressColorEvent get_OnGetColor()
        {
            return FOnColor;
        }

        public void set_OnGetColor(TLMDProgressColorEvent Value)
        {
            FOnColor = Value;
        }

        /// <summary>
        /// Not multicast: adding a handler replaces any existing one. Removing clears the field
        /// only when the same delegate instance is given, and otherwise leaves it as it was.
        /// </summary>
        public event TLMDProgressColorEvent OnGetColor
        {
            add { set_OnGetColor(value); }
            remove { if (ReferenceEquals(get_OnGetColor(), value)) set_OnGetColor(null); }
        }

        public TLMDProgressPaintEvent get_OnPaint()
        {
            return FOnPaint;
        }

        public void set_OnPaint(TLMDProgressPaintEvent Value)
        {
            FOnPaint = Value;
        }

        /// <summary>
        /// Same single-handler rules as OnGetColor, applied to the owner-draw paint handler.
        /// </summary>
        public event TLMDProgressPaintEvent OnPaint
        {
            add { set_OnPaint(value); }
            remove { if (ReferenceEquals(get_OnPaint(), value)) set_OnPaint(null); }
        }

        public new Borland.Vcl.Classes.TNotifyEvent OnClick
        {
            get { return base.OnClick; }
            set { base.OnClick = value; }
        }

        public new bool stored_OnClick()
        {
            return base.stored_OnClick();
        }

        public new Borland.Vcl.Classes.TNotifyEvent OnDblClick
        {
            get { return base.OnDblClick; }
            set { base.OnDblClick = value; }
        }

        public new Borland.Vcl.Controls.TDragDropEvent OnDragDrop
        {
            get { return base.OnDragDrop; }
            set { base.OnDragDrop = value; }
        }

        public new Borland.Vcl.Controls.TDragOverEvent OnDragOver
        {
            get { return base.OnDragOver; }
            set { base.OnDragOver = value; }
        }

        public new Borland.Vcl.Controls.TEndDragEvent OnEndDrag
        {
            get { return base.OnEndDrag; }
            set { base.OnEndDrag = value; }
        }

        public new Borland.Vcl.Controls.TMouseEvent OnMouseDown
        {
            get { return base.OnMouseDown; }
            set { base.OnMouseDown = value; }
        }

        public new Borland.Vcl.Controls.TMouseMoveEvent OnMouseMove
        {
            get { return base.OnMouseMove; }
            set { base.OnMouseMove = value; }
        }

        public new Borland.Vcl.Controls.TMouseEvent OnMouseUp
        {
            get { return base.OnMouseUp; }
            set { base.OnMouseUp = value; }
        }

        public new Borland.Vcl.Classes.TNotifyEvent get_OnMouseEnter()
        {
            return base.get_OnMouseEnter();
        }

        public new void set_OnMouseEnter(Borland.Vcl.Classes.TNotifyEvent Value)
        {
            base.set_OnMouseEnter(Value);
        }

        /// <summary>
        /// Unlike OnGetColor and OnPaint, these forward to the base event with += and -=, so adding
        /// and removing behave as the base event does.
        /// </summary>
        public new event Borland.Vcl.Classes.TNotifyEvent OnMouseEnter
        {
            add { base.OnMouseEnter += value; }
            remove { base.OnMouseEnter -= value; }
        }

        public new Borland.Vcl.Classes.TNotifyEvent get_OnMouseExit()
        {
            return base.get_OnMouseExit();
        }

        public new void set_OnMouseExit(Borland.Vcl.Classes.TNotifyEvent Value)
        {
            base.set_OnMouseExit(Value);
        }

        public new event Borland.Vcl.Classes.TNotifyEvent OnMouseExit
        {
            add { base.OnMouseExit += value; }
            remove { base.OnMouseExit -= value; }
        }

        public new Borland.Vcl.Controls.TStartDragEvent OnStartDrag
        {
            get { return base.OnStartDrag; }
            set { base.OnStartDrag = value; }
        }

        public new Borland.Vcl.Controls.TAnchors Anchors
        {
            get { return base.Anchors; }
            set { base.Anchors = value; }
        }

        public new bool stored_Anchors()
        {
            return base.stored_Anchors();
        }

        public new Borland.Vcl.Classes.TBiDiMode BiDiMode
        {
            get { return base.BiDiMode; }
            set { base.BiDiMode = value; }
        }

        public new bool stored_BiDiMode()
        {
            return base.stored_BiDiMode();
        }

        [Browsable(true)]
        [DefaultValue(Borland.Vcl.Controls.TDragKind.dkDrag)]
        public new Borland.Vcl.Controls.TDragKind DragKind
        {
            get { return base.DragKind; }
            set { base.DragKind = value; }
        }

        [Browsable(true)]
        public new Borland.Vcl.Controls.TSizeConstraints Constraints
        {
            get { return base.Constraints; }
            set { base.Constraints = value; }
        }

        [DefaultValue(true)]
        [Browsable(true)]
        public new bool ParentBiDiMode
        {
            get { return base.ParentBiDiMode; }
            set { base.ParentBiDiMode = value; }
        }

        public new Borland.Vcl.Controls.TEndDragEvent OnEndDock
        {
            get { return base.OnEndDock; }
            set { base.OnEndDock = value; }
        }

        public new Borland.Vcl.Controls.TStartDockEvent OnStartDock
        {
            get { return base.OnStartDock; }
            set { base.OnStartDock = value; }
        }
    }
}
