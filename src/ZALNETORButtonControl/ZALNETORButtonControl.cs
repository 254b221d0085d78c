/*
 * An abstract base for button-like controls built on a custom panel. It holds layout, 3D-caption,
 * glyph and focus settings, and sends each change through GetChange, which auto-sizes via
 * CorrectBounds and then repaints unless the component is loading or updates are held. Painting
 * runs Paint → PaintToControl → the subclass's DrawItem, either directly or through an off-screen
 * bitmap. DrawFace records where text and glyph landed in FItemPositions, and GetFocusRect reads
 * from it. WndProc takes focus on left clicks and drops CN_COMMAND while FClicksDisabled is set;
 * TLMDButtonActionLink also raises that flag while it pushes an action's Checked state into the
 * control.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.ActnList;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;

namespace ZALNETOR.Vcl.ZALNETORButtonControl
{
    using ZALNETOR.Vcl.ZALNETORCustomImageList;
    using ZALNETOR.Vcl.ZALNETORCustomPanel;
    using ZALNETOR.Vcl.ZALNETORGlyphTextLayout;
    using ZALNETOR.Vcl.ZALNETORGraph;
    using ZALNETOR.Vcl.ZALNETORUtils;
    using ZALNETOR.Vcl.intfZALNETORFaceControllerEditable;
    using ZALNETOR.Vcl.intfZALNETORFaceControllerPressable;
    using ZALNETOR.Vcl.ZALNETOR3DCaption;

	//
	// TLMDButtonControl
	//

    ///<summary>
    /// TLMDButtonControl - Base for button-clones
    ///</summary>
	public abstract class TLMDButtonControl : TLMDCustomPanel, ILMDFaceControllerEditable, ILMDFaceControllerPressable
	{
		/// <summary>
		/// Class reference for TLMDButtonControl; FInstanceTypeHandle ties it to that type.
		/// </summary>
		public class TLMDButtonControlFactory : Borland.Delphi.System.ComponentClass
		{
			public static TLMDButtonControlFactory Instance;

			public TLMDButtonControlFactory()
			{
				FInstanceTypeHandle = typeof(TLMDButtonControl).TypeHandle;
			}

			static TLMDButtonControlFactory()
			{
				Instance = new TLMDButtonControlFactory();
				// Forces TLMDButtonControl's static constructor to run as soon as the factory is
				// first touched, so the control type is initialized before anything uses the
				// shared Instance.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDButtonControl).TypeHandle);
			}
		}

		/// <summary>
		/// Owned layout object, created in the constructor and freed in Destroy; its OnChange
		/// points at GetChange except while CorrectBounds measures.
		/// </summary>
		internal TLMDGlyphTextLayout FAlignment;
		internal TLMD3DCaption FFont3D;

		/// <summary>
		/// Message numbers dispatched by WndProc and the MessageMethod attributes; csLoading and
		/// csDesigning are bit masks tested against the integer value of ComponentState.
		/// </summary>
		private const int WM_SIZE = 0x0005;
		private const int WM_SETFOCUS = 0x0007;
		private const int WM_KILLFOCUS = 0x0008;
		private const int WM_LBUTTONDOWN = 0x0201;
		private const int WM_LBUTTONDBLCLK = 0x0203;
		private const int CM_ENABLEDCHANGED = 0xB00C;
		private const int CM_FONTCHANGED = 0xB00E;
		private const int CM_TEXTCHANGED = 0xB012;
		private const int CN_COMMAND = 0xBD11;
		private const uint CS_VREDRAW = 0x0001;
		private const uint CS_HREDRAW = 0x0002;
		private const int csLoading = 0x01;
		private const int csDesigning = 0x10;

		/// <summary>
		/// FDownCtrlState backs DownGlyph and HasDown; FDown is separate and tracks the mouse
		/// button between MouseDown and MouseUp, as fcGetPressed reports.
		/// </summary>
		internal bool FDownCtrlState;
		internal bool FDown;
		internal bool FSaveRes;
		internal bool FAutoSize;
		internal bool FUseBitmap;
		/// <summary>
		/// True only during the focus grab in WndProc and while the action link sets Checked; while
		/// it is true, CN_COMMAND messages are dropped.
		/// </summary>
		internal bool FClicksDisabled;
		internal bool FGlyphFlat;
		internal TLMDGlyphTextFocusStyle FFocusStyle;
		internal TColor FFocusColor;
		internal bool FUseFocusColor;
		internal TNotifyEvent FOnChange;
		internal bool FReadOnly;
		protected internal TBitmap FGlyph;
		protected internal int FInternal;
		protected internal byte FGlyphSize;
		protected internal int FGlyphHeight;
		protected internal TColor FTransparentColor;
		protected internal bool FUpdating;
		protected internal bool FGlyphTransparent;
		/// <summary>
		/// Filled by DrawFace on each draw or measure; GetFocusRect takes one of its rectangles.
		/// </summary>
		protected internal TLMDWhereRect FItemPositions;

		[DefaultValueAttribute((short)0)]
		[BrowsableAttribute(true)]
		public bool DownGlyph
		{
			get { return FDownCtrlState; }
			set { FDownCtrlState = value; }
		}

		protected internal virtual bool fcGetPressed() { return FDown; }
		bool ILMDFaceControllerPressable.fcGetPressed() { return fcGetPressed(); }

		protected internal override void RestoreBorderFront() { }
		protected internal override void RestoreBorderBack() { }
		/// <summary>
		/// On a left click or double click at run time on an unfocused control, focus is taken
		/// first with clicks disabled, so any CN_COMMAND raised by the focus change is dropped. If
		/// the control is still not focused afterwards, the mouse message is swallowed and never
		/// reaches the base handler. At design time, or when already focused, it passes through
		/// unchanged.
		/// </summary>
		protected internal override void WndProc(ref TMessage Message)
		{
			switch (Message.Msg)
			{
				case WM_LBUTTONDOWN:
				case WM_LBUTTONDBLCLK:
					if ((((int) TComponentHelper.get_ComponentState(this)) & csDesigning) == 0 && !Focused())
					{
						FClicksDisabled = true;
						if (HandleAllocated())
							Borland.Vcl.Windows.Unit.SetFocus(Handle);
						FClicksDisabled = false;
						if (!Focused())
							return;
					}
					break;
				case CN_COMMAND:
					if (FClicksDisabled)
						return;
					break;
			}
			base.WndProc(ref Message);
		}
		[MessageMethod(WM_SETFOCUS)]
		public virtual void WMSetFocus (ref TWMSetFocus Message) { base.WMSETFOCUS(ref Message); Repaint(); }
		[MessageMethod(WM_KILLFOCUS)]
		public virtual void WMKillFocus(ref TWMKillFocus Message) { base.WMKILLFOCUS(ref Message); Repaint(); }
		[MessageMethod(CM_ENABLEDCHANGED)]
		public virtual void CMEnabledChanged(ref TMessage Message) { base.CMEnabledChanged(ref Message); GetChange(null); }
		[MessageMethod(CM_FONTCHANGED)]
		public virtual void CMFontChanged(ref TMessage Message) { base.CMFontChanged(ref Message); GetChange(null); }
		[MessageMethod(CM_TEXTCHANGED)]
		public virtual void CMTextChanged(ref TMessage Message) { base.CMTextChanged(ref Message); DoTxtChange(this); Invalidate(); }
		[MessageMethod(WM_SIZE)]
		public virtual void WMSize(ref TWMSize Message) { base.WMSize(ref Message); Paint(); }
		protected internal virtual bool fcGetModified() { return false; }
		bool ILMDFaceControllerEditable.fcGetModified() { return fcGetModified(); }
		protected internal virtual bool fcGetReadOnly() { return ReadOnly; }
		bool ILMDFaceControllerEditable.fcGetReadOnly() { return fcGetReadOnly(); }
		protected internal virtual bool fcGetInvalidData() { return false; }
		bool ILMDFaceControllerEditable.fcGetInvalidData() { return fcGetInvalidData(); }
		internal void SetAlignment(TLMDGlyphTextLayout aValue) { FAlignment.Assign((MarshalByRefObject) aValue); }
		/// <summary>
		/// The index selects the property: 0 AutoSize, 1 GlyphTransparent, 2 GlyphFlat, matching
		/// the property setters; any other index does nothing, and assigning the current value is a
		/// no-op. GlyphFlat rebuilds the internal glyph only when IMLEmpty() is true.
		/// </summary>
		internal void SetBool(int index, bool aValue)
		{
			switch (index)
			{
				case 0:
					if (aValue != FAutoSize)
					{
						FAutoSize = aValue;
						CorrectBounds();
					}
					break;
				case 1:
					if (aValue != FGlyphTransparent)
					{
						FGlyphTransparent = aValue;
						Invalidate();
					}
					break;
				case 2:
					if (aValue != FGlyphFlat)
					{
						FGlyphFlat = aValue;
						if (IMLEmpty())
						{
							CreateGlyph();
							GetChange(null);
						}
					}
					break;
			}
		}
		/// <summary>
		/// Clearing CS_HREDRAW and CS_VREDRAW stops Windows from repainting the whole client area
		/// on every size change; WMSize repaints instead.
		/// </summary>
		protected internal override void CreateParams(ref TCreateParams Params) {
			base.CreateParams(ref Params);
			ref TWndClassInfo _w_ = ref Params.WindowClass;
			_w_.style &= ~(CS_HREDRAW | CS_VREDRAW);
		}
		/// <summary>
		/// The glyph is dropped (FGlyph becomes null and FGlyphHeight 0) so the old picture is not
		/// reused after a theme change.
		/// </summary>
		protected internal override void DoThemeChanged() {
			base.DoThemeChanged(); 
			RemoveGlyph(); 
			Invalidate();
		}
		protected internal override string GetXPMainThemeClass() { return "Button"; }
		/// <summary>
		/// Starts from CompleteRect and narrows it to TextRect for fcText or GlyphRect for fcGlyph;
		/// any other style keeps the full rectangle. All values come from the last DrawFace call.
		/// </summary>
		protected internal TRect GetFocusRect()
		{
			TRect toRet = FItemPositions.CompleteRect;
            switch (FocusStyle)
            {
                case TLMDGlyphTextFocusStyle.fcText: toRet = FItemPositions.TextRect;
                    break;
                
                case TLMDGlyphTextFocusStyle.fcGlyph: toRet = FItemPositions.GlyphRect;
                    break;
                
            };
            return toRet;
		}
		protected internal override bool ControlSupportsXP() { return true; }
		/// <summary>
		/// An unfocused control is neither resized nor repainted here; the new style is picked up
		/// at the next paint.
		/// </summary>
		internal void SetFocusStyle(TLMDGlyphTextFocusStyle aValue)
		{
			if (aValue != FFocusStyle)
			{
				FFocusStyle = aValue;
				if (Focused())
				{
					GetChange(null);
				}
			}
		}
		internal void SetFocusColor(TColor aValue)
		{
			if (aValue != FFocusColor)
			{
				FFocusColor = aValue;
				if (Focused())
				{
					GetChange(null);
				}
			}
		}
		protected internal virtual void CreateStandardGlyph() { }
		/// <summary>
		/// The order matters: RemoveGlyph frees the previous bitmap and zeroes FGlyphHeight, a new
		/// empty TBitmap is made, and then CreateStandardGlyph (empty in this class) lets a
		/// subclass fill it.
		/// </summary>
		protected internal virtual void CreateGlyph() { RemoveGlyph(); FGlyph = new TBitmap(); CreateStandardGlyph(); }
		/// <summary>
		/// FreeAndNil needs a by-ref object, so the field is copied to a local, freed and niled
		/// there, then cast back, leaving FGlyph null. FGlyphHeight is reset even when there was no
		/// glyph.
		/// </summary>
		protected internal void RemoveGlyph()
		{
			if (FGlyph != null)
			{
				object glyph = FGlyph;
				Borland.Vcl.SysUtils.Unit.FreeAndNil(ref glyph);
				FGlyph = glyph as TBitmap;
			}
			FGlyphHeight = 0;
		}
		internal void SetGlyphSize(byte aValue)
		{
			if (aValue != FGlyphSize)
			{
				FGlyphSize = aValue;
				if (IMLEmpty())
				{
					CreateGlyph();
					GetChange(null);
				}
			}
		}
		internal void SetUseFocusColor(bool aValue)
		{
			if (aValue != FUseFocusColor)
			{
				FUseFocusColor = aValue;
				if (Focused())
				{
					GetChange(null);
				}
			}
		}
		/// <summary>
		/// With FUseFocusColor it draws a one-pixel dotted rectangle in FocusColor over a hollow
		/// brush, then puts the pen back to solid for later drawing. Otherwise it uses the canvas's
		/// standard focus rectangle.
		/// </summary>
		protected internal void DrawFocus(TCanvas target, TRect aRect)
		{
			if (FUseFocusColor)
			{
				target.Brush.Style = TBrushStyle.bsClear;
				target.Pen.Style = TPenStyle.psDot;
				target.Pen.Width = 1;
				target.Pen.Color = FocusColor;
				target.Rectangle(aRect.Left, aRect.Top, aRect.Right, aRect.Bottom);
				target.Pen.Style = TPenStyle.psSolid;
			}
			else 
                target.DrawFocusRect(aRect);
		}
		internal void SetFont3D(TLMD3DCaption aValue) { FFont3D.Assign((MarshalByRefObject) aValue); }
		internal void SetTransparentColor(TColor aValue)
		{
			if (aValue != FTransparentColor)
			{
				FTransparentColor = aValue;
				GetChange(null);
			}
		}
		protected internal override void DoExit() { base.DoExit(); Paint(); }
		/// <summary>
		/// In Flat mode, entering or leaving redraws only the glyph, and only when the control is
		/// unfocused or XP theming is active.
		/// </summary>
		protected internal override void MouseEnter() { base.MouseEnter(); if (Flat) if ((Focused() == false) || UseXP()) DrawGlyph(null); }
		protected internal override void MouseExit() { base.MouseExit(); if (Flat) if ((Focused() == false) || UseXP()) DrawGlyph(null); }
		/// <summary>
		/// MouseDown and MouseUp keep FDown in step with the button for fcGetPressed; the glyph is
		/// redrawn only under XP theming.
		/// </summary>
		protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y) { 
			base.MouseDown(Button, Shift, X, Y); FDown = true;
			if (UseXP()) DrawGlyph(null);
		}
		protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y) { 
			base.MouseUp(Button, Shift, X, Y); FDown = false; 
			if (UseXP()) DrawGlyph(null); 
		}
		/// <summary>
		/// Central change handler, wired to the OnChange of FFont3D and FAlignment and called by
		/// the setters. During loading it does nothing, and Loaded catches up later. FUpdating (set
		/// through UpDateNow) skips the paint but not the resize.
		/// </summary>
		protected internal override void GetChange(object Sender) { 
			if ((((int) TComponentHelper.get_ComponentState(this)) & csLoading) == 0) { 
				CorrectBounds(); 
				if (!FUpdating) Paint(); 
			}
		}
 
        [return: HPALETTE]
        protected internal override uint GetPalette() { 
			uint toRet = 0; 
			if (!IMLEmpty()) 
				toRet = ImageList.Palette(ListIndex); 
			return toRet;  
		}
		/// <summary>
		/// Gives Canvas the control font before CorrectBounds so that auto-size measures with the
		/// right font, then does the sizing that GetChange skipped while loading.
		/// </summary>
		protected internal override void Loaded() { base.Loaded(); Canvas.Font = Font; CorrectBounds(); }
		/// <summary>
		/// Draws only when the control is showing and has a window handle; earlier calls from
		/// GetChange or WMSize do nothing.
		/// </summary>
		protected internal override void Paint() { if (Showing && HandleAllocated()) PaintToControl(0); }
 
		protected internal abstract TRect DrawItem(TCanvas target, bool toDraw, byte flag);
        protected internal abstract void DrawGlyph(TCanvas Target = null);
		/// <summary>
		/// Draws (or, with dtCalculate, only measures) the caption and the glyph cell and keeps
		/// where they went in FItemPositions, which DrawGlyph and the focus frame use.
		/// </summary>
		protected internal virtual void DrawFace(TCanvas aCanvas, string aString, TLMD3DCaption Effects, TRect aDest, TCanvas srcCanvas, ref TRect srcRect, TCanvas aMaskCanvas, TColor TransColor, TLMDGlyphTextLayout aLayout, bool MultiLine, bool Accel, bool Transparent, TLMDDrawTextStyles ExtFlags, int flags)
		{
			FItemPositions = ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextAndGlyphExt(aCanvas, aString, Effects, aDest, srcCanvas, ref srcRect, aMaskCanvas, TransColor, aLayout, MultiLine, Accel, Transparent, ExtFlags, flags);
		}
		protected internal virtual bool HasDown() { return FDownCtrlState; }
		protected internal virtual bool GetChecked() { return false; }
		protected internal virtual void SetChecked(bool aValue) {}
		/// <summary>
		/// Takes the action's Checked value when defaults are not being checked, or when the
		/// control is currently unchecked. Example: CheckDefaults true with Checked already true
		/// leaves the control checked.
		/// </summary>
		protected internal override void ActionChange(object Sender, bool CheckDefaults) { base.ActionChange(Sender, CheckDefaults); if (Sender is TCustomAction) { TCustomAction tmpAction = Sender as TCustomAction; if (!CheckDefaults || !Checked) Checked = tmpAction.Checked; } }
		/// <summary>
		/// Checked is left out of streaming when an action link exists and reports Checked as
		/// linked, because the action then supplies the value.
		/// </summary>
		internal bool IsCheckedStored() { if ((ActionLink != null) && ((ActionLink as TLMDButtonActionLink).IsCheckedLinked())) return false; else return true; }
		protected internal virtual void DoTxtChange(object Sender) { }
		protected internal virtual bool CanModify() { return !FReadOnly; }
		/// <summary>
		/// When AutoSize is on and not loading, it detaches OnChange so the temporary alignment
		/// change cannot re-enter GetChange. It forces top-left alignment so the measured rectangle
		/// starts at the origin, and calls DrawItem with toDraw false to measure only. Right and
		/// Bottom become the new width and height: a result of (0,0,80,20) gives SetBounds(Left,
		/// Top, 80, 20). The saved alignment is restored before the handler is reattached, so the
		/// restore triggers no repaint.
		/// </summary>
		protected internal virtual void CorrectBounds()
		{
			if (FAutoSize && (((int) TComponentHelper.get_ComponentState(this)) & csLoading) == 0)
			{
				FAlignment.set_OnChange(null);
				TLMDAlignment saveAlignment = FAlignment.Alignment;
				FAlignment.Alignment = TLMDAlignment.agTopLeft;
				TRect aRect = DrawItem(Canvas, false, 0);
				SetBounds(Left, Top, aRect.Right, aRect.Bottom);
				FAlignment.Alignment = saveAlignment;
				FAlignment.set_OnChange(GetChange);
			}
		}

            
		[BrowsableAttribute(false)]
		public byte GlyphSize { get { return FGlyphSize; } set { SetGlyphSize(value); } }
		[BrowsableAttribute(false)]
		public bool GlyphFlat
		{
			get { return FGlyphFlat; }
			set { SetBool(2, value);}
		}
		///<summary>Component alignment options (Align, SpaceH and SpaceV)</summary> 
		[BrowsableAttribute(false)]
		public TLMDGlyphTextLayout Alignment { get { return FAlignment; } set { SetAlignment(value); } }
		///<summary>Indicates that the control has a flat or 3D-effect border. Default is False</summary> 
		[BrowsableAttribute(false)]
		public new bool Flat { get { return base.Flat; } set { base.Flat = value; } }
		///<summary>Assigns a font to the control.</summary> 
		public new TFont get_Font() { return base.Font; }
		public void set_Font(TFont Value) { base.Font = Value; }
		public bool stored_Font() { return base.stored_Font(); }
		///<summary>Property Font3D Determines the characteristics of the 3D-effect in the control's text.</summary> 
		[BrowsableAttribute(false)]
		public TLMD3DCaption Font3D
		{
			get { return FFont3D; }
			set { SetFont3D(value); }
		}
		///<summary>Sets if the control supports transparency. Default False.</summary> 
		[BrowsableAttribute(false)]
		public new bool Transparent { get { return base.Transparent; } set { base.Transparent = value; } }
		///<summary>Reference to the ImageList.</summary> 
		public new TLMDCustomImageList get_ImageList() { return base.ImageList; }
		public void set_ImageList(TLMDCustomImageList aValue) { base.ImageList = aValue; }
		public bool stored_ImageList() { return base.stored_ImageList(); }
		///<summary>Index of the Image.</summary> 
		[BrowsableAttribute(false)]
		public new int ImageIndex { get { return base.ImageIndex; } set { base.ImageIndex = value; } }
		///<summary>Index of the Image in the List.</summary> 
		[BrowsableAttribute(false)]
		public new int ListIndex { get { return base.ListIndex; } set { base.ListIndex = value; } }
		///<summary>If true, control is read-only.</summary> 
		[BrowsableAttribute(false)]
		public bool ReadOnly { get { return FReadOnly; } set { FReadOnly = value; } }
		///<summary>Event, some actions were made.</summary> 
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnClick() { return base.OnClick; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnClick(TNotifyEvent Value) { base.OnClick = Value; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		public bool stored_OnClick() { return base.stored_OnClick(); }
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChange() { return FOnChange; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnChange(TNotifyEvent Value) { FOnChange = Value; }
		/// <summary>
		/// Holds a single handler: add replaces any existing one, and remove clears it only if it
		/// is the handler currently set.
		/// </summary>
		[BrowsableAttribute(false)]
		public event TNotifyEvent OnChange 
		{ 
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnChange(value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if (get_OnChange() == value) set_OnChange(null); }
		}
		[DefaultValueAttribute((short)-1)]
		[BrowsableAttribute(true)]
		public new bool CtlXP
		{
			get { return base.CtlXP; }
			set { base.CtlXP = value; }
		}
		///<summary>Text for the component.</summary> 
		[return: TCaption]
		public new string get_Caption() { return base.Caption; }
		public new void set_Caption([In] [TCaption] string Value) { base.Caption = Value; }
		public new bool stored_Caption() { return base.stored_Caption(); }
		[DefaultValueAttribute((short)-1)]
		[BrowsableAttribute(true)]
		public new bool ParentColor
		{
			get { return base.ParentColor; }
			set { base.ParentColor = value; }
		}
		/// <summary>
		/// Adds csSetCaption and csOpaque and removes csAcceptsControls and csDoubleClicks, so
		/// child controls cannot be dropped in and double-clicks are not handled as a separate kind
		/// of click. Both owned sub-objects are created here with OnChange wired to GetChange, and
		/// the layout spacing starts at 4.
		/// </summary>
		public TLMDButtonControl(Component aOwner) : base(aOwner)
        {
			ControlStyle = (ControlStyle | (TControlStyle.csSetCaption | TControlStyle.csOpaque)) & ~(TControlStyle.csAcceptsControls | TControlStyle.csDoubleClicks);
			ParentColor = true;
			ImeMode = TImeMode.imDisable;
			Width = 105;
			Height = 17;
			FFont3D = new TLMD3DCaption();
			FFont3D.set_OnChange(GetChange);
			FAlignment = new TLMDGlyphTextLayout();
			FAlignment.Spacing = 4;
			FAlignment.set_OnChange(GetChange);
			FTransparentColor = (TColor) 0x008080;
			FFocusStyle = TLMDGlyphTextFocusStyle.fcText;
			FFocusColor = (TColor) 0x808080;
			FUseFocusColor = false;
			FUpdating = false;
			FSaveRes = true;
			FDown = false;
			FDownCtrlState = false;
		}
		// destructor Destroy
		public override void Destroy() 
		{ 
			// Disposed_ makes a second call do nothing. Change handlers are detached before each
			// owned object is freed, so no notification reaches GetChange during teardown.
			if (!Disposed_) 
			{ 
				FAlignment.set_OnChange(null); 
				FAlignment.Free(); 
				FFont3D.set_OnChange(null); 
				FFont3D.Free(); 
				RemoveGlyph(); 
				base.Destroy(); 
				Disposed_ = true;
			} 
		}
		/// <summary>
		/// With FUseBitmap it draws off-screen: a bitmap the size of the control gets its
		/// background from BackDrawArea when CheckOptimized() is true, or a fill in Color
		/// otherwise. DrawItem paints onto it, and the result is copied to Canvas at (0,0) in one
		/// step. The bitmap is freed in finally even if drawing throws. Without FUseBitmap it calls
		/// FillControl and DrawItem on the live canvas. The flag goes to DrawItem unchanged, Paint
		/// passes 0, and the rectangle DrawItem returns is not used here.
		/// </summary>
		public void PaintToControl(byte flag)
		{
			if (FUseBitmap) 
			{ 
				TBitmap Bitmap = new TBitmap();
				try 
				{ 
					Bitmap.Width = Width;
					Bitmap.Height = Height;
					if (CheckOptimized()) 
						BackDrawArea(Bitmap.Canvas, Borland.Vcl.Types.Unit.Rect(0, 0, Width, Height), Borland.Vcl.Types.Unit.Point(0, 0), 0); 
					else 
					{ 
						Bitmap.Canvas.Brush.Color = Color;
						Bitmap.Canvas.FillRect(Borland.Vcl.Types.Unit.Rect(0, 0, Width, Height));
					}
					TRect ARect = DrawItem(Bitmap.Canvas, true, flag);
					Canvas.Draw(0, 0, Bitmap);
				}
				finally 
				{ 
					Bitmap.Free();
				}
			} 
			else 
			{ 
				FillControl(); 
				TRect ARect = DrawItem(Canvas, true, flag);
			}
		}
		/// <summary>
		/// UpDateNow(true) holds back the paint in GetChange until it is called with false; it does
		/// not repaint by itself.
		/// </summary>
		public void UpDateNow(bool enabled) { FUpdating = enabled; }
		protected internal bool Checked { get { return GetChecked(); } set { SetChecked(value); } }
		protected internal bool stored_Checked() { return IsCheckedStored(); }
		protected internal bool AutoSize { get { return FAutoSize; } set { SetBool(0, value); } }
		protected internal ZALNETOR.Vcl.ZALNETORGraph.TLMDGlyphTextFocusStyle FocusStyle { get { return FFocusStyle; } set { SetFocusStyle(value); } }
		///<summary>Ctrl FocusColor</summary> 
		protected internal Borland.Vcl.Graphics.TColor FocusColor { get { return FFocusColor; } set { SetFocusColor(value); } }
		protected internal bool GlyphTransparent
		{
			get { return FGlyphTransparent; }
			set { SetBool(1, value); }
		}
		protected internal Borland.Vcl.Graphics.TColor GlyphTransparentColor { get { return FTransparentColor; } set { SetTransparentColor(value); } }
		protected internal bool UseBitmap { get { return FUseBitmap; } set { FUseBitmap = value; } }
		protected internal bool UseFocusColor { get { return FUseFocusColor; } set { SetUseFocusColor(value); } }
		protected internal bool ClicksDisabled { get { return FClicksDisabled; } }
		protected internal bool SaveRes { get { return FSaveRes; } set { FSaveRes = value; } }
		protected internal bool Down { get { return FDown; } set { FDown = value; } }
	}
	//
	// TLMDButtonActionLink
	//

	public class TLMDButtonActionLink : TWinControlActionLink
	{
		protected internal TLMDButtonControl FClient; // pointer to Client
		/// <summary>
		/// Keeps a typed reference only when the client is a TLMDButtonControl.
		/// </summary>
		protected internal override void AssignClient(object aClient) { base.AssignClient(aClient); if (aClient is TLMDButtonControl) FClient = (TLMDButtonControl) aClient; }
		/// <summary>
		/// Linked only when the base class says so and the control's Checked already equals the
		/// action's Checked.
		/// </summary>
		protected internal override bool IsCheckedLinked() { if (!base.IsCheckedLinked() || (FClient.Checked != ((TCustomAction) Action).Checked)) return false; else return true; }
		/// <summary>
		/// The client's FClicksDisabled is raised around the assignment so that WndProc drops any
		/// CN_COMMAND produced while Checked changes. The finally block lowers it again even if the
		/// setter throws.
		/// </summary>
		protected internal override void SetChecked(bool aValue) { 
			if (IsCheckedLinked()) { 
				FClient.FClicksDisabled = true; 
				try { 
					FClient.Checked = aValue;
				} finally { 
					FClient.FClicksDisabled = false;
				}
			}
		}
		public TLMDButtonActionLink(object AClient) : base(AClient) { }
	}
}
