/*
 * Paints a custom form title bar: a horizontal gradient from black to the caption colour, the
 * window icon and the caption text, or hands the title and caption areas to OnPaint and
 * OnCaptionPaint. Messages for the hooked form come through WndProc. WM_NCPAINT and WM_NCACTIVATE
 * let the previous window procedure paint first, then call PaintTitleBar to paint over the result.
 * The property setters repaint at once through PaintTitleBar, or through NCPaint when painting is
 * switched off. Unless fsUseFormCaption is set, Init moves the form's caption into FCaption and
 * RestoreState puts it back.
 */
namespace ZALNETOR.Vcl.ZALNETORFormStyler
{
    using System;
    using Borland.Delphi.System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using Borland.Vcl.Types;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Messages;
    using Borland.Vcl.Controls;
    using Borland.Vcl.Graphics;
    using Borland.Vcl.Forms;
    using Borland.Vcl.Windows;
    using ZALNETOR.Vcl.ZALNETORClass;
    using ZALNETOR.Vcl.ZALNETORUtils;
    using ZALNETOR.Vcl.ZALNETOR3DCaption;
    using ZALNETOR.Vcl.ZALNETORGraph;
    using ZALNETOR.Vcl.ZALNETORSysIn;
    using ZALNETOR.Vcl.ZALNETORBase;
    using ZALNETOR.Vcl.ZALNETORCustomComponent;
    using ZALNETOR.Vcl.ZALNETORCustomFormFill;
    using ZALNETOR.Vcl.ZALNETORWndProcComponent;

    public partial class TLMDFormStyler : TLMDWndProcComponent
    {
      /// <summary>
      /// Text drawn in the caption area. With fsUseFormCaption it is reloaded from the form on
      /// every paint; otherwise it holds the form's real caption while the form itself shows a
      /// single space.
      /// </summary>
      internal string FCaption;
      internal TLMDFormStyleOptions FOptions;
      internal TAlignment FAlignment;
      internal TLMDColorCount FColors;
      internal TLMDPaintMode FPaintMode;
      /// <summary>
      /// Font for the caption text; its OnChange is wired to GetChange, so edits to it repaint the
      /// title bar.
      /// </summary>
      internal TFont FFont;
      internal TLMD3DCaption FFont3D;
      /// <summary>
      /// Canvas bound to the window DC only for the length of one PaintTitleBar call; at all other
      /// times its Handle is 0.
      /// </summary>
      internal TCanvas FCanvas;
      /// <summary>
      /// Copy of the title-bar area left of the caption, taken before the gradient covers it and
      /// drawn back on top of the gradient.
      /// </summary>
      internal TBitmap FIconBitmap;
      internal bool FSmallCaption;
      /// <summary>
      /// Activation state last reported by WM_NCACTIVATE; it chooses the active or inactive caption
      /// colours.
      /// </summary>
      internal bool FWNDActive;
      /// <summary>
      /// Set in the constructor on Windows 98, Windows 2000 or a themed application; with
      /// fsCheckSystemGradient it suppresses painting above 8-bit colour depth.
      /// </summary>
      internal bool FHideGradient;
      /// <summary>
      /// Re-entry guard: while true, PaintTitleBar does nothing, so a repaint triggered from inside
      /// a paint handler is dropped.
      /// </summary>
      internal bool Painting;
      internal TLMDPaintEvent FOnPaint;
      internal TLMDPaintEvent FOnCaptionPaint;

        private const int StateLoading = 1;
        private const int StateDestroying = 8;
        private const int StateDesigning = 16;
        private const int DefaultColorCount = 32;
        /// <summary>
        /// Passed to ZALNETORDrawTextExt as a TLMDDrawTextStyles set whenever the caption is drawn
        /// with the 3D font.
        /// </summary>
        private const ushort CaptionTextStyles = 10;

        [ComVisible(false)]
        [CLSCompliant(false)] 
        public partial class FormStylerFactory : TLMDWndProcComponent.WndProcComponentFactory
        {
            /// <summary>
            /// Single factory object created by the static constructor; CreateInstance builds a
            /// styler for a given owner.
            /// </summary>
            public static new FormStylerFactory Instance;
            public FormStylerFactory() : base() { FInstanceTypeHandle = typeof(TLMDFormStyler).TypeHandle; FClassParent = TLMDWndProcComponent.WndProcComponentFactory.Instance; }
            /// <summary>
            /// Running the TLMDFormStyler class constructor here also runs the unit's class
            /// constructor, which TLMDFormStyler's static constructor triggers.
            /// </summary>
            static FormStylerFactory() { Instance = new TLMDFormStyler.FormStylerFactory();  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDFormStyler).TypeHandle); }
            public override Object CreateInstance(Component AOwner) { return new TLMDFormStyler(AOwner); }
        }

        /// <summary>
        /// CreateIcon = true copies the icon area freshly from the window before painting; false
        /// reuses the bitmap taken on an earlier paint.
        /// </summary>
        internal void PaintTitleBar(bool CreateIcon)
        {
            TCanvas SaveCanvas = null;
            TRect TitleRect = default(TRect);
            TRect CaptionRect = default(TRect);
            tagNONCLIENTMETRICS NCM = default(tagNONCLIENTMETRICS);
            uint SaveRgn = 0;
            // Paints only at run time, when enabled and not in pcOff, and only for a visible
            // window with an allocated handle that is not minimised (minimised windows pass only
            // with NewStyleControls). A paint must not already be in progress, and the gradient
            // check must pass: FHideGradient is off, fsCheckSystemGradient is clear, or the colour
            // depth is 8 bits or less.
            if ((((int)TComponentHelper.get_ComponentState(this) & StateDesigning) == 0) && this.Enabled && this.FPaintMode != ZALNETOR.Vcl.ZALNETORCustomFormFill.TLMDPaintMode.pcOff && ((!Borland.Vcl.Windows.Unit.IsIconic(WndHandle)) || (Borland.Vcl.Controls.Unit.NewStyleControls)) && (Borland.Vcl.Windows.Unit.IsWindow(WndHandle) && Borland.Vcl.Windows.Unit.IsWindowVisible(WndHandle) && ((TWinControl)(WndOwner)).HandleAllocated() && (this.Painting == false) && ((this.FHideGradient == false) || ((Options & TLMDFormStyleOptions.fsCheckSystemGradient) == 0) || (ZALNETOR.Vcl.ZALNETORSysIn.Unit.LMDSIColorDepth() <= 8))))
            {
                if ((FOptions & TLMDFormStyleOptions.fsUseFormCaption) != 0)
                    FCaption = WndOwner.Caption;
                // The window DC covers the non-client area, which the title bar sits in; it is
                // released in the finally block even when a branch below returns early.
                uint DC = Borland.Vcl.Windows.Unit.GetWindowDC(WndHandle);
                try
                {
                    // SaveCanvas is the same object as FCanvas, so the font and brush settings
                    // below apply to the canvas that is drawn with.
                    this.Painting = true;
                    SaveCanvas = this.FCanvas;
                    this.FCanvas.Handle = DC;
                    // Request flags for LMDNCCalcDrawingArea depend on owner-draw with
                    // fsAdjustRect and on a single border. The routine fills TitleRect and
                    // CaptionRect and writes result bits back into Flags.
                    ushort Flags = 1;
                    if (this.FPaintMode == ZALNETOR.Vcl.ZALNETORCustomFormFill.TLMDPaintMode.pcOwnerDraw)
                        if ((FOptions & TLMDFormStyleOptions.fsAdjustRect) != 0)
                            Flags |= 2;
                    if (WndOwner.BorderStyle == TFormBorderStyle.bsSingle)
                        Flags |= 32;
                    ZALNETOR.Vcl.ZALNETORSysIn.Unit.LMDNCCalcDrawingArea(WndHandle, ref TitleRect, ref CaptionRect, ref Flags);
                    // Bit 4 of the returned flags marks a small caption; it is kept for the
                    // SmallCaption property and picks the small system caption font below.
                    this.FSmallCaption = (Flags & 4) == 4;
                    if (this.FPaintMode == ZALNETOR.Vcl.ZALNETORCustomFormFill.TLMDPaintMode.pcOwnerDraw)
                    {
                        if (this.FOnPaint != null)
                        {
                            // The handler is clipped to TitleRect so it cannot draw outside the
                            // title bar; the clip is reset and the region deleted even if the
                            // handler throws.
                            SaveRgn = Borland.Vcl.Windows.Unit.CreateRectRgnIndirect(ref TitleRect);
                            try
                            {
                                Borland.Vcl.Windows.Unit.SelectClipRgn(this.FCanvas.Handle, SaveRgn);
                                this.FOnPaint(this, this.FCanvas, TitleRect);
                            }
                            finally
                            {
                                Borland.Vcl.Windows.Unit.SelectClipRgn(this.FCanvas.Handle, 0);
                                Borland.Vcl.Windows.Unit.DeleteObject(SaveRgn);
                            }
                        }
                    }
                    else
                    {
                        // Bit 8 of the returned flags gates both capturing and redrawing the icon.
                        if ((Flags & 8) == 8)
                        {
                            if (CreateIcon)
                            {
                                TBitmap Bitmap = this.FIconBitmap;
                                // The bitmap spans from the title's left edge to the caption's
                                // left edge. For example, TitleRect (4,4,200,22) and
                                // CaptionRect.Left 24 give a 20×18 bitmap copied from (4,4).
                                Bitmap.Height = TitleRect.Bottom - TitleRect.Top;
                                Bitmap.Width = CaptionRect.Left - TitleRect.Left;
                                Bitmap.Canvas.CopyRect(Borland.Vcl.Types.Unit.Rect(0, 0, Bitmap.Width, Bitmap.Height), this.FCanvas, Borland.Vcl.Types.Unit.Bounds(TitleRect.Left, TitleRect.Top, Bitmap.Width, Bitmap.Height));
                            }
                        }
                        // Equivalent to: active, or inactive with fsInactiveGradient. Otherwise
                        // the frame painted by the previous window procedure stays as it is.
                        if ((this.FWNDActive) || ((!this.FWNDActive) && ((this.FOptions & TLMDFormStyleOptions.fsInactiveGradient) != 0)))
                        {
                            TColor ColorTo;
                            if (this.FWNDActive)
                                ColorTo = Borland.Vcl.Graphics.Unit.clActiveCaption;
                            else
                                ColorTo = Borland.Vcl.Graphics.Unit.clInactiveCaption;
                            // FColors sets how many colour steps the gradient uses between black
                            // and the caption colour.
                            ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORGradientPaint(this.FCanvas, TitleRect, Borland.Vcl.Graphics.Unit.clBlack, ColorTo, this.FColors, ZALNETOR.Vcl.ZALNETORGraph.TLMDGradientStyle.gstHorizontal, 0, 0);
                            // The saved icon is drawn back over the gradient, with its transparent
                            // colour, only when NewStyleControls is on.
                            if (((Flags & 8) == 8) && (Borland.Vcl.Controls.Unit.NewStyleControls))
                            {
                                TBitmap Bmp = this.FIconBitmap;
                                ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpDraw(this.FCanvas, TRect.Bounds(TitleRect.Left, TitleRect.Top, Bmp.Width, Bmp.Height), this.FIconBitmap, 64, Bmp.TransparentColor);
                            }
                        }
                    }
                    if ((this.FOptions & TLMDFormStyleOptions.fsUseDefaultFont) != 0)
                    {
                        // Default-font path: starts from bold, then uses the system caption font,
                        // or the stock system font sized to the caption height when
                        // NewStyleControls is off.
                        SaveCanvas.Font.Style = (TFontStyles)(1 << (int)TFontStyle.fsBold);
                        if (Borland.Vcl.Controls.Unit.NewStyleControls)
                        {
                            NCM.cbSize = (uint)(Marshal.SizeOf(typeof(tagNONCLIENTMETRICS)));
                            // Fills NCM, whose lfSmCaptionFont or lfCaptionFont then gives the
                            // font handle chosen by the small-caption bit.
                            Borland.Vcl.Windows.Unit.SystemParametersInfo(41, 0, ref NCM, 0);
                            // Assign from FFont runs before the system caption font handle is set,
                            // so that font replaces it.
                            SaveCanvas.Font.Assign(FFont);
                            if ((Flags & 4) == 4)
                                SaveCanvas.Font.Handle = Borland.Vcl.Windows.Unit.CreateFontIndirect(ref NCM.lfSmCaptionFont);
                            else
                                SaveCanvas.Font.Handle = Borland.Vcl.Windows.Unit.CreateFontIndirect(ref NCM.lfCaptionFont);
                        }
                        else
                        {
                            Borland.Vcl.Windows.Unit.SelectObject(SaveCanvas.Handle, Borland.Vcl.Windows.Unit.GetStockObject(Borland.Vcl.Windows.Unit.SYSTEM_FONT));
                            SaveCanvas.Font.Height = CaptionRect.Bottom - CaptionRect.Top;
                        }
                    }
                    else
                        SaveCanvas.Font.Assign(FFont);
                    // A clear brush keeps the gradient visible behind the text.
                    SaveCanvas.Brush.Style = TBrushStyle.bsClear;
                    // Inactive windows use the inactive caption text colour. Active windows use
                    // the system caption text colour unless fsUseFontColor is set with a custom
                    // font, in which case FFont's colour stays. When the caption text colour has
                    // the same RGB value as black, the gradient's starting colour, white is used
                    // instead.
                    if (this.FWNDActive == false)
                        SaveCanvas.Font.Color = Borland.Vcl.Graphics.Unit.clInactiveCaptionText;
                    else if (((FOptions & TLMDFormStyleOptions.fsUseDefaultFont) != 0) || ((FOptions & TLMDFormStyleOptions.fsUseFontColor) == 0))
                        if (Borland.Vcl.Graphics.Unit.ColorToRGB(Borland.Vcl.Graphics.Unit.clBlack) == Borland.Vcl.Graphics.Unit.ColorToRGB(Borland.Vcl.Graphics.Unit.clCaptionText))
                            SaveCanvas.Font.Color = Borland.Vcl.Graphics.Unit.clWhite;
                        else
                            SaveCanvas.Font.Color = Borland.Vcl.Graphics.Unit.clCaptionText;
                    // In owner-draw mode or with fsDrawCaptionEvent, the caption text belongs to
                    // OnCaptionPaint. The method returns here even when no handler is set, so no
                    // text is drawn.
                    if (((FOptions & TLMDFormStyleOptions.fsDrawCaptionEvent) != 0) || (this.FPaintMode == ZALNETOR.Vcl.ZALNETORCustomFormFill.TLMDPaintMode.pcOwnerDraw))
                    {
                        if (this.FOnCaptionPaint != null)
                        {
                            SaveRgn = Borland.Vcl.Windows.Unit.CreateRectRgnIndirect(ref CaptionRect);
                            try
                            {
                                Borland.Vcl.Windows.Unit.SelectClipRgn(this.FCanvas.Handle, SaveRgn);
                                this.FOnCaptionPaint(this, this.FCanvas, CaptionRect);
                            }
                            finally
                            {
                                Borland.Vcl.Windows.Unit.SelectClipRgn(this.FCanvas.Handle, 0);
                                Borland.Vcl.Windows.Unit.DeleteObject(SaveRgn);
                            }
                        }
                        return;
                    }
                    // An inactive window that uses the form caption and has no inactive gradient
                    // gets no text drawn over it.
                    if ((this.FWNDActive == false) && ((FOptions & TLMDFormStyleOptions.fsUseFormCaption) != 0) && ((FOptions & TLMDFormStyleOptions.fsInactiveGradient) == 0))
                        return;
                    // Flags is reused here as the DrawText format: one line, vertically centred,
                    // no ampersand prefix, plus the horizontal alignment looked up by FAlignment.
                    Flags = (ushort)(Borland.Vcl.Windows.Unit.DT_SINGLELINE | Borland.Vcl.Windows.Unit.DT_VCENTER | Borland.Vcl.Windows.Unit.DT_NOPREFIX | AlignmentTable.Alignments[(int)(this.FAlignment)]);
                    // The default font is drawn with plain DrawText; otherwise the text is drawn
                    // with the 3D caption settings in FFont3D.
                    if (((this.FOptions & TLMDFormStyleOptions.fsUseDefaultFont) != 0))
                        Borland.Vcl.Windows.Unit.DrawText(SaveCanvas.Handle, ZALNETORUtils.Unit.int_Ref(this.FCaption), (this.FCaption == null) ? 0 : this.FCaption.Length, ref CaptionRect, Flags);
                    else
                        ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextExt(this.FCanvas, this.FCaption, this.FFont3D, CaptionRect, (int)(Flags), (TLMDDrawTextStyles)CaptionTextStyles, IntPtr.Zero);
                }
                finally
                {
                    // The canvas is detached before the DC is released, so the canvas never holds
                    // a released handle. Clearing Painting last re-enables painting.
                    this.FCanvas.Handle = 0;
                    Borland.Vcl.Windows.Unit.ReleaseDC(WndHandle, DC);
                    this.Painting = false;
                }
            }
        }
        
        /// <summary>
        /// Repaints with the stored icon, since only the text position changes; nothing is drawn in
        /// pcOff.
        /// </summary>
        internal void SetAlignment(TAlignment aValue)
        {
            if (aValue != this.FAlignment)
            {
                this.FAlignment = aValue;
                if (this.FPaintMode != ZALNETOR.Vcl.ZALNETORCustomFormFill.TLMDPaintMode.pcOff)
                    PaintTitleBar(false);
            }
        }
        
        /// <summary>
        /// Null and empty compare equal, so switching between them neither stores nor repaints.
        /// </summary>
        internal void SetCaption([In] string aValue)
        {
            if (!string.Equals(aValue ?? string.Empty, this.FCaption ?? string.Empty))
            {
                this.FCaption = aValue;
                if (this.FPaintMode != ZALNETOR.Vcl.ZALNETORCustomFormFill.TLMDPaintMode.pcOff)
                    PaintTitleBar(false);
            }
        }
        
        /// <summary>
        /// Repaints only in pcControl; in the other modes no repaint is triggered here.
        /// </summary>
        internal void SetColors(TLMDColorCount aValue)
        {
            if (aValue != this.FColors)
            {
                this.FColors = aValue;
                if (this.FPaintMode == ZALNETOR.Vcl.ZALNETORCustomFormFill.TLMDPaintMode.pcControl)
                    PaintTitleBar(false);
            }
        }
        
        /// <summary>
        /// Copies the given font's settings into the owned FFont; the field keeps the same object,
        /// and its OnChange triggers the repaint.
        /// </summary>
        internal void SetFont(TFont aValue)
        {
            this.FFont.Assign(aValue);
        }
        
        internal void SetFont3D(TLMD3DCaption aValue)
        {
            this.FFont3D.Assign(aValue);
        }
        
        /// <summary>
        /// In pcOff, PaintTitleBar would draw nothing, so NCPaint has the window repaint its own
        /// frame instead; otherwise the title is repainted with a fresh icon capture.
        /// </summary>
        internal void SetOptions(TLMDFormStyleOptions aValue)
        {
            if (aValue != this.FOptions)
            {
                this.FOptions = aValue;
                if (this.FPaintMode == ZALNETOR.Vcl.ZALNETORCustomFormFill.TLMDPaintMode.pcOff)
                    NCPaint();
                else
                    PaintTitleBar(true);
            }
        }
        
        /// <summary>
        /// Switching into pcOff restores the system frame via NCPaint; switching into any other
        /// mode paints with a fresh icon capture.
        /// </summary>
        internal void SetPaintMode(ZALNETOR.Vcl.ZALNETORCustomFormFill.TLMDPaintMode aValue)
        {
            if (aValue != this.FPaintMode)
            {
                this.FPaintMode = aValue;
                if (this.FPaintMode == ZALNETOR.Vcl.ZALNETORCustomFormFill.TLMDPaintMode.pcOff)
                    NCPaint();
                else
                    PaintTitleBar(true);
            }
        }

        /// <summary>
        /// Runs only when enabled; base.Init hooks the window first. Without fsUseFormCaption, the
        /// form's caption is blanked to a single space so the custom text is the only caption
        /// drawn. No paint happens while loading.
        /// </summary>
        protected internal override void Init()
        {
            if (this.Enabled)
            {
                base.Init();
                if ((this.FOptions & TLMDFormStyleOptions.fsUseFormCaption) == 0)
                {
                    this.FCaption = WndOwner.Caption;
                    WndOwner.Caption = " ";
                }
                if (((int)TComponentHelper.get_ComponentState(this) & StateLoading) == 0)
                    PaintTitleBar(true);
            }
        }

        /// <summary>
        /// Font and Font3D changes repaint, except with fsUseDefaultFont, where neither font is
        /// used for drawing.
        /// </summary>
        protected internal override void GetChange(object Sender)
        {
            if (this.FPaintMode != ZALNETOR.Vcl.ZALNETORCustomFormFill.TLMDPaintMode.pcOff && (this.FOptions & TLMDFormStyleOptions.fsUseDefaultFont) == 0)
                PaintTitleBar(false);
        }

        /// <summary>
        /// Undoes Init: frees the icon snapshot and restores the form caption. It asks for a frame
        /// repaint only when the component is not itself being destroyed.
        /// </summary>
        protected internal override void RestoreState()
        {
            this.FIconBitmap.FreeImage();
            if ((this.FOptions & TLMDFormStyleOptions.fsUseFormCaption) == 0)
                WndOwner.Caption = this.FCaption;
            if (((int)TComponentHelper.get_ComponentState(this) & StateDestroying) == 0)
                NCPaint();
        }

        /// <summary>
        /// In pcOff, when disabled, or while unhooking, every message goes straight to the previous
        /// window procedure.
        /// </summary>
        protected internal override void WndProc(ref TMessage Message)
        {
            if (!this.Enabled || this.PaintMode == ZALNETOR.Vcl.ZALNETORCustomFormFill.TLMDPaintMode.pcOff || FDestroying)
                PassToPreviousWndProc(ref Message, this);
            else
            {
                int Msg = Message.Msg;
                if (Msg == Borland.Vcl.Messages.Unit.WM_GETTEXT || Msg == Borland.Vcl.Messages.Unit.WM_GETTEXTLENGTH)
                {
                    // Without fsUseFormCaption, text queries are answered with a single space and
                    // result 1 and are not passed on.
                    if ((this.FOptions & TLMDFormStyleOptions.fsUseFormCaption) == 0)
                    {
                        TWMGetText GetTextMsg = new TWMGetText(Message);
                        GetTextMsg.TextMax = 0;
                        GetTextMsg.Text = " ";
                        GetTextMsg.Result = 1;
                        return;
                    }
                    Message.Result = 0;
                    PassToPreviousWndProc(ref Message, this);
                }
                else if (Msg == Borland.Vcl.Messages.Unit.WM_NCPAINT)
                {
                    // The previous procedure paints the frame and icon first; PaintTitleBar(true)
                    // then captures that icon before covering it with the gradient.
                    PassToPreviousWndProc(ref Message, this);
                    if (this.FWNDActive || (this.FOptions & TLMDFormStyleOptions.fsInactiveGradient) != 0)
                        PaintTitleBar(true);
                    Message.Result = 0;
                }
                else if (Msg == Borland.Vcl.Messages.Unit.WM_NCACTIVATE)
                {
                    // The new activation state is stored before painting so PaintTitleBar picks
                    // the right colours. The icon is reused because the default activation paint
                    // is not re-captured here.
                    TWMNCActivate ActivateMsg = new TWMNCActivate(Message);
                    this.FWNDActive = ActivateMsg.Active;
                    PassToPreviousWndProc(ref Message, this);
                    if (this.FWNDActive || (this.FOptions & TLMDFormStyleOptions.fsInactiveGradient) != 0)
                        PaintTitleBar(false);
                    Message.Result = 1;
                }
                else
                    PassToPreviousWndProc(ref Message, this);
            }
        }
        
        /// <summary>
        /// Defaults are left alignment, 32 colours, pcControl, and adjust-rect, default font, form
        /// caption and system-gradient check. At design time, a second styler on the same owner
        /// makes the constructor throw LMDEOneInstError.
        /// </summary>
        public TLMDFormStyler(Component AOwner) : base(AOwner)
        { this.FHideGradient = ((ZALNETOR.Vcl.ZALNETORSysIn.Unit.LMDSIWindows98) || (ZALNETOR.Vcl.ZALNETORSysIn.Unit.LMDSIWindows2000) || ((ZALNETOR.Vcl.ZALNETORClass.Unit.XPThemesAvailable) && (Borland.Vcl.UxTheme.Unit.IsAppThemed() != false)));
            this.FFont = new TFont();
            this.FFont.OnChange = GetChange;
            this.FAlignment 
            = 
                TAlignment.taLeftJustify;
            this.FColors 
            = 
                (TLMDColorCount)DefaultColorCount;
            this.FHandleMDI 
            = 
                true;
            this.FOptions 
            = 
                TLMDFormStyleOptions.fsAdjustRect | TLMDFormStyleOptions.fsUseDefaultFont | TLMDFormStyleOptions.fsUseFormCaption | TLMDFormStyleOptions.fsCheckSystemGradient;
            this.FSmallCaption 
            = 
                false;
            this.FPaintMode 
            = 
                ZALNETOR.Vcl.ZALNETORCustomFormFill.TLMDPaintMode.pcControl;
            this.FIconBitmap = new TBitmap();
            this.FFont3D = new TLMD3DCaption();
            this.FFont3D.set_OnChange(GetChange);
            this.Painting 
            = 
                false;
            this.FCanvas = new TCanvas();
            this.FCanvas.Handle = 0;
            if (((((int)TComponentHelper.get_ComponentState(this) & StateDesigning) != 0) && ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORCheckForSameClass(AOwner, this.ClassType(), false)))
            {
                throw new LMDEOneInstError(TLMDCustomComponent.ClassName(Borland.Delphi.System.Unit.ClassOf(this) as TLMDFormStyler.FormStylerFactory), 0);
            }
        }
        static TLMDFormStyler()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETORFormStyler.Unit).TypeHandle);
        }
        
        public override void Dispose()
        {
            if (!Disposed_)
            {
                // The change handlers are detached before the fonts are freed, so no change
                // notification reaches GetChange during teardown. The canvas handle is cleared
                // before the canvas is freed.
                this.FFont.OnChange = (TNotifyEvent)null;
                this.FFont3D.set_OnChange(null);
                this.FCanvas.Handle = 0;
                this.FCanvas.Free();
                
                this.FFont.Free();
                this.FFont3D.Free();
                this.FIconBitmap.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TLMDPaintEvent get_OnPaint()
        {
            return this.FOnPaint;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPaint(TLMDPaintEvent Value)
        {
            this.FOnPaint = Value;
        }
        
        /// <summary>
        /// Holds a single handler: adding replaces the current one, and removing clears it only
        /// when the same delegate is passed.
        /// </summary>
        public event ZALNETOR.Vcl.ZALNETORCustomFormFill.TLMDPaintEvent OnPaint
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnPaint(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (object.ReferenceEquals(this.get_OnPaint(), value))
                {
                    this.set_OnPaint(null);
                }
            }
        }
        
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TLMDPaintEvent get_OnCaptionPaint()
        {
            return this.FOnCaptionPaint;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnCaptionPaint(TLMDPaintEvent Value)
        {
            this.FOnCaptionPaint = Value;
        }
        
        /// <summary>
        /// Single-handler event with the same add/remove rules as OnPaint.
        /// </summary>
        public event ZALNETOR.Vcl.ZALNETORCustomFormFill.TLMDPaintEvent OnCaptionPaint
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnCaptionPaint(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (object.ReferenceEquals(this.get_OnCaptionPaint(), value))
                {
                    this.set_OnCaptionPaint(null);
                }
            }
        }
        
        /// <summary>
        /// Setting it goes through SetCaption, so an unchanged value does not repaint.
        /// </summary>
        [Browsable(false)]
        public new string Caption
        {
            get
            {
                return this.FCaption;
            }
            [param: In]
            set
            {
                this.SetCaption(value);
            }
        }
        [Browsable(false)]
        public bool CaptionActive
        {
            get
            {
                return this.FWNDActive;
            }
        }
        [Browsable(false)]
        public bool SmallCaption
        {
            get
            {
                return this.FSmallCaption;
            }
        }
        [TLMDAboutVar] [Browsable(true)]
        public new string About
        {
            [return: TLMDAboutVar]
            get
            {
                return base.About;
            }
            [param: TLMDAboutVar]
            set
            {
                base.About = value;
            }
        }
        [DefaultValue((short)0)] [Browsable(true)]
        public TAlignment Alignment
        {
            get
            {
                return this.FAlignment;
            }
            set
            {
                SetAlignment(value);
            }
        }
        [DefaultValue((short)32)] [Browsable(true)]
        public TLMDColorCount Colors
        {
            get
            {
                return this.FColors;
            }
            set
            {
                SetColors(value);
            }
        }
        [DefaultValue((short)(-1))] [Browsable(true)]
        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }
        [Browsable(true)]
        public TFont Font
        {
            get
            {
                return this.FFont;
            }
            set
            {
                SetFont(value);
            }
        }
        [Browsable(true)]
        public TLMD3DCaption Font3D
        {
            get
            {
                return this.FFont3D;
            }
            set
            {
                SetFont3D(value);
            }
        }
        [DefaultValue((short)1)] [Browsable(true)]
        public TLMDPaintMode PaintMode
        {
            get
            {
                return this.FPaintMode;
            }
            set
            {
                SetPaintMode(value);
            }
        }
        [Browsable(true)] [DefaultValue((short)99)]
        public ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyleOptions Options
        {
            get
            {
                return this.FOptions;
            }
            set
            {
                SetOptions(value);
            }
        }
        
        /// <summary>
        /// Draws straight away without re-capturing the icon; it does nothing when ValidOwner
        /// reports no usable owner.
        /// </summary>
        public void ForceNCPaint()
        {
            if (ValidOwner())
                PaintTitleBar(false);
        }
        
        
        /// <summary>
        /// Sends WM_NCACTIVATE with wParam 1 to the owner, so the frame is repainted through the
        /// normal message path, including this component's WndProc.
        /// </summary>
        public void NCPaint()
        {
            if (ValidOwner())
                ((TControl)(WndOwner)).Perform(Borland.Vcl.Messages.Unit.WM_NCACTIVATE, 1, 0);
        }
        
        private static void PassToPreviousWndProc([In] ref TMessage Message, [In] TLMDFormStyler Self)
        { Self.CallPrevWndProc(ref Message); }
    }
}
