/*
 * Implements three control base classes that share one change pattern: property setters and helper
 * objects call GetChange, and each class overrides it to choose between a repaint and heavier
 * work. The bevel panel paints its border through a bevel object. In Windows mode it instead
 * requests native border styles in CreateParams, so a bevel change that affects those styles must
 * recreate the window handle. The graphic control base tracks transparency through the csOpaque
 * style flag and uses it to pick Invalidate or a direct Paint. The label base adds text layout
 * options, accelerator-key focusing, font antialiasing by rebuilding the font handle, and a timer
 * that alternates the text between visible and invisible phases.
 */
using ZALNETOR.Vcl.ZALNETORCustomBevelPanel;
using System;
using Borland.Vcl;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORBevel;
using ZALNETOR.Vcl.ZALNETORCustomPanel;
using ZALNETOR.Vcl.ZALNETORBaseControl;
using ZALNETOR.Vcl.ZALNETORBaseGraphicControl;
using System.Runtime.InteropServices;

namespace ZALNETOR.Vcl.ZALNETORCustomBevelPanel
{
	//UNIT ZALNETORCustomBevelPanel;

	
	
	
	
	
	
	
	
	
	

	////////////////////////////////////////////////////////////////
	// TLMDCustomBevelPanel
	////////////////////////////////////////////////////////////////
	
	public class TLMDCustomBevelPanel : TLMDCustomPanel
	{
		/// <summary>
		/// Owned bevel, used whenever the inherited GetBevel returns null. The constructor creates
		/// it and wires its OnChange to GetChange; Destroy frees it.
		/// </summary>
		internal TLMDBevel FBevel;
		/// <summary>
		/// Theme handle passed to DrawThemeBackground when the size grip is painted; the
		/// constructor sets it to 0.
		/// </summary>
		internal int FXPSTheme;

		#region Property

		///<summary>Bevel border of component</summary>
		[System.ComponentModel.Browsable(false)]
		public TLMDBevel Bevel
		{
			get { return FBevel; }
			// Copies into the existing bevel with Assign rather than replacing the reference, so
			// the owned object and its OnChange hookup stay in place.
			set { this.SetBevel(value); }
		}
		///<summary>If set to true then panel is transparent</summary>
		[System.ComponentModel.Browsable(false)]
		public new bool Transparent
		{
			// Re-exposes the inherited transparency flag as public; Paint passes it to PaintBevel.
			get { return base.Transparent; }
			set { base.Transparent = value; }
		}

		#endregion

		#region Internal

		private const int CM_CTL3DCHANGED = 0xB000 + 16;
		private const int CM_LMDBEVELCHANGED = 45265;
		private const int WM_THEMECHANGED = 0x031A;
		private const int SM_CYVSCROLL = 20;
		private const int SM_CXHSCROLL = 21;
		private const uint WS_EX_CLIENTEDGE = 0x00000200;
		private const uint WS_BORDER = 0x00800000;

		/// <summary>
		/// When true, a change reported by the owned bevel only refreshes the panel instead of
		/// recreating its window; see GetChange.
		/// </summary>
		internal bool FNoHandleUpdate;

		internal void SetBevel(TLMDBevel aValue)
		{
			FBevel.Assign(aValue);
		}

		#endregion

		#region Handled Messages

		[MessageMethod(CM_CTL3DCHANGED)]
		public virtual void CMCtl3DChanged(ref TMessage Message)
		{
			// In Windows bevel mode the native border chosen in CreateParams depends on Ctl3D. The
			// handle is rebuilt only when that mode is active, new-style controls are on and XP
			// theming is off, because CreateParams strips those borders under XP anyway.
			if (Borland.Vcl.Controls.Unit.NewStyleControls && GetBevel().Mode == TLMDBevelMode.bmWindows && !UseXP())
				RecreateWnd();
			base.CMCtl3DChanged(ref Message);
		}
		[MessageMethod(CM_LMDBEVELCHANGED)]
		public virtual void CMLMDBevelChanged(ref TMessage Message)
		{
			// Only a bevel that allows Windows mode can change the native border styles, so other
			// bevels skip the window recreation.
			if (Bevel.SupportWindowsMode)
				RecreateWnd();
		}

		#endregion

		#region Protected

		//GetSizeRect
		protected internal override Borland.Vcl.Types.TRect GetSizeRect()
		{
			// Places a square in the bottom-right corner inside the bevel, sized by the system
			// scroll-bar metrics. Example: beveled rect (2,2,98,48) with both metrics 17 gives
			// (81,31,98,48).
			Borland.Vcl.Types.TRect result = BeveledRect();
			result.Left = (result.Right - Borland.Vcl.Windows.Unit.GetSystemMetrics(SM_CXHSCROLL));
			result.Top = (result.Bottom - Borland.Vcl.Windows.Unit.GetSystemMetrics(SM_CYVSCROLL));
			return result;
		}

		//DoThemeChanged
		protected internal override void DoThemeChanged()
		{
			// Skipped while the component is loading. Graphic children have no window of their
			// own, so each is sent the theme message directly; then the panel's handle is rebuilt
			// so CreateParams re-evaluates UseXP.
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
			{
				int i;
				int stop;
				stop = ControlCount - 1;
				for (i = 0; i <= stop; ++i)
				{
					if (get_Controls(i) is TGraphicControl)
						((TGraphicControl) get_Controls(i)).Perform(WM_THEMECHANGED, 0, 0);
				}
				RecreateWnd();
			}
		}

		protected internal override void MouseEnter()
		{
			// Marks the mouse as over the control before anything else; RestoreBorderBack reads
			// MouseAbove to decide whether a flat border may be hidden.
			ForceMouseAbove();
			// A flat panel normally hides its border; hovering draws the front bevel unless focus
			// or an earlier enter has already done so.
			if (!this.Focused() && Flat && !Entered)
				RestoreBorderFront();
			base.MouseEnter();
		}
		protected internal override void MouseExit()
		{
			base.MouseExit();
		}

		protected internal override void DoEnter()
		{
			// Draws the front border on enter when the panel is flat and not yet focused, or
			// whenever a face controller is assigned.
			if ((!this.Focused() && Flat) || FaceController != null)
				RestoreBorderFront();
			base.DoEnter();
		}
		protected internal override void DoExit()
		{
			base.DoExit();
		}

		protected internal override void RestoreBorderBack()
		{
			// A bevel supplied by the base class is always drawn in full, so the flat-hiding logic
			// below applies only to the owned bevel.
			if (base.GetBevel() != null)
				GetBevel().PaintBevel(Canvas, GetClientRect(), true);
			else if (!this.Focused() && Flat && !MouseAbove)
			{
				// In Windows mode the border is native, so the base class hides it; otherwise the
				// bevel band is covered with background in four strips.
				if (GetBevel().Mode == TLMDBevelMode.bmWindows)
					base.RestoreBorderBack();
				else
				{
					// Strips are top, left, bottom and right. Example: Width 100, Height 50,
					// BevelExtend 2, BevelExtendRight 2 gives (0,0,100,2), (0,2,2,50),
					// (2,47,100,50) and (98,2,100,48).
					RepBack(Borland.Vcl.Types.Unit.Rect(0, 0, Width, GetBevel().BevelExtend));
					RepBack(Borland.Vcl.Types.Unit.Rect(0, GetBevel().BevelExtend, GetBevel().BevelExtend, Height));
					RepBack(Borland.Vcl.Types.Unit.Rect(GetBevel().BevelExtend, Height - GetBevel().BevelExtendRight - 1, Width, Height));
					RepBack(Borland.Vcl.Types.Unit.Rect(Width - GetBevel().BevelExtendRight, GetBevel().BevelExtend, Width, Height - GetBevel().BevelExtendRight));
				}
			}
		}
		protected internal override void RestoreBorderFront()
		{
			// Windows mode delegates to the base class's native-border code; other modes paint the
			// bevel over the client rectangle with the transparent flag set.
			if (GetBevel().Mode == TLMDBevelMode.bmWindows)
				base.RestoreBorderFront();
			else
				GetBevel().PaintBevel(Canvas, GetClientRect(), true);
		}

		//GetBevel
		protected internal override TLMDBevel GetBevel()
		{
			// Prefers a bevel supplied by the base class and falls back to the owned FBevel, so
			// callers here get a bevel while FBevel exists.
			var result = base.GetBevel();
			if (result == null)
				result = FBevel;
			return result;
		}
		//AlignControls, AdjustClientRect
		protected internal override void AlignControls(TControl AControl, ref Borland.Vcl.Types.TRect Rect)
		{
			// Shrinks the layout area to the inside of the bevel before the base aligns children,
			// so aligned children do not cover the border.
			Rect = GetBevel().ClientRect(Rect);
			base.AlignControls(AControl, ref Rect);
		}
		protected internal override void AdjustClientRect(ref Borland.Vcl.Types.TRect Rect)
		{
			base.AdjustClientRect(ref Rect);
		}

		protected internal override bool ControlSupportsXP()
		{
			// Reports that this panel does not support XP theming; CreateParams and Paint still
			// branch on UseXP.
			return false;
		}

		protected internal int BevelExt()
		{
			// Width in pixels of the bevel band, as reported by the current bevel.
			return GetBevel().BevelExtend;
		}
		//CreateParams
		protected internal override void CreateParams(ref TCreateParams Params)
		{
			base.CreateParams(ref Params);
			// Windows bevel mode relies on native borders: a sunken client edge when new-style
			// controls and Ctl3D are on, otherwise a plain WS_BORDER.
			if (GetBevel().Mode == TLMDBevelMode.bmWindows)
			{
				if (Borland.Vcl.Controls.Unit.NewStyleControls && Ctl3D)
					Params.ExStyle |= WS_EX_CLIENTEDGE;
				else
					Params.Style |= WS_BORDER;
			}
			// Runs after the step above, so under XP theming both border styles are removed even
			// if they were just added.
			if (UseXP())
			{
				Params.ExStyle = Params.ExStyle & ~WS_EX_CLIENTEDGE;
				Params.Style = Params.Style & ~WS_BORDER;
			}
		}
		//DblBevelExt, BeveledRect
		protected internal int DblBevelExt()
		{
			// Bevel band on both sides; for example, BevelExtend 3 gives 6.
			return 2 * BevelExt();
		}
		protected internal Borland.Vcl.Types.TRect BeveledRect()
		{
			// Client rectangle reduced by the bevel; GetSizeRect builds the size grip inside it.
			return GetBevel().ClientRect(this.GetClientRect());
		}
		protected internal override void GetChange(System.Object Sender)
		{
			// Change notifications are ignored while the component is loading, reading or being
			// destroyed.
			if ((TComponentHelper.get_ComponentState(this) & (TComponentState.csLoading | TComponentState.csReading | TComponentState.csDestroying)) == 0)
			{
				// Changes from the owned bevel can alter the native border styles, so the window
				// is recreated to rerun CreateParams unless NoHandleUpdate asks for a plain
				// Refresh. Any other sender is passed on with a null sender.
				if (Object.Equals(Sender, FBevel))
				{
					if (FNoHandleUpdate)
						base.Refresh();
					else
						RecreateWnd();
				}
				else
					base.GetChange(null);
			}
		}
		protected internal override bool GetEmpty()
		{
			// Empty means no border would be drawn at all: no bevel width and no native border.
			// Paint then shows a dashed frame in the designer.
			return (GetBevel().BevelExtend == 0 && GetBevel().Mode != TLMDBevelMode.bmWindows);
		}
		protected internal override void Paint()
		{
			// Background is filled first so the bevel and the grip paint over it.
			FillControl();
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0 && GetEmpty() && !SizeGrip)
				this.DrawDashedFrame();
			else
			{
				// The bevel is painted in full when the panel is focused, not flat, in the
				// designer, or given a bevel by the base. Otherwise a flat panel hides its border
				// via RestoreBorderBack.
				if (this.Focused() || !Flat || ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0) || (base.GetBevel() != null))
					GetBevel().PaintBevel(Canvas, this.GetClientRect(), Transparent);
				else
					RestoreBorderBack();
				// The size grip is drawn last, in the corner rectangle from GetSizeRect, either
				// through the theme API with FXPSTheme or through DrawFrameControl.
				if (SizeGrip)
				{
					var R = GetSizeRect();
					if (UseXP())
					{
						Borland.Vcl.UxTheme.Unit.DrawThemeBackground(FXPSTheme, Canvas.Handle, 3, 1, R, IntPtr.Zero);
					}
					else
					{
						Borland.Vcl.Windows.Unit.DrawFrameControl(Canvas.Handle, ref R, 3, 8);
					}
				}
			}
		}

		protected internal bool NoHandleUpdate
		{
			get { return FNoHandleUpdate; }
			set { FNoHandleUpdate = value; }
		}

		#endregion

		#region Constructor and destructor

		public TLMDCustomBevelPanel(System.ComponentModel.Component AOwner):base(AOwner)
		{
			// The bevel allows Windows mode, so CMLMDBevelChanged may recreate the window;
			// OnChange routes every bevel edit into GetChange.
			FBevel = new TLMDBevel();
			FBevel.SupportWindowsMode = true;
			FBevel.OnChange = this.GetChange;
			FXPSTheme = 0;
		}

		public override void Destroy()
		{
			// Disposed_ makes Destroy run once. The bevel is freed through an object-typed local
			// because FreeAndNil takes an object reference; reading it back leaves FBevel null.
			if (!Disposed_)
			{
				object bevel = FBevel;
				Borland.Vcl.SysUtils.Unit.FreeAndNil(ref bevel);
				FBevel = bevel as TLMDBevel;
				base.Destroy();
				Disposed_ = true;
			}
		}

		#endregion
		static TLMDCustomBevelPanel()
		{
			// Forces the unit's class constructor to run before this type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomBevelPanel.Unit).TypeHandle);
		}
	}
}
namespace ZALNETOR.Vcl.ZALNETORBaseGraphicControl
{
	//UNIT ZALNETORBaseGraphicControl;

	//implementation

	////////////////////////////////////////////////////////////////
	// TLMDBaseGraphicControl
	////////////////////////////////////////////////////////////////
	
	/// <summary>
	/// Base class for all graphic controls in ZALNETOR
	/// </summary>
	public class TLMDBaseGraphicControl : TLMDBaseControl
	{
		#region Properties

		///<summary>This flag controll, is control transparent or not</summary>
		protected internal bool Transparent
		{
			get { return FTransparent; }
			// Goes through SetTransparent so the opaque style and the repaint follow the new
			// value.
			set { this.SetTransparent(value); }
		}

		#endregion

		#region Internal

		internal const int CM_TRANSPARENTCHANGED = 45261;

		/// <summary>
		/// Stored transparency, read directly by InvalidateControl and CheckOptimized.
		/// </summary>
		internal bool FTransparent;
		protected internal bool Painting;
		
		internal void SetTransparent(bool aValue)
		{
			// An unchanged value does nothing and sends no message. A transparent control clears
			// csOpaque so the parent paints behind it; an opaque one sets it.
			if (FTransparent != aValue)
			{
				if (aValue)
					ControlStyle &= ~TControlStyle.csOpaque;
				else
					ControlStyle |= TControlStyle.csOpaque;
				FTransparent = aValue;
				// Sent after the field is updated, so the handler below repaints with the new
				// state.
				Perform(CM_TRANSPARENTCHANGED, 0, 0);
			}
		}

		#endregion

		#region Handled Messages

		//CMTransparentChanged
		[MessageMethod(CM_TRANSPARENTCHANGED)]
		public virtual void CMTRANSPARENTCHANGED(ref TMessage Message)
		{
			// Hidden controls skip the repaint.
			if (Visible)
				InvalidateControl();
		}

		#endregion

		#region Protected

		//CheckOptimized
		protected internal override bool CheckOptimized()
		{
			// True only when the control is transparent and the background-bitmap check on this
			// control passes.
			return FTransparent && ZALNETOR.Vcl.intfZALNETORBackGround.Unit.ZALNETORBackBitmapCheck(this);
		}

		//DisableTransMode
		protected internal void DisableTransMode()
		{
			// Turns transparency off without SetTransparent, so no message is sent and nothing is
			// repainted.
			FTransparent = false;
			ControlStyle = ControlStyle | TControlStyle.csOpaque;
		}

		//GetChange
		protected internal override void GetChange(System.Object Sender)
		{
			// At this level any change only repaints; subclasses override to do more.
			InvalidateControl();
		}

		//InvalidateControl
		protected internal void InvalidateControl()
		{
			// Nothing is drawn during an update. A transparent control must invalidate so what
			// lies behind it is drawn first; an opaque one paints itself at once.
			if (!IsUpdating())
			{
				if (FTransparent)
					this.Invalidate();
				else
					Paint();
			}
		}
		//Paint
		protected internal override void Paint()
		{
			// Draws only a dashed frame at design time, so an otherwise invisible control can be
			// seen.
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
				DrawDashedFrame();
		}

		#endregion

		#region ' Class constructors '

		public TLMDBaseGraphicControl(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// Starts transparent: csOpaque is cleared to match FTransparent = true, csReplicatable
			// is added, and the default size is 30 by 30.
			ControlStyle = (ControlStyle & ~TControlStyle.csOpaque)| TControlStyle.csReplicatable;
			FTransparent = true;
			Height = 30;
			Width = 30;
		}

		#endregion

		#region ' Interface implementations '

		public override bool isTransparentSet()
		{
			return FTransparent;
		}
		static TLMDBaseGraphicControl()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseGraphicControl.Unit).TypeHandle);
		}

		#endregion
	}
}

namespace ZALNETOR.Vcl.ZALNETORBaseLabel
{
	//UNIT ZALNETORBaseLabel;

	
	
	
	
	
	
	
	
	
	
	
	

	////////////////////////////////////////////////////////////////
	// TLMDBaseLabel
	////////////////////////////////////////////////////////////////
	
	/// <summary>
	/// Base class for all label in ZALNETOR
	/// </summary>
	public partial class TLMDBaseLabel : TLMDBaseGraphicControl
	{
		#region Properties

		///<summary>Alignment of text</summary>
		[System.ComponentModel.Browsable(false)]
		public TLMDAlignment Alignment
		{
			get { return FAlignment; }
			// The setter triggers GetChange only on a real change.
			set { this.SetAlignment(value); }
		}
		///<summary>Control will be automaticly set to right size</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AutoSize
		{
			get { return FAutoSize; }
			// Through SetBool, which recalculates bounds when the value changes.
			set { this.SetBool(isAutoSize, value); }
		}
		/// <summary>
		/// Caption, Color, Font, BiDiMode and ParentBiDiMode only forward to the inherited members,
		/// and their stored_ methods delegate to the base.
		/// </summary>
		public String Caption
		{
			get { return base.Caption; }
			set { base.Caption = value; }
		}
		public bool stored_Caption()
		{
			return base.stored_Caption();
		}
		///<summary>Background color ( for transparent mode self-transparenting color is used )
		///</summary>
		public TColor Color
		{
			get { return base.Color; }
			set { base.Color = value; }
		}
		public bool stored_Color()
		{
			return base.stored_Color();
		}
		///<summary>Is this control DB-aware ( for example TLMDFormattedLabel )</summary>
		[System.ComponentModel.Browsable(false)]
		public bool DBControl
		{
			get { return FDBControl; }
			set { FDBControl = value; }
		}
		///<summary>this control will be focused, if user press access key for this label</summary>
		[System.ComponentModel.Browsable(false)]
		public TWinControl FocusControl
		{
			get { return FControl; }
			// SetControl also registers for free notification, so the reference is cleared when
			// that control is removed.
			set { this.SetControl(value); }
		}
		public TFont Font
		{
			get { return base.Font; }
			set { base.Font = value; }
		}
		public bool stored_Font()
		{
			return base.stored_Font();
		}
		///<summary>Text can be drawn in multiline way</summary>
		[System.ComponentModel.Browsable(false)]
		public bool MultiLine
		{
			get { return FMultiLine; }
			set { this.SetBool(isMultiLine, value); }
		}
		///<summary>Optionsflags of component</summary>
		[System.ComponentModel.Browsable(false)]
		public TLMDLabelOptions Options
		{
			get { return FOptions; }
			set { this.SetOptions(value); }
		}
		[System.ComponentModel.Browsable(false)]
		public bool ShowAccelChar
		{
			get { return FAccelChar; }
			set { this.SetBool(isAccelChar, value); }
		}
		/// <summary>Use antialiasing for draw of font</summary>
		[System.ComponentModel.Browsable(false)]
		public bool FontSmoothing
		{
			get { return FAntialiased; }
			// Through SetAntialised, which rebuilds the font handle when the quality has to
			// change.
			set { this.SetAntialised(value); }
		}
		///<summary>If set to true then panel is transparent</summary>
		[System.ComponentModel.Browsable(false)]
		public new bool Transparent
		{
			get { return base.Transparent; }
			set { base.Transparent = value; }
		}
		///<summary>Text within label will be turned off & on</summary>
		[System.ComponentModel.Browsable(false)]
		public bool Twinkle
		{
			get { return FTwinkle; }
			// Switching on starts a timer outside the designer; switching off stops it and shows
			// the text.
			set { this.SetBool(isTwinkle, value); }
		}
		///<summary>Visible time of text during twinkling</summary>
		[System.ComponentModel.Browsable(false)]
		public int TwinkleVisible
		{
			get { return FTwinkleVisible; }
			// Only stored; the running timer reads it at the next phase switch in OnTwinkleTimer.
			set { this.SetInteger(isTwinkleVisible, value); }
		}
		///<summary>Invisible time of text during twinkling</summary>
		[System.ComponentModel.Browsable(false)]
		public int TwinkleInVisible
		{
			get { return FTwinkleInVisible; }
			set { this.SetInteger(isTwinkleInVisible, value); }
		}
		///<summary> color to which text will be switched at "invisible" mode 
		/// if clNone then background color is used
		///</summary>
		[System.ComponentModel.Browsable(false)]
		public TColor TwinkleColor
		{
			get { return FTwinkleColor; }
			set { FTwinkleColor = value; }
		}
		///<summary> if true then global timer is used to display twinkle effect
		///</summary>
		[System.ComponentModel.Browsable(false)]
		public bool UseGlobalTimer
		{
			get { return FUseGlobalTimer; }
			// Read when the twinkle timer is created, so a change takes effect the next time
			// Twinkle is switched on.
			set { FUseGlobalTimer = value; }
		}
		[System.ComponentModel.DefaultValue( - 1)]
		public TBiDiMode BiDiMode
		{
			get { return base.BiDiMode; }
			set { base.BiDiMode = value; }
		}
		public bool stored_BiDiMode()
		{
			return base.stored_BiDiMode();
		}
		[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short)(-1))]
		public bool ParentBiDiMode
		{
			get { return base.ParentBiDiMode; }
			set { base.ParentBiDiMode = value; }
		}

		#endregion

		#region Internal

		/// <summary>
		/// Indexes for SetBool. The twinkle interval indexes below belong to SetInteger, so the
		/// repeated values 0 and 1 do not clash.
		/// </summary>
		internal const int isAutoSize = 0;
		internal const int isMultiLine = 1;
		internal const int isAccelChar = 2;
		internal const int isTwinkle = 3;
		internal const int isTwinkleVisible = 0;
		internal const int isTwinkleInVisible = 1;

		private const int CM_DIALOGCHAR = 0xB000 + 6;
		private const int CM_FONTCHANGED = 0xB000 + 14;
		private const int CM_TEXTCHANGED = 0xB000 + 18;
		private const byte DEFAULT_QUALITY = 0;
		private const byte ANTIALIASED_QUALITY = 4;

		internal bool FAccelChar;
		internal bool FDBControl;
		internal bool FTwinkle;
		internal bool FMultiLine;
		internal TLMDAlignment FAlignment;
		internal TLMDLabelOptions FOptions;
		/// <summary>
		/// Timer driving the twinkle; null whenever twinkling is off or the label is in the
		/// designer.
		/// </summary>
		internal ZALNETOR.Vcl.ZALNETORClass.TLMDTimer FTwinkleTimerId;
		internal int FTwinkleVisible;
		internal int FTwinkleInVisible;
		internal TColor FTwinkleColor;
		internal bool FAntialiased;
		internal bool FUseGlobalTimer;
		
		// << 02.04.2000 introduced for Optimize
		protected internal TWinControl FControl;
		protected internal bool FAutoSize;
		/// <summary>
		/// True during the visible phase of twinkling; forced to true when twinkling stops so the
		/// text is shown.
		/// </summary>
		protected internal bool FTwinkleFlag;
		/// <summary>
		/// When set, CMFontChanged skips FontChange.
		/// </summary>
		protected internal bool FCChange;
		// >>


		//SetAlignment
		internal void SetAlignment(TLMDAlignment aValue)
		{
			// Unchanged values are ignored, avoiding a needless bounds recalculation and repaint.
			if (aValue != FAlignment)
			{
				FAlignment = aValue;
				GetChange(null);
			}
		}
		internal void SetOptions(TLMDLabelOptions aValue)
		{
			if (aValue != FOptions)
			{
				FOptions = aValue;
				GetChange(null);
			}
		}
		/// <summary>
		/// Only stores the interval; OnTwinkleTimer applies it when the timer next switches phase.
		/// Unknown indexes are ignored.
		/// </summary>
		internal void SetInteger(int index, int aValue)
		{
			switch (index)
			{
				case isTwinkleVisible: 
					if (aValue != FTwinkleVisible)
						FTwinkleVisible = aValue;
					break;
				case isTwinkleInVisible: 
					if (aValue != FTwinkleInVisible)
						FTwinkleInVisible = aValue;
					break;
			}
		}
		internal void SetBool(int index, bool aValue)
		{
			switch (index)
			{
				case isAutoSize: 
					if (aValue != FAutoSize)
					{
						FAutoSize = aValue;
						// CorrectBounds does nothing at this level; subclasses size the control.
						CorrectBounds();
					}
					break;
				case isMultiLine: 
					if (aValue != FMultiLine)
					{
						FMultiLine = aValue;
						GetChange(null);
					}
					break;
				case isAccelChar: 
					if (aValue != FAccelChar)
					{
						FAccelChar = aValue;
						// Only the drawing of the accelerator changes, so bounds are left alone.
						InvalidateControl();
					}
					break;
				case isTwinkle: 
					if (aValue != FTwinkle)
					{
						FTwinkle = aValue;
						// Outside the designer, switching on replaces any existing timer with a
						// new one that starts with the visible interval, FTwinkleVisible.
						if (FTwinkle && (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
						{
							if (FTwinkleTimerId != null)
							{
								object timer = FTwinkleTimerId;
								Borland.Vcl.SysUtils.Unit.FreeAndNil(ref timer);
								FTwinkleTimerId = timer as ZALNETOR.Vcl.ZALNETORClass.TLMDTimer;
							}
							FTwinkleTimerId = new ZALNETOR.Vcl.ZALNETORClass.TLMDTimer((ushort) FTwinkleVisible, this.OnTwinkleTimer,
								Enabled, FUseGlobalTimer);
						}
						else
						{
							// Switching off, or running in the designer, frees the timer, sets
							// FTwinkleFlag so the text reappears, and repaints.
							object timer = FTwinkleTimerId;
							Borland.Vcl.SysUtils.Unit.FreeAndNil(ref timer);
							FTwinkleTimerId = timer as ZALNETOR.Vcl.ZALNETORClass.TLMDTimer;
							FTwinkleFlag = true;
							InvalidateControl();
						}
					}
					break;
			}
		}

		internal void SetAntialised(bool aValue)
		{
			if (aValue != FAntialiased)
			{
				FAntialiased = aValue;
				// Rebuilds the font handle if its quality no longer matches the new setting.
				CheckAntiAliasedState();
			}
		}

		internal void SetControl(TWinControl aValue)
		{
			FControl = aValue;
			// Pairs with Notification, which clears FControl when that control is removed.
			if (aValue != null)
				aValue.FreeNotification(this);
		}

		#endregion

		#region Handled Messages

		//CMDialogChar
		[MessageMethod(CM_DIALOGCHAR)]
		public virtual void CMDialogChar(ref TWMKey Message)
		{
			// Focus moves only when accelerators are shown, a target exists, the label is enabled,
			// the key matches the caption's accelerator and the target can take focus. Result 1
			// marks the key as handled.
			if (FAccelChar &&
				FControl != null &&
				Enabled &&
				Borland.Vcl.Forms.Unit.IsAccel(Message.CharCode, Caption) &&
				FControl.CanFocus())
			{
				FControl.SetFocus();
				Message.Result = 1;
			}
		}

		//CMFontChanged
		[MessageMethod(CM_FONTCHANGED)]
		public virtual void CMFontChanged(ref TMessage Message)
		{
			// Quality is applied before the base handler, so later work sees the rebuilt handle.
			CheckAntiAliasedState();
			base.CMFontChanged(ref Message);
			if (!FCChange)
				FontChange(Font);
		}
		//CMTextChanged
		[MessageMethod(CM_TEXTCHANGED)]
		public virtual void CMTextChanged(ref TMessage Message)
		{
			// New text can change the size, so bounds are corrected before the repaint.
			CorrectBounds();
			InvalidateControl();
		}

		#endregion

		#region Protected

		//CheckAntiAliasedState
		protected internal bool CheckAntiAliasedState()
		{
			bool result = false;
			Borland.Vcl.Windows.tagLOGFONT lf;
			// Reads the current font's LOGFONT and compares its quality with the wanted setting.
			// Example: FAntialiased true and lfQuality DEFAULT_QUALITY is a mismatch, so quality
			// becomes ANTIALIASED_QUALITY, a new handle is made and true is returned; if they
			// already match, false.
			Borland.Vcl.Windows.Unit.GetObject(Font.Handle, Marshal.SizeOf(typeof(Borland.Vcl.Windows.tagLOGFONT)), out lf);
			if (FAntialiased != (lf.lfQuality == ANTIALIASED_QUALITY))
			{
				if (FAntialiased)
					lf.lfQuality = ANTIALIASED_QUALITY;
				else
					lf.lfQuality = DEFAULT_QUALITY;
				Font.Handle = Borland.Vcl.Windows.Unit.CreateFontIndirect(ref lf);
				result = true;
			}
			return result;
		}

		//OnTwinkleEvent
		protected internal void OnTwinkleTimer(System.Object Sender)
		{
			// Ticks after the timer is freed do nothing. The (ushort) casts wrap intervals above
			// 65535; for example, 70000 becomes 4464.
			if (FTwinkleTimerId != null)
			{
				// The flag flips on every tick and the next interval is chosen for the phase just
				// entered. When the flag is true the text is in its visible phase, which lasts
				// TwinkleVisible milliseconds; otherwise the invisible phase lasts TwinkleInVisible
				// milliseconds.
				FTwinkleFlag = !FTwinkleFlag;
				if (FTwinkleFlag)
					FTwinkleTimerId.Interval = (ushort) FTwinkleVisible;
				else
					FTwinkleTimerId.Interval = (ushort) FTwinkleInVisible;
				// Hidden labels keep switching phase but are not repainted.
				if (Visible)
					InvalidateControl();
			}
		}
		//GetChange
		protected internal override void GetChange(System.Object Sender)
		{
			// Option or font changes may alter the size, so bounds are corrected before
			// repainting.
			CorrectBounds();
			InvalidateControl();
		}

		//GetEmpty
		protected internal override bool GetEmpty()
		{
			// Empty only when transparent with no text; an opaque label still paints its
			// background.
			return (Transparent && String.IsNullOrEmpty(this.GetLabelText()));
		}
		//GetLabelText
		protected internal virtual String GetLabelText()
		{
			// Subclasses can override this to draw text other than Caption; GetEmpty uses it.
			return Caption;
		}
		//GetOptionsFlag
		protected internal ushort GetOptionsFlag()
		{
			ushort result=0;
			TLMDLabelOption I;
			// Each option set in FOptions adds the DrawText flag stored at that option's ordinal
			// in OPTFLAGS. Example: with the bit for ordinal 1 set, OPTFLAGS[1] adds
			// DT_END_ELLIPSIS.
			for (I = TLMDLabelOption.loPathEllipsis; I <= TLMDLabelOption.loNoPrefix; ++I)
				if ((((byte) FOptions) & (1 << ((byte) I))) != 0)
					result |= LabelOptionFlags.OPTFLAGS[((byte) I)];
			return result;
		}

		//FontChange
		protected internal virtual void FontChange(System.Object Sender)
		{
			// Ignored during loading; Loaded syncs the canvas font and bounds afterwards.
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
			{
				// A change from the label's own font means it no longer follows the parent's font.
				if (Object.Equals(Sender, Font))
					ParentFont = false;
				// While reading, the canvas font is not updated.
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csReading) == 0)
					Canvas.Font = this.Font;
				GetChange(null);
			}
		}
		//Loaded
		protected internal override void Loaded()
		{
			// Runs after streaming, when FontChange was skipped, so the canvas font and bounds are
			// brought up to date here.
			base.Loaded();
			Canvas.Font = this.Font;
			CorrectBounds();
		}

		//Notification
		protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
		{
			// Clears FControl when that control is removed, so CMDialogChar does not use a removed
			// control.
			base.Notification(AComponent, Operation);
			if (Operation == TOperation.opRemove)
				if (Object.Equals(AComponent, FControl))
					FControl = null;
		}

		#endregion

		#region Public

		public TWinControl GetControl()
		{
			return FControl;
		}
		/// <summary>
		/// Empty here. It is called after size-affecting changes (AutoSize, text, GetChange,
		/// Loaded) so subclasses can adjust bounds.
		/// </summary>
		public virtual void CorrectBounds()
		{
		}

		#endregion

		#region Constructor and destructor

		public TLMDBaseLabel(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FAlignment = TLMDAlignment.agTopLeft;
			FAutoSize = true;
			FAccelChar = true;
			FMultiLine = false;
			FDBControl = false;
			FTwinkle = false;
			// Both twinkle phases default to 700 ms, and the label starts in the visible phase.
			FTwinkleVisible = 700;
			FTwinkleInVisible = 700;
			FTwinkleFlag = true;
			FTwinkleColor = TColor.clNone;
			FTwinkleTimerId = null;
		}

		public override void Destroy()
		{
			if (!Disposed_)
			{
				// The twinkle timer is freed before the base destructor runs.
				if (FTwinkleTimerId != null)
				{
					object timer = FTwinkleTimerId;
					Borland.Vcl.SysUtils.Unit.FreeAndNil(ref timer);
					FTwinkleTimerId = timer as ZALNETOR.Vcl.ZALNETORClass.TLMDTimer;
				}
				base.Destroy();
				Disposed_ = true;
			}
		}

		#endregion
		static TLMDBaseLabel()
		{
			// Forces the unit's class constructor to run before this type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseLabel.Unit).TypeHandle);
		}
		
		public static bool SystemFontSmoothingState(LabelContext Self)
		{
			// The Self argument is not read; the result comes from LMDSIFontSmoothing.
			return ZALNETOR.Vcl.ZALNETORSysIn.Unit.LMDSIFontSmoothing();
		}
	}
	/// <summary>
	/// Holds only constants and a static table; the layout attributes keep the struct at one byte.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 1)]
	struct LabelOptionFlags
	{
		internal const ushort DT_EDITCONTROL = 0x2000;
		internal const ushort DT_PATH_ELLIPSIS = 0x4000;
		internal const ushort DT_END_ELLIPSIS = 0x8000;

		internal static ushort[] OPTFLAGS;
		
		static LabelOptionFlags()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseLabel.Unit).TypeHandle);
			// Order matters: GetOptionsFlag indexes this array by option ordinal, so indexes 0, 1
			// and 2 give the path-ellipsis, end-ellipsis and edit-control flags.
			OPTFLAGS = new ushort[]{DT_PATH_ELLIPSIS, DT_END_ELLIPSIS, DT_EDITCONTROL};
		}
	}
}
