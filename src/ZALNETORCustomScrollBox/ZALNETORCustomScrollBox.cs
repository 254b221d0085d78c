/*
 * A scroll box control that draws its own border, can show a parent-supplied background bitmap
 * through its client area, and can throttle repaints while scrolling. Bevel changes reach
 * GetChange, which either recreates the window or repaints the border. WM_NCCALCSIZE reserves
 * border space, and WM_NCPAINT draws the bevel through the shared FCanvas on the window DC. When
 * the control is transparent and a background bitmap is available (CheckOptimized), the erase,
 * move and scroll handlers suppress default painting and tell child controls to drop their
 * buffers. The theme handle is opened in CreateWnd and closed in DestroyWnd, and SaveResources
 * frees the handles of windowed children that are scrolled out of view.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using ZALNETOR.Vcl.intfZALNETORBackGround;
using ZALNETOR.Vcl.ZALNETORBevel;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORGraph;
using Borland.Vcl.CommCtrl;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Forms;
using Borland.Vcl.Messages;
using Borland.Vcl.Windows;
using Borland.Vcl;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Classes;
using Borland.Vcl.Types;
using Borland.Vcl.UxTheme;

using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Win32 = Borland.Vcl.Windows.Unit;
using VclTypes = Borland.Vcl.Types.Unit;
using VclMessages = Borland.Vcl.Messages.Unit;
using VclControls = Borland.Vcl.Controls.Unit;
using VclCommCtrl = Borland.Vcl.CommCtrl.Unit;
using SysUtils = Borland.Vcl.SysUtils.Unit;
using UxTheme = Borland.Vcl.UxTheme.Unit;
using ZALNETOR_BACK = ZALNETOR.Vcl.intfZALNETORBackGround.Unit;
using ZALNETORClassUnit = ZALNETOR.Vcl.ZALNETORClass.Unit;

namespace ZALNETOR.Vcl.ZALNETORCustomScrollBox
{
	public partial class TLMDCustomScrollBox : TScrollBox, ILMDBackground
	{
		/// <summary>
		/// Custom message ids: CHANGESIZE and CHANGECOLORINSIDE are sent to this control with
		/// Perform, and DESTROYBUFFER and CTL3DCHANGED are broadcast to child controls with
		/// NotifyControls.
		/// </summary>
		private const uint ZALNETOR_CHANGESIZE = 45265;
		private const uint ZALNETOR_CHANGECOLORINSIDE = 45261;
		private const ushort ZALNETOR_DESTROYBUFFER = 45268;
		private const ushort ZALNETOR_CTL3DCHANGED = 45270;

		/// <summary>
		/// Theme part and state ids for the "Edit" theme class, chosen in GetXPBevelParams, so the
		/// XP border is drawn as an edit-box frame.
		/// </summary>
		private const int EP_EDITTEXT = 1;
		private const int ETS_NORMAL = 1;
		private const int ETS_DISABLED = 4;
		private const int ETS_FOCUSED = 5;

		internal string FAbout;
		internal TCanvas FCanvas;
		internal bool FXP;
		internal bool FOptScrollCodes;
		internal bool FTransparent;
		internal bool FInstantUpdate;
		internal bool FFullRepaint;
		/// <summary>
		/// Number of scroll messages between repaints when InstantUpdate is on; SetDelta keeps it
		/// above zero.
		/// </summary>
		internal byte FDelta;
		/// <summary>
		/// Counts scroll messages since the last repaint and is compared against FDelta; it is
		/// reset to 0 after each repaint.
		/// </summary>
		internal byte FInternal;
		internal TNotifyEvent FOnPaint;
		internal TNotifyEvent FOnScroll;
		internal bool FSaveResources;
		/// <summary>
		/// Set on the first WM_PAINT, so the SaveResources handle trimming there runs only once.
		/// </summary>
		internal bool FFirstTimePaint;
		/// <summary>
		/// Theme handle from OpenThemeData, or 0 when no theme is open.
		/// </summary>
		protected internal int FXPTheme;
		internal TLMDScrollBoxBevel FBevel;

		/// <summary>
		/// Class reference of TLMDCustomScrollBox.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TLMDCustomScrollBoxFactory : ComponentClass
		{
			public static TLMDCustomScrollBoxFactory Instance;

			public TLMDCustomScrollBoxFactory()
			{
				FInstanceTypeHandle = typeof(TLMDCustomScrollBox).TypeHandle;
			}

			/// <summary>
			/// Creates the single shared Instance and forces the static constructor of
			/// TLMDCustomScrollBox to run.
			/// </summary>
			static TLMDCustomScrollBoxFactory()
			{
				Instance = new TLMDCustomScrollBoxFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TLMDCustomScrollBox).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDCustomScrollBox(AOwner);
			}
		}
		
		internal void SetBevel(TLMDScrollBoxBevel aValue)
		{
			// Copies the settings into the owned FBevel instead of replacing it, so the OnChange
			// hook set in the constructor stays attached.
			FBevel.Assign((TLMDBevel)aValue);
			Perform(ZALNETOR_CHANGESIZE, 0, 0);
		}
		
		internal void SetDelta(byte aValue)
		{
			// A zero value is ignored. Resetting FInternal restarts the count; with a value of 3,
			// a repaint happens on every third scroll message or on SB_ENDSCROLL.
			if (aValue != FDelta && aValue > 0)
			{
				FDelta = aValue;
				FInternal = 0;
			}
		}
		
		internal void SetTransparent(bool aValue)
		{
			if (aValue != FTransparent)
			{
				FTransparent = aValue;
				// csOpaque tells the VCL that the control covers its whole area, so it is cleared
				// only while the control is transparent.
				if (FTransparent)
					ControlStyle = ControlStyle & (~(TControlStyle.csOpaque));
				else
					ControlStyle = ControlStyle | TControlStyle.csOpaque;
				RecreateWnd();
				Perform(ZALNETOR_CHANGECOLORINSIDE, 0, 0);
			}
		}
		
		internal void SetCtlXP(bool aValue)
		{
			if (aValue != FXP)
			{
				FXP = aValue;
				DoThemeChanged();
			}
		}

		internal TBorderStyle GetBorderStyle()
		{
			// Always bsNone, because the border comes from the bevel or from window styles, never
			// from the scroll box border.
			return TBorderStyle.bsNone;
		}
		
		internal bool ScrollBarsVisible()
		{
			bool TScrollBarsVisible_result = false;
			// True only when a handle exists and both scroll bars are visible at once.
			if (HandleAllocated())
				TScrollBarsVisible_result  = VertScrollBar.IsScrollBarVisible() && HorzScrollBar.IsScrollBarVisible()? true : false;
			return TScrollBarsVisible_result;
			
		}

		[MessageMethod(VclControls.CM_COLORCHANGED)]
		public virtual void CMColorChanged(ref TMessage Message)
		{
			base.CMColorChanged(ref Message);
			// Color changes are ignored in transparent mode and at design time. The non-client
			// bevel is also redrawn because PaintBevel fills with Color.
			if (!FTransparent && !((ComponentStateHelper.op_LogicalAnd(ComponentState, TComponentState.csDesigning))))
			{
				Invalidate();
				if (ScrollBarsVisible())
					Perform(VclMessages.WM_NCPAINT, 0, 0);
			}
		}
				
		[MessageMethod(VclControls.CM_PARENTCOLORCHANGED)]
		public virtual void CMParentColorChanged(ref TMessage Message)
		{
			base.CMParentColorChanged(ref Message);
			if (!FTransparent && !((ComponentStateHelper.op_LogicalAnd(ComponentState, TComponentState.csDesigning))))
			{
				Invalidate();
				if (ScrollBarsVisible())
					Perform(VclMessages.WM_NCPAINT, 0, 0);
			}
		}

		[MessageMethod(VclControls.CM_DESIGNHITTEST)]
		public virtual void CMDesignHitTest(ref TWMMouse Message)
		{
			// Sends a tab-control hit test with the mouse position to this control's own window;
			// the reply is not stored, so Message.Result stays as it arrived.
			tagTCHITTESTINFO HTInfo = new tagTCHITTESTINFO();
			HTInfo.pt = Win32.SmallPointToPoint(Message.Pos);
			VclMessages.SendStructMessage(Handle, (uint)VclCommCtrl.TCM_HITTEST, 0, HTInfo);
		}

		[MessageMethod(VclMessages.WM_THEMECHANGED)]
		public virtual void WMThemeChanged(ref TMessage Msg)
		{
			// DefaultHandler takes a ref object, so the message is boxed, handled, then unboxed
			// back before the window is recreated for the new theme.
			object MsgObject = Msg;
			DefaultHandler(ref MsgObject);
			Msg = MsgObject as TMessage;
			DoThemeChanged();
		}

		[MessageMethod(VclControls.CM_CTL3DCHANGED)]
		public virtual void CMCtl3DChanged(ref TMessage Message)
		{
			// In bmWindows mode, CreateParams derives the border from Ctl3D (client edge or
			// WS_BORDER), so only a new window picks up the change.
			if ( VclControls.NewStyleControls && Bevel.Mode == TLMDBevelMode.bmWindows)
				RecreateWnd();
			base.CMCtl3DChanged(ref Message);
		}

		[MessageMethod(VclMessages.WM_NCCALCSIZE)]
		public virtual void WMNCCalcSize(ref TWMNCCalcSize Message)
		{
			base.WMNCCalcSize(ref Message);
			tagNCCALCSIZE_PARAMS Params = Message.CalcSize_Params;
			#region bm_Bevels
			// With the XP theme and Ctl3D, the rectangle grows by 1 pixel on each side. Otherwise
			// it shrinks by the bevel extents: a proposed (10,10,110,60) with both extents 2
			// becomes (12,12,108,58), leaving a ring for PaintBevel.
			if (UseXP() && Ctl3D)
				Params.rgrc0 = VclTypes.Rect(Params.rgrc0.Left - 1, Params.rgrc0.Top - 1, Params.rgrc0.Right + 1, Params.rgrc0.Bottom + 1);
			else
				Params.rgrc0 = VclTypes.Rect(Params.rgrc0.Left + Bevel.BevelExtend, Params.rgrc0.Top + Bevel.BevelExtend, Params.rgrc0.Right - Bevel.BevelExtendRight, Params.rgrc0.Bottom - Bevel.BevelExtendRight);
			#endregion
			// Params is a copied struct, so the adjusted rectangle must be written back.
			Message.CalcSize_Params = Params;
		}

		[MessageMethod(VclMessages.WM_NCHITTEST)]
		public virtual void WMNCHitTest(ref TWMPosition Message)
		{
			base.WMNCHitTest(ref Message);
			// At design time, empty areas and the grow box count as client area, so the designer
			// can hit the control there.
			if (((ComponentStateHelper.op_LogicalAnd(ComponentState, TComponentState.csDesigning)))
				&& ((Message.Result == Win32.HTNOWHERE || Message.Result == Win32.HTGROWBOX)))
				Message.Result = Win32.HTCLIENT;
		}

		[MessageMethod(VclMessages.WM_ERASEBKGND)]
		public virtual void WMEraseBkGnd(ref TWMEraseBkgnd Message)
		{
			// In optimized mode, Result 1 reports the background as erased and suppresses the
			// default fill. The background is painted here directly only when there are fewer than
			// two child controls.
			if (CheckOptimized())
			{
				Message.Result = 1;
				if (ControlCount < 2)
					PaintWindow(Message.DC);
			}
			else
			 base.WMEraseBkgnd(ref Message);
		}

		[MessageMethod(VclMessages.WM_NCPAINT)]
		public virtual void WMNCPaint(ref TWMNCPaint Msg)
		{
			base.WMNCPaint(ref Msg);
			// Skipped while the control is destroying. At design time it paints only when the
			// window is visible.
			if (!((ComponentStateHelper.op_LogicalAnd(ComponentState, TComponentState.csDestroying))))
				if (!((ComponentStateHelper.op_LogicalAnd(ComponentState, TComponentState.csDesigning)))
					|| ((Win32.IsWindowVisible(Handle))))
				{
					// The window DC covers the non-client area as well. FCanvas is locked and
					// detached from the DC before ReleaseDC, so it never holds a released handle.
					uint DC = Win32.GetWindowDC(Handle);
					if (DC != 0)
					{
						try
						{
							FCanvas.Lock();
							try
							{
								FCanvas.Handle = DC;
								try{ PaintBevel();}
								finally{ FCanvas.Handle = 0;}
							}
							finally{ FCanvas.Unlock();}
						}
						finally {Win32.ReleaseDC(Handle, DC);}
					}
				}
		}

		[MessageMethod(VclMessages.WM_MOVE)]
		public virtual void WMMove(ref TWMPosition Message)
		{
			base.WMMove(ref Message);
			// Moving changes which part of the background bitmap shows through, so the control
			// repaints and refreshes through BackUpdate.
			if (CheckOptimized())
				BackUpdate();
		}

		[MessageMethod(VclMessages.WM_PAINT)]
		public virtual void WMPaint(ref TWMPaint Message)
		{
			base.WMPaint(ref Message);
			if (!FFirstTimePaint)
			{
				FFirstTimePaint = true;
				if (FSaveResources)
					DestroyHandleForInvisibleControls();
			}
		}

		[MessageMethod(VclMessages.WM_SIZE)]
		public virtual void WMSIZE(ref TWMSize Message)
		{
			base.WMSize(ref Message);
			// FullRepaint sends null to GetChange, which repaints both the border and the client
			// area; otherwise only the border is redrawn.
			if (FFullRepaint)
				GetChange(null);
			else
				Perform(VclMessages.WM_NCPAINT, 0, 0);
		}

		[MessageMethod(VclMessages.WM_HSCROLL)]
		public virtual void WMHScroll(ref TWMScroll Message)
		{
			// The position is read before the base handler scrolls, so OnScroll fires only when
			// the position actually changed.
			int OldHorzPos = HorzScrollBar.Position;
			base.WMHScroll(ref Message);
			if (CheckOptimized())
			{
				// Throttling: with FDelta 3, the first two messages return early and the third
				// repaints; SB_ENDSCROLL always repaints. Without InstantUpdate, only SB_ENDSCROLL
				// repaints. An early return also skips SaveResources and OnScroll.
				if (FInstantUpdate)
				{
					// FInternal is a byte, so it wraps from 255 to 0 instead of overflowing.
					unchecked{FInternal++;}
					if (FInternal < FDelta && Message.ScrollCode != Win32.SB_ENDSCROLL)
						return;
				}
				else
					if (!(Message.ScrollCode == Win32.SB_ENDSCROLL))
						return;
				FInternal = 0;
				// The null rectangle invalidates the whole client area without erasing, and child
				// controls are told to drop their cached buffers.
				Win32.InvalidateRect(Handle, IntPtr.Zero, false);
				NotifyControls(ZALNETOR_DESTROYBUFFER);
			}
			if (FSaveResources)
				DestroyHandleForInvisibleControls();
			if (FOnScroll != null && OldHorzPos != HorzScrollBar.Position)
				FOnScroll(this);
		}

		[MessageMethod(VclMessages.WM_VSCROLL)]
		public virtual void WMVScroll(ref TWMScroll Message)
		{
			// Vertical counterpart of WMHScroll, with the same throttling, trimming and OnScroll
			// rules.
			int OldVertPos = VertScrollBar.Position;
			base.WMVScroll(ref Message);
			if (CheckOptimized())
			{
				if (FInstantUpdate)
				{
					unchecked{ FInternal++;}
					if (FInternal < FDelta && Message.ScrollCode != Win32.SB_ENDSCROLL)
						return;
				}
				else if (Message.ScrollCode != Win32.SB_ENDSCROLL)
					return;
				FInternal = 0;
				Win32.InvalidateRect(Handle, IntPtr.Zero, false);
				NotifyControls(ZALNETOR_DESTROYBUFFER);
			}
			if (FSaveResources)
				DestroyHandleForInvisibleControls();
			if (FOnScroll != null && OldVertPos != VertScrollBar.Position)
				FOnScroll(this);
		}
	
	
	
		#region TLMDCustomScrollBox Methods

		/// <summary>
		/// Windowed children that intersect the client rect get a handle if they have none; those
		/// entirely outside it have their handle destroyed. Non-windowed controls are left alone.
		/// If the handle work moves the scroll positions, they are restored afterwards.
		/// </summary>
		internal void DestroyHandleForInvisibleControls()
		{
			int SaveHorzPos = HorzScrollBar.Position;
			int SaveVertPos = VertScrollBar.Position;
			TRect R;
			int i;
			for (i = 0; i <= ControlCount - 1; i++ )
			{
				if (get_Controls(i) is TWinControl)
					if (VclTypes.IntersectRect(out R, get_Controls(i).BoundsRect, ClientRect))
					{
						if (!((TWinControl) get_Controls(i)).HandleAllocated())
						{
							((TWinControl) get_Controls(i)).HandleNeeded();
							((TWinControl) get_Controls(i)).RecreateWnd();
						}
					}
					else
					if (((TWinControl) get_Controls(i)).HandleAllocated())
						((TWinControl) get_Controls(i)).DestroyHandle();
			}
			if (SaveHorzPos != HorzScrollBar.Position)
				HorzScrollBar.Position = SaveHorzPos;
			if (SaveVertPos != VertScrollBar.Position)
				VertScrollBar.Position = SaveVertPos;
		}

		internal void SetSaveResources([In] bool Value)
		{
			FSaveResources = Value;
			if (FSaveResources)
				DestroyHandleForInvisibleControls();
		}
		#endregion

		#region TLMDCustomScrollBox Protected, Internal Methods

		protected internal TRect BeveledRect()
		{
			return ClientRect;
		}

		protected internal bool CheckOptimized()
		{
			// The optimized path needs both transparency and an available background bitmap.
			return (FTransparent && ((BackBitmapCheck()))) ? true : false;
		}

		protected internal override void CreateParams(ref TCreateParams Params)
		{
			base.CreateParams(ref Params);
			// Dropping CS_VREDRAW and CS_HREDRAW stops full-window redraws on resize, and
			// WS_CLIPCHILDREN keeps the control's painting off its children.
			Params.WindowClass.style = Params.WindowClass.style & (~(Win32.CS_VREDRAW | Win32.CS_HREDRAW));
			Params.Style = Params.Style | Win32.WS_CLIPCHILDREN;
			// Only bmWindows mode uses system borders: a client edge for new-style Ctl3D,
			// otherwise WS_BORDER. Other modes rely on WMNCCalcSize and PaintBevel.
			if (Bevel.Mode == TLMDBevelMode.bmWindows)
				if (VclControls.NewStyleControls && Ctl3D)
					Params.ExStyle = Params.ExStyle | Win32.WS_EX_CLIENTEDGE;
				else
					Params.Style = Params.Style | Win32.WS_BORDER;
		}
		
		protected internal override void CreateWnd()
		{
			base.CreateWnd();
			// The theme is opened after base.CreateWnd because OpenThemeData needs the Handle.
			CreateXPThemeHandles();
			if (UseXP())
				VclCommCtrl.InitializeFlatSB(Handle);
		}
		
		protected internal virtual void GetChange(object Sender)
		{
			// A bevel change recreates the window so CreateParams and WMNCCalcSize apply the new
			// mode and extents. Any other sender, including null from WMSIZE, only triggers a
			// repaint.
			if (object.Equals(Sender, Bevel))
			{
				RecreateWnd();
				FBevel.SupportWindowsMode = true;
			}
			else
			{
				Perform(VclMessages.WM_NCPAINT, 0, 0);
				Invalidate();
			}
		}

		protected internal void Paint()
		{
			// The background bitmap is copied across the whole client rect from mapped point
			// (0,0), then the OnPaint handler runs.
			if (Transparent && BackBitmapCheck())
				BackDrawArea(FCanvas, ClientRect, VclTypes.Point(0, 0), 0);
			if (FOnPaint != null)
				FOnPaint(this);
		}

		protected internal virtual void GetXPBevelParams(ref string aClassName, ref int aPartId, ref int aStateId)
		{
			aClassName = "EDIT";
			aPartId = EP_EDITTEXT;
			aStateId = ETS_NORMAL;
			if (Focused())
				aStateId = ETS_FOCUSED;
			// This check comes last, so a disabled state wins over a focused one.
			if (!Enabled)
				aStateId = ETS_DISABLED;
		}

		protected internal TRect BevelXP(TCanvas aCanvas, TRect aRect)
		{
			TRect TBevelXP_result;
			int aPartId = default, aStateId = default;
			string aClassName = default;
			uint HandleR;
			uint HandleContent;
			// The full-window region minus a 1-pixel inset leaves only the outer 1-pixel ring as
			// the clip area. The finally block clears the clip and deletes both regions, and the
			// method returns the theme's content rectangle.
			HandleR = Win32.CreateRectRgn(0, 0, Width, Height);
			Win32.SelectClipRgn(Canvas.Handle, HandleR);
			HandleContent = Win32.CreateRectRgn(1, 1, Width - 1, Height - 1);
			Win32.ExtSelectClipRgn(Canvas.Handle, HandleContent, Win32.RGN_DIFF);
			try
			{
				GetXPBevelParams(ref aClassName, ref aPartId, ref aStateId);
				UxTheme.DrawThemeBackground(FXPTheme, aCanvas.Handle, aPartId, aStateId, aRect, IntPtr.Zero);
				UxTheme.GetThemeBackgroundContentRect(FXPTheme, aCanvas.Handle, aPartId, aStateId, aRect, out TBevelXP_result);
				return TBevelXP_result;
			}
			finally
			{
				Win32.SelectClipRgn(Canvas.Handle, 0);
				Win32.DeleteObject(HandleR);
				Win32.DeleteObject(HandleContent);
			}
		}
		
		protected internal void PaintBevel()
		{
			TRect R;
			// No bevel is drawn while the control is destroying, reading or loading.
			if (!((ComponentStateHelper.op_LogicalAnd(ComponentState, TComponentState.csDestroying | TComponentState.csReading | TComponentState.csLoading))))
			{
				if (UseXP())
					R = BevelXP(Canvas, VclTypes.Rect(0, 0, Width, Height));
				else
				{
					Canvas.Brush.Color = Color;
					R = this.Bevel.PaintBevel(Canvas, VclTypes.Rect(0, 0, Width, Height), false);
				}
			}
		}
		
		protected override void PaintWindow([HDC] uint DC)
		{
			if (((ComponentStateHelper.op_LogicalAnd(ComponentState, TComponentState.csDestroying))))
				return ;
			// A nonzero DC, such as the one from WM_ERASEBKGND, is borrowed. Otherwise a client DC
			// is fetched, and it is released in the same finally block that detaches the canvas.
			if (DC != 0)
			{
				FCanvas.Lock();
				try
				{
					FCanvas.Handle = DC;
					try
					{
						Paint();
					}
					finally{ FCanvas.Handle = 0;}
				}
				finally{ FCanvas.Unlock();}
			}
			else
			{
				DC = Win32.GetDC(Handle);
				FCanvas.Lock();
				try
				{
					FCanvas.Handle = DC;
					try
					{
						Paint();
					}
					finally{ FCanvas.Handle = 0;
						Win32.ReleaseDC(Handle, DC);
					}
				}
				finally{ FCanvas.Unlock();}
			}
		}
		
		protected internal virtual void DoThemeChanged()
		{
			// Recreating the window makes CreateWnd reopen the theme handle; child controls are
			// then notified.
			RecreateWnd();
			NotifyControls(ZALNETOR_CTL3DCHANGED);
		}

		protected internal virtual bool IsXPPartiallyTransparent()
		{
			return true;
		}

		protected internal bool UseXP()
		{
			bool UseXP_result = false;
			// The theme is used only in bmWindows mode, when the control supports it and themes
			// are enabled application-wide. FXP then decides.
			if (Bevel.Mode == TLMDBevelMode.bmWindows && ControlSupportsXP() && ZALNETORClassUnit.ZALNETORApplication.UseXPThemes)
				UseXP_result = FXP;
			return UseXP_result;
		}

		protected internal virtual bool ControlSupportsXP()
		{
			return true;
		}

		protected internal virtual bool XPSupportsTransparency()
		{
			// Transparency goes through the theme only when no background bitmap is available.
			return ZALNETORClassUnit.ZALNETORApplication.UseXPThemes && FTransparent && FXP && !BackBitmapCheck() ? true : false;
		}
		
		protected internal override void DestroyWnd()
		{
			base.DestroyWnd();
			FreeXPThemeHandles();
		}
		
		protected internal virtual void CreateXPThemeHandles()
		{
			if (UseXP())
				FXPTheme = UxTheme.OpenThemeData(Handle, "Edit");
			else
				FXPTheme = 0;
		}

		protected internal virtual void FreeXPThemeHandles()
		{
			// The handle is closed only if the theme API is available and a handle is open;
			// FXPTheme is always zeroed afterwards.
			if (ZALNETORClassUnit.XPThemesAvailable && FXPTheme != 0)
				UxTheme.CloseThemeData(FXPTheme);
			FXPTheme = 0;
		}
		
		#endregion

		protected internal bool CtlXP
		{
			get { return FXP; }
			set { SetCtlXP(value); }
		}

		public TLMDCustomScrollBox(Component AOwner) : base(AOwner)
		{
			#region ControlStyle
			// Starts opaque, which matches FTransparent defaulting to false.
			ControlStyle = TControlStyle.csOpaque | TControlStyle.csAcceptsControls | TControlStyle.csCaptureMouse | TControlStyle.csDoubleClicks | TControlStyle.csClickEvents;
			#endregion
			FCanvas = new TControlCanvas();
			((TControlCanvas) FCanvas).Control = this;
			base.BorderStyle = TBorderStyle.bsNone;
			FBevel = new TLMDScrollBoxBevel();
			FBevel.set_OnChange(GetChange);
			FInstantUpdate = true;
			// A value of 1 makes every scroll message repaint while InstantUpdate is on.
			FDelta = 1;
			FOptScrollCodes = true;
			Ctl3D = true;
			FXP = true;
			FXPTheme = 0;
			Width = 185;
			Height = 41;
		}

		public override void Destroy()
		{
			// Disposed_ turns repeated calls into no-ops. The bevel's handler is detached before
			// the bevel and canvas are freed and their fields set to null.
			if (!Disposed_)
			{
				FBevel.set_OnChange(null);
				{ object __tmpObj = FBevel; SysUtils.FreeAndNil(ref __tmpObj); FBevel = (TLMDScrollBoxBevel)__tmpObj; }
				{ object __tmpObj = FCanvas; SysUtils.FreeAndNil(ref __tmpObj); FCanvas = (TCanvas)__tmpObj; }
				base.Destroy();
				Disposed_ = true;
			}
		}
		#region ILMDBackground Members
		public virtual bool BackBitmapCheck()
		{
			return ZALNETOR_BACK.ZALNETORBackBitmapCheck(this);
		}

		public virtual TBitmap BackBitmap()
		{
			return ZALNETOR_BACK.ZALNETORBackBitmap(this);
		}

		public virtual TPoint BackMapPoint([In] TPoint aValue)
		{
			TPoint TBackMapPoint_result = new TPoint();
			// Without a background bitmap, the point is returned unchanged. Otherwise the mapped
			// point is shifted by the border width: BevelExtend when it is positive, else in
			// bmWindows mode 1, or 2 for a non-themed Ctl3D client edge. With BevelExtend 3,
			// (40,30) becomes (43,33).
			if (BackBitmapCheck())
			{
				int i;
				TBackMapPoint_result  = ZALNETOR_BACK.ZALNETORBackMapPoint(this, aValue);
				if (Bevel.BevelExtend > 0)
				{
					TBackMapPoint_result.X = TBackMapPoint_result.X + Bevel.BevelExtend;
					TBackMapPoint_result.Y = TBackMapPoint_result.Y + Bevel.BevelExtend;
				}
				else
					if (Bevel.Mode == TLMDBevelMode.bmWindows)
					{
						i = 1;
						if (!UseXP() && Ctl3D)
							unchecked{i++;}
						TBackMapPoint_result.X = TBackMapPoint_result.X + i;
						TBackMapPoint_result.Y = TBackMapPoint_result.Y + i;
					}
			}
			else
				TBackMapPoint_result = aValue;
			return TBackMapPoint_result;
		}
		
		public virtual bool BackDrawArea(TCanvas Canvas, [In] TRect dest, [In] TPoint src, [DefaultParameterValue((ushort)0)] ushort flags)
		{
			bool TBackDrawArea_result = false;
			TRect R = default;
			
			if (
				(!((ComponentStateHelper.op_LogicalAnd(ComponentState, TComponentState.csDestroying))))
				&&(!((ComponentStateHelper.op_LogicalAnd(ComponentState, TComponentState.csLoading))))
				&&BackBitmap() != null)
			{
				// The source rectangle has the size of dest and starts at the mapped src: a dest
				// of (0,0,100,50) whose src maps to (43,33) copies from (43,33,143,83).
				R.TopLeft = BackMapPoint(VclTypes.Point(src.X, src.Y));
				R = VclTypes.Bounds(R.Left, R.Top, dest.Right - dest.Left, dest.Bottom - dest.Top);
				Canvas.CopyRect(dest, BackBitmap().Canvas, R);
			}
			return(TBackDrawArea_result);
		}
		
		public bool isTransparentSet()
		{
			return FTransparent;	
		}
		
		[return: HPALETTE]
		public uint BackBitmapPalette()
		{
			return ZALNETOR_BACK.ZALNETORBackBitmapPalette(this);
		}

		public void BackUpdate()
		{
			// Repaints this control first, then runs the shared background update for it.
			Repaint();
			ZALNETOR_BACK.ZALNETORBackUpdate(this);
		}
		
		public TControl BackControl(int index)
		{
			return get_Controls(index);
		}
		
		public int BackControlCount()
		{
			return ControlCount;
		}
		#endregion

		#region TLMDScrollBox properties
		[Browsable(false)]
		public TCanvas Canvas
		{
			get { return FCanvas; }
		}
		
		[Browsable(false)]
		public TLMDScrollBoxBevel Bevel
		{
			get { return FBevel; }
			set { SetBevel(value); }
		}

		[Browsable(false)]
		public bool InstantUpdate
		{
			get { return FInstantUpdate; }
			set { FInstantUpdate = value; }
		}
		
		[Browsable(false)]
		public bool Transparent
		{
			get { return FTransparent; }
			set { SetTransparent(value); }
		}
		
		[Browsable(false)]
		public byte UpdateDelta
		{
			get { return FDelta; }
			set { SetDelta(value); }
		}
		
		[Browsable(false)]
		public event TNotifyEvent OnPaint
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnPaint(value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove{ if(get_OnPaint()==value)set_OnPaint(null);}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnPaint()
		{
			return FOnPaint;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnPaint(TNotifyEvent Value)
		{
			FOnPaint = Value;
		}


		#region TLMDCustomScrollBox properties
		[Browsable(false)]
		public bool OptScrollCodes
		{
			get { return FOptScrollCodes; }
			set { FOptScrollCodes = value; }
		}
		#endregion
		#endregion

		#region TLMDCustomScrollBox properties
		[Browsable(true)]
		[TLMDAboutVar()]
		public string About
		{
			[return: TLMDAboutVar()]
			get { return FAbout; }
			[param: TLMDAboutVar()]
			set { FAbout = value; }

		}

		#endregion

		#region TScrolBox Properties
		[Browsable(true)]
		public TBorderStyle BorderStyle
		{
			// Read-only, and always bsNone.
			get { return GetBorderStyle(); }
		}

		public bool get_Ctl3D()
		{
			return base.Ctl3D;
		}

		public void set_Ctl3D(bool Value)
		{
			base.Ctl3D = Value;
		}

		public bool stored_Ctl3D()
		{
			return base.stored_Ctl3D();
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public bool ParentCtl3D
		{
			get { return base.ParentCtl3D;}
			set { base.ParentCtl3D = value;}
		}

		#endregion

		#region TLMDCustomScrollBox Properties
		[Browsable(true)]
		[DefaultValue((short)0)]
		public bool FullRepaint
		{
			get { return FFullRepaint; }
			set { FFullRepaint = value; }
		}
		#endregion
		
		#region TScrollBox Events
		public event TNotifyEvent OnScroll
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnScroll(value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove{ if(get_OnScroll()==value)set_OnScroll(null);}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnScroll()
		{
			return FOnScroll;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnScroll(TNotifyEvent Value)
		{
			FOnScroll = Value;
		}


		#endregion

		#region TLMDCustomScrollBox Properties
		[Browsable(true)]
		[DefaultValue((short)0)]
		public bool SaveResources
		{
			get { return FSaveResources; }
			[param: In]
			set { SetSaveResources(value); }
		}
		#endregion
	}
}
