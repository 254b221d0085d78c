/*
 * Implements a speed button that paints its face in one of many user styles, optionally through a
 * theme handle opened on the parent window, and shows either a custom glyph or a built-in glyph
 * kind. Changing the style updates the glyph style, transparency and opaque flag, then reopens the
 * theme handle, because the theme class name depends on the style. Every path that touches the
 * handle (style, parent or theme change, and Destroy) closes it before reopening, and Paint opens
 * it lazily if it is still 0. Paint fills or copies the background, splits the main and drop-down
 * rectangles, draws each face, and then draws the glyph and text or a combo arrow. A legacy
 * "Style" stream entry is decoded by ReadExtStyle.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace ZALNETOR.Vcl.ZALNETORCustomSpeedButton
{
	using Borland.Vcl.Classes;
	using Borland.Vcl.Controls;
	using Borland.Vcl.Graphics;
	using Borland.Vcl.Types;
	using ZALNETOR.Vcl.ZALNETORBaseGraphicButton;
	using ZALNETOR.Vcl.ZALNETORButtonBase;
	using ZALNETOR.Vcl.ZALNETORButtonLayout;
	using ZALNETOR.Vcl.ZALNETORCustomImageList;
	using ZALNETOR.Vcl.LMDFXCaption;
	using ZALNETOR.Vcl.ZALNETORGlyph;
	using ZALNETOR.Vcl.ZALNETORGraph;


    public class TLMDCustomSpeedButton : TLMDBaseGraphicButton
	{
		protected internal TLMDGlyphKind FGlyphKind;
		protected internal TLMDUserButtonStyle FStyle;
		protected internal bool FDesign;
		/// <summary>
		/// Holds the theme handle, where 0 means none is open. It is set by CreateXPThemeHandles
		/// and cleared by FreeXPThemeHandles.
		/// </summary>
		protected internal int FXPTheme;

		internal void SetGlyphKind(TLMDGlyphKind aValue)
		{
			if (aValue != FGlyphKind)
			{
				// While the component is loading, the glyph is kept so a streamed one is not lost.
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
					Glyph = null;

				FGlyphKind = aValue;

				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
				    if (FGlyphKind == TLMDGlyphKind.gkCustom)
				        GetIMLChange(null);
				    else
				    {
				        RequestDefaultGlyph();
				        Invalidate();
				    }
			}
		}

		internal void SetStyle(TLMDUserButtonStyle aValue)
		{
			if (aValue != FStyle)
			{
				FreeXPThemeHandles();

				// Styles from ubsMys up to, but not including, ubsMac use the explorer glyph
				// style. All other styles use the standard one.
				if ((aValue >= TLMDUserButtonStyle.ubsMys) && (aValue < TLMDUserButtonStyle.ubsMac))
					(FGlyph as TLMDGlyph).Style = TLMDGlyphStyle.gsExplorer;
				else
					(FGlyph as TLMDGlyph).Style = TLMDGlyphStyle.gsStandard;

				// Makes the button transparent for the flat-color-to-combo range, for
				// ubsOfficeTransp, or whenever themed drawing is on.
				if ((aValue >= TLMDUserButtonStyle.ubsFlatColor)
					&& (aValue < TLMDUserButtonStyle.ubsCombo || (aValue == TLMDUserButtonStyle.ubsOfficeTransp))
					|| UseXP())
				{
					FTransparent = true;
					ControlStyle = ControlStyle & (~TControlStyle.csOpaque);
				}
				else
                {
                    // Checks the old style. Leaving a transparent style for an opaque one restores
                    // opacity, and any other case leaves the flags untouched.
                    TLMDUserButtonStyle style = FStyle;

					if ((style >= TLMDUserButtonStyle.ubsFlatColor)
						&& (style < TLMDUserButtonStyle.ubsCombo || (style == TLMDUserButtonStyle.ubsOfficeTransp)))
					{
						FTransparent = false;
						ControlStyle = ControlStyle | TControlStyle.csOpaque;
					}
                }

				FStyle = aValue;
				// Reopens the theme after FStyle is assigned, so GetXPThemedClassName sees the new
				// style.
				CreateXPThemeHandles();
				GetChange(null);
			}
		}

		internal void ReadExtStyle(TReader Reader)
		{
			bool FXPNew = CtlXP;
			ZALNETOR.Vcl.ZALNETORButtonBase.Unit.ZALNETORButtonReadExtStyle(Reader, ref FStyle, ref FXPNew);

			// CtlXP is assigned only when the streamed value differs from the current one.
			if (FXPNew != CtlXP)
				CtlXP = FXPNew;
		}

		/// <summary>
		/// Combo maps to "COMBOBOX". ubsToolbar and later map to "TOOLBAR", except Integrated and
		/// Win40Ext, which fall through to "BUTTON" along with every style below ubsToolbar.
		/// </summary>
		protected internal virtual string GetXPThemedClassName()
		{
			if (Style >= TLMDUserButtonStyle.ubsToolbar && Style != TLMDUserButtonStyle.ubsIntegrated)
			{
				if (Style == TLMDUserButtonStyle.ubsCombo)
					return "COMBOBOX";
				
				if (Style != TLMDUserButtonStyle.ubsWin40Ext)
					return "TOOLBAR";
			}
			
			return "BUTTON";
		}

		protected internal void CreateXPThemeHandles()
		{
			// Opening theme data needs the parent's window handle. Without it FXPTheme stays 0,
			// and Paint retries later.
			if (UseXP() && Parent != null && Parent.HandleAllocated())
				FXPTheme = Borland.Vcl.UxTheme.Unit.OpenThemeData(Parent.Handle, GetXPThemedClassName());
			else
				FXPTheme = 0;
		}
		
		protected internal void FreeXPThemeHandles()
		{
			// FXPTheme is reset even when nothing was closed, so a stale handle is never reused.
			if (ZALNETOR.Vcl.ZALNETORClass.Unit.XPThemesAvailable && (FXPTheme != 0))
				Borland.Vcl.UxTheme.Unit.CloseThemeData(FXPTheme);
			
			FXPTheme = 0;
		}

		protected internal override void DoThemeChanged()
		{
			base.DoThemeChanged();
			FreeXPThemeHandles();
			CreateXPThemeHandles();

			Invalidate();
		}

		protected internal override void SetParent(TWinControl AParent)
		{
			// The theme is opened against the parent's window, so a new parent requires reopening
			// it.
			base.SetParent(AParent);
			
			FreeXPThemeHandles();
			CreateXPThemeHandles();
		}
		
		public TLMDCustomSpeedButton(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FXP = true;
            FXPTheme = 0;

			ControlStyle = TControlStyle.csCaptureMouse | TControlStyle.csOpaque
				| TControlStyle.csDoubleClicks | TControlStyle.csReplicatable;
			AllowMouseOver = true;
			FStyle = TLMDUserButtonStyle.ubsWin40;
			FAllowTransparency = false;
			// Default size is 23×22 with the Win40 style, a custom glyph kind, and design-time
			// drawing enabled.
			Width = 23;
			Height = 22;
			FGlyphKind = TLMDGlyphKind.gkCustom;
			FDesign = true;
		}

        static TLMDCustomSpeedButton()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }

        public override void Destroy()
		{
			if (!Disposed_)
			{
				// Closes the theme handle before the base teardown. The Disposed_ guard keeps this
				// to one time.
				FreeXPThemeHandles();
				base.Destroy();
				Disposed_ = true;
			}
		}

		protected internal override bool ControlSupportsXP()
		{
			return true;
		}

		protected internal override void DefineProperties(TFiler Filer)
		{
			base.DefineProperties(Filer);
			// The "Style" entry has a reader but a null writer, so streamed values are decoded by
			// ReadExtStyle together with the XP flag.
			Filer.DefineProperty("Style",
				new TReaderProc(ReadExtStyle), (TWriterProc)null, false);
		}

		protected internal void SetUnColorMain(bool aValue)
		{
			// Shares the glyph style with SetStyle, so a later style change overrides this
			// setting.
			if (aValue)
				(FGlyph as TLMDGlyph).Style = TLMDGlyphStyle.gsExplorer;
			else
				(FGlyph as TLMDGlyph).Style = TLMDGlyphStyle.gsStandard;

			Invalidate();
		}

		protected internal bool GetUnColorMain()
		{
			return (((FGlyph as TLMDGlyph).Style) == TLMDGlyphStyle.gsExplorer);
		}

		protected internal override bool ActionChangeable()
		{
			return (FGlyphKind == TLMDGlyphKind.gkCustom);
		}

		protected internal override bool IsCustom()
		{
			// Returns true only for a custom glyph kind when IMLEmpty reports an empty image list.
			bool res = (FGlyphKind == TLMDGlyphKind.gkCustom);
			
			if (res && !IMLEmpty())
				res = false;
			
			return res;
		}

		protected internal override bool IsHotState()
		{
			return (FGlyph as TLMDGlyph).Style == TLMDGlyphStyle.gsExplorer || UseXP();
		}
		
		protected internal override bool IsHotOptionsetMode()
		{
			// Requires the option-set state, plus either a style from ubsExtCheck up to, but not
			// including, ubsIntegrated, or themed drawing.
			return (FState == TLMDButtonState.bsOptionSet
				&& ((FStyle >= TLMDUserButtonStyle.ubsExtCheck && FStyle < TLMDUserButtonStyle.ubsIntegrated) || UseXP()));
		}

		protected internal override bool RepaintOnMouse()
		{
			return (Style >= TLMDUserButtonStyle.ubsToolbar && Style < TLMDUserButtonStyle.ubsCombo
				|| (Style >= TLMDUserButtonStyle.ubsExtCheck && Style <= TLMDUserButtonStyle.ubsIntegrated))
				|| UseXP();
		}
		
		protected internal override void GetIMLChange(System.Object Sender)
		{
			// Image-list changes are ignored for built-in glyph kinds, so the default glyph is not
			// replaced.
			if (FGlyphKind == TLMDGlyphKind.gkCustom)
				base.GetIMLChange(Sender);
		}

		protected internal bool Transparent
		{
			get { return base.Transparent; }
			set { base.Transparent = value; }
		}
		
		protected internal bool Design
		{
			get { return FDesign; }
			set { FDesign = value; }
		}

		protected internal override void Paint()
		{
            int style;
            SpeedButtonLayout BorderDetails = default(SpeedButtonLayout);

			// Nothing is painted while the control is still being created.
			if ((ControlState & TControlState.csCreating) != 0)
				return;

			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0
				&& Visible)
			{
				BorderDetails.Index = ZALNETOR.Vcl.ZALNETORButtonBase.Unit.ZALNETORGetButtonBevel(FStyle, FState);
				BorderDetails.aRect = ClientRect;

				// A transparent button copies its parent's background only when CheckOptimized
				// allows it. Otherwise the button is filled with Color.
				if (isTransparentSet())
				{
					if (CheckOptimized())
						BackDrawArea(Canvas, BorderDetails.aRect, Borland.Vcl.Types.Unit.Point(0, 0), 0);
				}
				else
				{
					Canvas.Brush.Color = Color;
					Canvas.Brush.Style = TBrushStyle.bsSolid;
					Canvas.FillRect(BorderDetails.aRect);
				}

				CalcBtnRects(this, ref BorderDetails);

				// The flags are combined bitwise. For example, hovering without theming gives
				// 0x45, and adding theming gives 0x245.
				style = 0x5;
				style |= FState == TLMDButtonState.bsMouseOver ? 0x40 : 0;
				if (UseXP())
				{
					if (FXPTheme == 0)
					    CreateXPThemeHandles();
					
					style |= 0x200;
				}
				
				// At design time with Design set, faces are drawn in the mouse-over state so the
				// button stays visible.
				if (((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0) && FDesign)
				{
					ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawBtnFaceExt(Parent, Canvas, MouseOver, ref BorderDetails.aRect, FStyle, TLMDButtonState.bsMouseOver, (ushort)style, Color, FXPTheme);
					
					if (FUsed)
					{
						BorderDetails.aRect = BorderDetails.bRect;
						style |= 0x100 | 0x080;
						
						ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawBtnFaceExt(Parent, Canvas, MouseOver, ref BorderDetails.aRect, FStyle, TLMDButtonState.bsMouseOver, (ushort)style, Color, FXPTheme);
						if (FStyle != TLMDUserButtonStyle.ubsCombo && !(UseXP() && ZALNETOR.Vcl.ZALNETORButtonBase.Unit.ZALNETORIsXPToolButton(FStyle)))
							ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTriangle(Canvas, BorderDetails.bRect.Left + (DropDownComboWidth - 3) / 2, ((Height - 3) / 2), 3, TColor.clBlack, true, Enabled);
					}
				}
				else
				{
                    TLMDButtonState state;

					// The main part shows an open drop-down as hovered for tool-button styles and
					// as up otherwise, and the drop-down part does the same for a pressed main
					// part. Without a drop-down part, an option-set button under the cursor is
					// forced hot.
					if (FUsed)
					{
						state = FState != TLMDButtonState.bsDropDownOpen 
							? FState 
							: ZALNETOR.Vcl.ZALNETORButtonBase.Unit.ZALNETORIsXPToolButton(FStyle) 
								? TLMDButtonState.bsMouseOver 
								: TLMDButtonState.bsUp;
						
						style |= 0x080;
						
						ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawBtnFaceExt(Parent, Canvas, (state == TLMDButtonState.bsMouseOver) || MouseOver, ref BorderDetails.aRect, FStyle, state, (ushort)style, Color, FXPTheme);
						
						state = FState != TLMDButtonState.bsDown 
							? FState 
							: ZALNETOR.Vcl.ZALNETORButtonBase.Unit.ZALNETORIsXPToolButton(FStyle) 
								? TLMDButtonState.bsMouseOver 
								: TLMDButtonState.bsUp;
						
						BorderDetails.aRect = BorderDetails.bRect;
						style |= 0x100;
						
						ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawBtnFaceExt(Parent, Canvas, state == TLMDButtonState.bsMouseOver, ref BorderDetails.aRect, FStyle, state, (ushort)style, Color, FXPTheme);
						if (FStyle != TLMDUserButtonStyle.ubsCombo && !(UseXP() && ZALNETOR.Vcl.ZALNETORButtonBase.Unit.ZALNETORIsXPToolButton(FStyle)))
							ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTriangle(Canvas, BorderDetails.bRect.Left + (DropDownComboWidth - 3) / 2, (Height - 3) / 2, 3, TColor.clBlack, true, Enabled);
					}
					else
						if (IsHotOptionsetMode() && MouseInControl(this))
						ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawBtnFaceExt(Parent, Canvas, true, ref BorderDetails.aRect, FStyle, FState, (ushort)style, Color, FXPTheme);
					else
						ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawBtnFaceExt(Parent, Canvas, MouseOver, ref BorderDetails.aRect, FStyle, FState, (ushort)style, Color, FXPTheme);
				}

				// The rectangles are recomputed because DrawBtnFaceExt takes aRect by reference.
				// They are then shrunk by the bevel width, so Index 2 turns (0,0,23,22) into
				// (2,2,21,20).
				CalcBtnRects(this, ref BorderDetails);
				Borland.Vcl.Windows.Unit.InflateRect(ref BorderDetails.aRect, -BorderDetails.Index, -BorderDetails.Index);

				// Pressed states shift the content by one pixel. An open drop-down on a split
				// button is not shifted.
				if (!FUsed || (FUsed && (FState != TLMDButtonState.bsDropDownOpen)))
				{
					TLMDButtonState btnState = FState;
					if ((btnState >= TLMDButtonState.bsDown 
						&& (btnState < TLMDButtonState.bsOptionSet 
						|| (btnState == TLMDButtonState.bsDropDownOpen))))
						Borland.Vcl.Windows.Unit.OffsetRect(ref BorderDetails.aRect, 1, 1);
				}

				if (FStyle != TLMDUserButtonStyle.ubsCombo)
					DrawGlyphAndText(Canvas, BorderDetails.aRect);
				else
					if (!UseXP())
				{
					var Layout = new TLMDButtonLayout();
					try
					{
						Layout.Arrow = true;
						Layout.ArrowSize = TLMDDDArrowSize.ddsNormal;
						Layout.ArrowIndent = -1;
						
						// The style value is 4 | 2 = 6 when enabled, and 4 | 1 = 5 when disabled.
						ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextAndGlyph(Canvas, "", FontFX, BorderDetails.aRect, null, null, Layout, false, false, false, ((TLMDDrawTextStyles)(4 | (1 << ((Enabled) ? 1 : 0)))), (ushort)style);
					}
					finally
					{
						Layout.Free();
					}
				}
			}
		}

		/// <summary>
		/// aRect covers the client area. With a drop-down part, bRect takes the rightmost
		/// DropDownComboWidth pixels. For example, width 40 with width 12 gives bRect 28–40 and
		/// aRect 0–28, widened to 29 when the bevel Index is above 1.
		/// </summary>
		static void CalcBtnRects(TLMDCustomSpeedButton Self, ref SpeedButtonLayout a)
		{
			a.aRect = Self.ClientRect;
			if (Self.FUsed)
			{
				a.bRect = Borland.Vcl.Types.Unit.Rect(a.aRect.Right - Self.DropDownComboWidth, a.aRect.Top, a.aRect.Right, a.aRect.Bottom);
				a.aRect.Right = a.bRect.Left;
				
				if (a.Index > 1)
					++a.aRect.Right;
			}
		}
		
		/// <summary>
		/// Converts the screen cursor position into parent coordinates and checks whether the
		/// parent reports this button at that point. It is false when the button has no parent.
		/// </summary>
		static bool MouseInControl(TLMDCustomSpeedButton Self)
		{
		    TPoint pt;
			bool result = false;

			if (Self.Parent != null)
			{
				Borland.Vcl.Windows.Unit.GetCursorPos(out pt);
				pt = Self.Parent.ScreenToClient(pt);
				if (object.Equals(Self.Parent.ControlAtPos(pt, false, false), Self))
					result = true;
			}
			
			return result;
		}

		protected internal void RequestDefaultGlyph()
		{
			var bmp = new TBitmap();
			try
			{
                // The built-in glyph is a single image, so NumGlyphs is set to 1 before the bitmap
                // is filled and assigned.
                NumGlyphs = (TLMDNumGlyphs)1;
				
				ZALNETOR.Vcl.ZALNETORButtonBase.Unit.ZALNETORGetGlyphKind(bmp, FGlyphKind);
				Glyph = bmp;
			}
			finally
			{
				bmp.Free();
			}
		}

		[Browsable(false)]
		public TLMDGlyphKind GlyphKind
		{
			get { return FGlyphKind; }
			set { SetGlyphKind(value); }
		}

		[DefaultValue(TLMDUserButtonStyle.ubsWin40),
		Category("Style"), Browsable(true)]
		public TLMDUserButtonStyle Style
		{
			get { return FStyle; }
			set { SetStyle(value); }
		}

	    /// <summary>
	    /// Always false. The "Style" value is read back through ReadExtStyle instead.
	    /// </summary>
	    public bool stored_Style()
		{
			return false;
		}

		[Browsable(false)]
		public TLMDUserButtonStyle ButtonStyle
		{
			get { return FStyle; }
			set { SetStyle(value); }
		}

		[Browsable(false)]
		public bool UnColorMain
		{
			get { return GetUnColorMain(); }
			set { SetUnColorMain(value); }
		}

		[Browsable(true)]
		public new TLMDButtonLayout ButtonLayout
		{
			get { return base.ButtonLayout; }
			set { base.ButtonLayout = value; }
		}

		[DefaultValue((short)(-1)), 
		Browsable(true)]
		public new bool CtlXP
		{
			get { return base.CtlXP; }
			set { base.CtlXP = value; }
		}

		[DefaultValue(-16777207), 
		Browsable(true)]
		public new TColor EnterColor
		{
			get { return base.EnterColor; }
			set { base.EnterColor = value; }
		}

		[DefaultValue((short)0), 
		Browsable(true)]
		public new bool EnterColorChange
		{
			get { return base.EnterColorChange; }
			set { base.EnterColorChange = value; }
		}

		[DefaultValue(null),
		Category("Images"),
		Editor("ZALNETOR.VCL.ZALNETORSpeedButtonImageListEdit", typeof (UITypeEditor)),
		Browsable(true)]
		public new TLMDCustomImageList ImageList
		{
			get { return base.ImageList; }
			set { base.ImageList = value; }
		}

		public new bool stored_ImageList()
		{
			return base.stored_ImageList();
		}

		[DefaultValue(0),
		Browsable(true)]
		public new int ImageIndex
		{
			get { return base.ImageIndex; }
			set { base.ImageIndex = value; }
		}

		[DefaultValue(0),
		Browsable(true)]
		public new int ListIndex
		{
			get { return base.ListIndex; }
			set { base.ListIndex = value; }
		}

		[DefaultValue((short)1), 
		Browsable(true)]
		public new TLMDNumGlyphs NumGlyphs
		{
			get { return base.NumGlyphs; }
			set { base.NumGlyphs = value; }
		}

		[Category("Images"),
		Editor("ZALNETOR.VCL.ZALNETORControl.TLMDGlyphPictureEdit", typeof (UITypeEditor)),
		Browsable(true)]
		public new TBitmap Glyph
		{
			get { return base.Glyph; }
			set { base.Glyph = value; }
		}

		public new bool stored_Glyph()
		{
			return base.stored_Glyph();
		}

		[Category("Text"),
		Browsable(true)]
		public new TFont Font
		{
			get { return base.Font; }
			set { base.Font = value; }
		}

		public new bool stored_Font()
		{
			return base.stored_Font();
		}

		[Category("Text"),
		Browsable(true)]
		public new TLMDFxCaption FontFX
		{
			get { return base.FontFX; }
			set { base.FontFX = value; }
		}

		[DefaultValue((short)0), 
		Browsable(true)]
		public new bool RepeatedClick
		{
			get { return base.RepeatedClick; }
			set { base.RepeatedClick = value; }
		}

		[DefaultValue((short)100), 
		Browsable(true)]
		public new ushort RepeatingInterval
		{
			get { return base.RepeatingInterval; }
			set { base.RepeatingInterval = value; }
		}

		[DefaultValue((short)500), 
		Browsable(true)]
		public new ushort RepeatingDelay
		{
			get { return base.RepeatingDelay; }
			set { base.RepeatingDelay = value; }
		}

		[DefaultValue((short)(-1)),
		Browsable(true)]
		public new bool UseCaption
		{
			get { return base.UseCaption; }
			set { base.UseCaption = value; }
		}

		public new event TNotifyEvent OnDropDown
		{
			add { base.OnDropDown += value; }
			remove { base.OnDropDown -= value; }
		}
	}
}
