using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORBaseController;
using ZALNETOR.Vcl.ZALNETORBevel;
using ZALNETOR.Vcl.ZALNETORBitmapEffectObject;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORFaceController;
using ZALNETOR.Vcl.intfZALNETORBackGround;
using ZALNETOR.Vcl.intfZALNETORFaceController;
using ZALNETOR.Vcl.intfZALNETORThemes;

namespace ZALNETOR.Vcl.ZALNETORCustomControl
{
	/// <summary>
	/// The windowed base of the library's panels, edits and button clones: the windowed
	/// counterpart of TLMDControl and TLMDBaseControl. It turns component messages into mouse
	/// enter, mouse exit and theme change hooks, keeps the flat look (mouse above, entered),
	/// counts nested BeginUpdate calls, links an image list and a face controller (telling it its
	/// state through ILMDFaceController), owns the BackFX bitmap effect and shares its background
	/// with transparent children through ILMDBackground.
	/// </summary>
	public class TLMDCustomControl : TCustomControl, ILMDBackground, ILMDThemes, ILMDFaceController
	{
		/// <summary>
		/// Class reference of TLMDCustomControl.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TLMDCustomControlFactory : ComponentClass
		{
			public static TLMDCustomControlFactory Instance;

			public TLMDCustomControlFactory()
			{
				FInstanceTypeHandle = typeof(TLMDCustomControl).TypeHandle;
			}

			static TLMDCustomControlFactory()
			{
				Instance = new TLMDCustomControlFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TLMDCustomControl).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDCustomControl(AOwner);
			}
		}

		#region Consts
		private const int CM_MOUSEENTER = 45075;
		private const int CM_MOUSELEAVE = 45076;
		private const int CM_LMDTHEMECHANGED = 45270;
		private const int CM_LMDBACKCHANGED = 45262;
		private const int WM_THEMECHANGED = 794;
		private const int WM_MOVE = 0x0003;
		private const int WM_SIZE = 0x0005;
		private const int WM_SETFOCUS = 0x0007;
		private const int WM_KILLFOCUS = 0x0008;

		private const int csLoading = 1;
		private const int csReading = 2;
		private const int csDestroying = 8;
		private const int csDesigning = 16;
		#endregion Consts

		#region Fields
		internal String FAbout;
		internal TNotifyEvent FOnMouseEnter;
		internal TNotifyEvent FOnMouseExit;
		internal TNotifyEvent FOnAfterEnter;
		internal TNotifyEvent FOnAfterExit;
		internal int FUpdateCount;
		internal int FIndex;
		internal int FListIndex;
		internal TLMDCustomImageList FImageList;
		internal TLMDChangeLink FChangeLink;
		internal TLMDBitmapEffectObject FBackFX;
		internal TLMDFaceController FFaceController;
		internal bool FFlat;
		internal bool FMouseAbove;
		internal bool FEntered;
		internal bool FTransparent;
		internal bool FSizeGrip;
		internal bool FBackFXPass;
		protected internal bool FXP;
		/// <summary>
		/// Theme data handle of the control's main theme class (GetXPMainThemeClass), 0 when not
		/// themed.
		/// </summary>
		protected internal int FXPTheme;
		#endregion Fields

		#region Messages
		[MessageMethod(CM_MOUSEENTER)]
		public virtual void CMMouseEnter(ref TMessage Message)
		{
			base.CMMouseEnter(ref Message);
			// Mouse enter and leave hooks run only outside design mode.
			if (((int)TComponentHelper.get_ComponentState(this) & csDesigning) == 0)
				MouseEnter();
		}

		[MessageMethod(CM_MOUSELEAVE)]
		public virtual void CMMouseLeave(ref TMessage Message)
		{
			base.CMMouseLeave(ref Message);
			if (((int)TComponentHelper.get_ComponentState(this) & csDesigning) == 0)
				MouseExit();
		}

		[MessageMethod(CM_LMDTHEMECHANGED)]
		public virtual void CMLMDThemeChanged(ref TMessage Message)
		{
			DoThemeChanged();
		}

		[MessageMethod(WM_THEMECHANGED)]
		public virtual void WMThemeChanged(ref TMessage Message)
		{
			DoThemeChanged();
		}

		/// <summary>
		/// A move changes which part of the parent's background lies behind the control.
		/// </summary>
		[MessageMethod(WM_MOVE)]
		public virtual void WMMOVE(ref TWMPosition Message)
		{
			if (((int)TComponentHelper.get_ComponentState(this) & csLoading) == 0 && FTransparent)
				Invalidate();
		}

		[MessageMethod(WM_SIZE)]
		public virtual void WMSIZE(ref TWMSize Message)
		{
			if (((int)TComponentHelper.get_ComponentState(this) & csLoading) == 0)
				Invalidate();
		}

		/// <summary>
		/// A transparent control leaves what lies beneath it; an opaque one is erased with its color.
		/// </summary>
		public override void WMEraseBkgnd(ref TWMEraseBkgnd Message)
		{
			if (FTransparent)
				Message.Result = 1;
			else
				base.WMEraseBkgnd(ref Message);
		}

		[MessageMethod(WM_SETFOCUS)]
		public virtual void WMSETFOCUS(ref TWMSetFocus Message)
		{
			// The framework's handler tells the form, which sends CM_ENTER (DoEnter).
			base.WMSETFOCUS(ref Message);
		}

		[MessageMethod(WM_KILLFOCUS)]
		public virtual void WMKILLFOCUS(ref TWMKillFocus Message)
		{
			base.WMKILLFOCUS(ref Message);
		}
		#endregion Messages

		#region Constructor / Destructor
		public TLMDCustomControl(System.ComponentModel.Component aOwner) : base(aOwner)
		{
			FXP = false;
			FXPTheme = 0;
			FUpdateCount = 0;
			FListIndex = 0;
			FIndex = 0;
			FImageList = null;
			FFaceController = null;
			// Image list changes go to GetIMLChange and effect changes straight to GetChange.
			FChangeLink = new TLMDChangeLink();
			FChangeLink.set_OnChange(new TNotifyEvent(GetIMLChange));
			FBackFX = new TLMDBitmapEffectObject();
			FBackFX.set_OnChange(new TNotifyEvent(GetChange));
		}

		public override void Destroy()
		{
			if (Disposed_ == false)
			{
				// Handlers are detached before freeing so no change callback reaches a
				// half-destroyed control.
				if (FFaceController != null)
					FFaceController.UnregisterControl(this);
				FChangeLink.set_OnChange(null);
				FBackFX.set_OnChange(null);
				FBackFX.Free();
				FChangeLink.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}
		#endregion Constructor / Destructor

		#region Update
		public void BeginUpdate()
		{
			FUpdateCount++;
		}

		public bool IsUpdating()
		{
			return FUpdateCount > 0;
		}

		/// <summary>
		/// Every BeginUpdate must be paired with one EndUpdate; the change is reported when the
		/// outermost update ends and the caller asks for it.
		/// </summary>
		public virtual void EndUpdate(bool repaint)
		{
			FUpdateCount--;
			if (FUpdateCount == 0 && repaint)
				GetChange(null);
		}

		protected internal virtual void GetChange(Object Sender)
		{
			// Invalidates only outside an update batch and while not loading, reading or being
			// destroyed.
			if ((FUpdateCount <= 0) &&
				((csLoading | csDestroying | csReading) & (int)TComponentHelper.get_ComponentState(this)) == 0)
				Invalidate();
		}

		protected internal virtual void GetIMLChange(object Sender)
		{
			GetChange(Sender);
		}

		protected internal virtual bool GetEmpty()
		{
			return true;
		}
		#endregion Update

		#region Themes
		protected internal virtual bool ControlSupportsXP()
		{
			return false;
		}

		bool ILMDThemes.ControlSupportsXP()
		{
			return ControlSupportsXP();
		}

		/// <summary>
		/// Whether the themed frame leaves parts of the control to show its parent; editable
		/// descendants answer for themselves.
		/// </summary>
		protected internal virtual bool IsXPPartiallyTransparent()
		{
			return true;
		}

		/// <summary>Whether the control is read-only; editable descendants answer.</summary>
		protected internal virtual bool GetReadOnly()
		{
			return false;
		}

		/// <summary>
		/// Opens the theme data of the themed edit frame when themed drawing is on, else 0.
		/// </summary>
		protected internal virtual void CreateXPThemeHandles()
		{
			if (UseXP())
				FXPTheme = Borland.Vcl.UxTheme.Unit.OpenThemeData(Handle, "Edit");
			else
				FXPTheme = 0;
		}

		/// <summary>
		/// Paints the themed edit frame into aRect in the state the control is in (disabled,
		/// read-only, focused, hot or normal) and returns the content rect inside the frame.
		/// </summary>
		protected internal TRect BevelXP(TCanvas aCanvas, TRect aRect)
		{
			TRect Result;
			string aClassName = "Edit";
			int aPartId = 1, aStateId = 1;
			GetXPBevelParams(ref aClassName, ref aPartId, ref aStateId);
			if (FXPTheme == 0) CreateXPThemeHandles();
			Borland.Vcl.UxTheme.Unit.DrawThemeBackground(FXPTheme, aCanvas.Handle, aPartId, aStateId, aRect, IntPtr.Zero);
			Borland.Vcl.UxTheme.Unit.GetThemeBackgroundContentRect(FXPTheme, aCanvas.Handle, aPartId, aStateId, aRect, out Result);
			return Result;
		}

		/// <summary>
		/// The theme class, part and state BevelXP draws: the edit frame (part 1) in the state the
		/// control is in (disabled 4, read-only 6, focused 5, hot 2, else normal 1).
		/// </summary>
		protected internal virtual void GetXPBevelParams(ref string aClassName, ref int aPartId, ref int aStateId)
		{
			aClassName = "Edit";
			aPartId = 1;
			aStateId = 1;
			if (!Enabled) aStateId = 4;
			else if (GetReadOnly()) aStateId = 6;
			else if (Focused()) aStateId = 5;
			else if (FMouseAbove) aStateId = 2;
		}

		/// <summary>
		/// The colour the control's background is filled with: the face controller's for the
		/// current state when one is set, else Color.
		/// </summary>
		protected internal virtual TColor GetBackColor()
		{
			if (FFaceController != null)
				return FFaceController.GetBackColor(this);
			return Color;
		}

		/// <summary>
		/// The window of the outermost parent (its ParentWindow when hosted in a foreign window),
		/// where dialog messages such as WM_NEXTDLGCTL go.
		/// </summary>
		protected internal uint GetTopParentHandle()
		{
			TWinControl wc = this;
			while (wc.Parent != null) wc = wc.Parent;
			uint Result = wc.ParentWindow;
			if (Result == 0) Result = wc.Handle;
			return Result;
		}

		/// <summary>
		/// Themed drawing needs the control to support it, the application setting and the
		/// per-control flag all at once.
		/// </summary>
		protected internal bool UseXP()
		{
			bool vResult = false;
			if (ControlSupportsXP() && ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.UseXPThemes)
				vResult = FXP;
			return vResult;
		}

		/// <summary>
		/// Themed drawing may paint the parent's background behind the control only when the
		/// control is transparent, themed and offered no background of its own.
		/// </summary>
		protected internal virtual bool XPSupportsTransparency()
		{
			return ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.UseXPThemes && FTransparent && FXP && !BackBitmapCheck();
		}

		/// <summary>
		/// The theme class the control is drawn with when themed; empty for none.
		/// </summary>
		protected internal virtual string GetXPMainThemeClass()
		{
			return "";
		}

		/// <summary>
		/// Opens the theme data of the main theme class when themed drawing is on, closes it when
		/// off, and repaints.
		/// </summary>
		protected internal virtual void DoThemeChanged()
		{
			if (FXPTheme != 0)
			{
				Borland.Vcl.UxTheme.Unit.CloseThemeData(FXPTheme);
				FXPTheme = 0;
			}
			if (UseXP() && GetXPMainThemeClass() != "")
				FXPTheme = Borland.Vcl.UxTheme.Unit.OpenThemeData(Handle, GetXPMainThemeClass());
			if (ControlSupportsXP())
				Invalidate();
		}

		public bool CtlXP
		{
			get { return FXP; }
			set
			{
				// Theme change is raised only when the flag actually changes.
				if (value != FXP)
				{
					FXP = value;
					DoThemeChanged();
				}
			}
		}
		#endregion Themes

		#region Flat look and mouse
		protected internal virtual void MouseEnter()
		{
			FMouseAbove = true;
			if (Enabled && (FOnMouseEnter != null))
				FOnMouseEnter(this);
		}

		protected internal virtual void MouseExit()
		{
			FMouseAbove = false;
			// A flat control that lost the mouse and has no focus goes back to its flat border.
			if (FFlat && !FEntered)
				RestoreBorderBack();
			if (Enabled && (FOnMouseExit != null))
				FOnMouseExit(this);
		}

		/// <summary>
		/// Marks the mouse as above the control without waiting for CM_MOUSEENTER.
		/// </summary>
		protected internal void ForceMouseAbove()
		{
			FMouseAbove = true;
		}

		protected internal override void DoEnter()
		{
			base.DoEnter();
			FEntered = true;
			if (FOnAfterEnter != null) FOnAfterEnter(this);
		}

		protected internal override void DoExit()
		{
			base.DoExit();
			FEntered = false;
			if (FFlat && !FMouseAbove)
				RestoreBorderBack();
			if (FOnAfterExit != null) FOnAfterExit(this);
		}

		/// <summary>
		/// Repaints the border area in its idle (flat) state.
		/// </summary>
		protected internal virtual void RestoreBorderBack()
		{
			Invalidate();
		}

		/// <summary>
		/// Repaints the border area in its raised (hot or focused) state.
		/// </summary>
		protected internal virtual void RestoreBorderFront()
		{
			Invalidate();
		}

		/// <summary>
		/// Called when Flat changes.
		/// </summary>
		protected internal virtual void DoFlatChanged()
		{
			Invalidate();
		}

		/// <summary>
		/// Paints aRect with what lies behind the control: the parent's background when
		/// transparent and one is offered, what the parent drew beneath it when transparent
		/// without one, else the control's color.
		/// </summary>
		protected internal void RepBack(TRect aRect)
		{
			if (FTransparent && BackBitmapCheck())
				BackDrawArea(Canvas, aRect, new TPoint(aRect.Left, aRect.Top), 0);
			else if (!FTransparent)
			{
				Canvas.Brush.Style = TBrushStyle.bsSolid;
				Canvas.Brush.Color = Color;
				Canvas.FillRect(aRect);
			}
		}

		protected internal virtual void DrawDashedFrame()
		{
			TCanvas vC = Canvas;
			vC.Pen.Color = Borland.Vcl.Graphics.TColor.clBlack;
			vC.Pen.Width = 1;
			vC.Pen.Style = TPenStyle.psDash;
			vC.Pen.Mode = TPenMode.pmCopy;
			vC.Brush.Style = TBrushStyle.bsClear;
			vC.Rectangle(0, 0, Width, Height);
		}

		/// <summary>
		/// Fills the client area with the control's color, or with the background behind it
		/// when transparent (the parent's back bitmap, or what the parent drew beneath it).
		/// </summary>
		protected internal virtual void FillControl()
		{
			if (FTransparent && BackBitmapCheck())
				BackDrawArea(Canvas, ClientRect, new TPoint(0, 0), 0);
			else if (!FTransparent)
			{
				TCanvas vC = Canvas;
				vC.Brush.Style = TBrushStyle.bsSolid;
				vC.Brush.Color = Color;
				vC.FillRect(ClientRect);
			}
		}

		/// <summary>
		/// The size grip rectangle (bottom-right corner); empty here.
		/// </summary>
		protected internal virtual TRect GetSizeRect()
		{
			return Borland.Vcl.Types.Unit.Rect(0, 0, 0, 0);
		}

		/// <summary>
		/// The bevel the face controller gives for the control's current state, or null.
		/// </summary>
		protected internal virtual TLMDBevel GetBevel()
		{
			if (FFaceController != null)
				return FFaceController.GetBevel(this);
			return null;
		}

		/// <summary>
		/// The fill object the face controller gives for the control's current state, or null.
		/// </summary>
		protected internal virtual ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject GetFillObject()
		{
			if (FFaceController != null)
				return FFaceController.GetFillObject(this);
			return null;
		}

		/// <summary>
		/// The 3D caption style the face controller gives for the control's current state, or null.
		/// </summary>
		protected internal virtual ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption GetFont3D()
		{
			if (FFaceController != null)
				return FFaceController.GetFont3D(this);
			return null;
		}

		/// <summary>
		/// The font the face controller gives for the control's current state, else the control's own.
		/// </summary>
		protected internal virtual TFont GetFont()
		{
			if (FFaceController != null && FFaceController.GetFont(this) != null)
				return FFaceController.GetFont(this);
			return Font;
		}

		protected internal TLMDBitmapEffectObject GetBackFX()
		{
			// A face controller may give an effect for the current state.
			if (FFaceController != null && FFaceController.GetBackFX(this) != null)
				return FFaceController.GetBackFX(this);
			return FBackFX;
		}

		/// <summary>
		/// Hands the background effect on to the transparent children (BackFXPass).
		/// </summary>
		protected internal virtual void DoForwardBackFX()
		{
			for (int i = 0; i < ControlCount; i++)
			{
				ILMDBackground child = get_Controls(i) as ILMDBackground;
				if (child != null && child.isTransparentSet())
					child.BackUpdate();
			}
		}

		protected internal virtual bool CheckOptimized()
		{
			return FTransparent && ZALNETOR.Vcl.intfZALNETORBackGround.Unit.ZALNETORBackBitmapCheck(this);
		}

		protected internal bool GetTransparent()
		{
			return FTransparent;
		}

		internal void SetTransparent(bool aValue)
		{
			if (aValue != FTransparent)
			{
				FTransparent = aValue;
				if (FTransparent)
					ControlStyle = ControlStyle & (~TControlStyle.csOpaque);
				else
					ControlStyle = ControlStyle | TControlStyle.csOpaque;
				GetChange(null);
			}
		}

		internal void SetFlat(bool aValue)
		{
			if (aValue != FFlat)
			{
				FFlat = aValue;
				DoFlatChanged();
			}
		}

		internal void SetSizeGrip(bool aValue)
		{
			if (aValue != FSizeGrip)
			{
				FSizeGrip = aValue;
				Invalidate();
			}
		}

		internal void SetFaceController(TLMDFaceController aValue)
		{
			if (!object.Equals(aValue, FFaceController))
			{
				if (FFaceController != null)
					FFaceController.UnregisterControl(this);
				FFaceController = aValue;
				if (FFaceController != null)
				{
					FFaceController.RegisterControl(this);
					FFaceController.FreeNotification(this);
				}
				GetChange(null);
			}
		}
		#endregion Flat look and mouse

		#region Image list
		/// <summary>
		/// Unregisters from the old list before switching, so only the current list notifies this
		/// control.
		/// </summary>
		internal void SetImageList(TLMDCustomImageList aValue)
		{
			if (FImageList != null)
				FImageList.UnRegisterChanges(FChangeLink);
			FImageList = aValue;
			if (FImageList != null)
			{
				FImageList.RegisterChanges(FChangeLink);
				FImageList.FreeNotification(this);
			}
			GetIMLChange(null);
		}

		internal void SetIndex(int index, int aValue)
		{
			switch (index)
			{
				case 0:
					// Negative or unchanged values are ignored; index 0 is ImageIndex and 1 is
					// ListIndex.
					if (aValue == FIndex || aValue < 0)
						return;
					FIndex = aValue;
					break;
				case 1:
					if (aValue == FListIndex || aValue < 0)
						return;
					FListIndex = aValue;
					break;
			}
			if (FImageList != null)
				GetIMLChange(null);
		}

		internal void ReadIdent(TReader Reader)
		{
			SetImageList(ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORReadGlobalIdent(Reader));
		}

		internal void WriteIdent(TWriter Writer)
		{
			ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORWriteGlobalIdent(Writer, FImageList);
		}

		internal bool CheckCont()
		{
			return ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORIsGlobalIdent(FImageList);
		}

		/// <summary>
		/// Empty when no list is set or the list rejects the list and item index pair.
		/// </summary>
		public bool IMLEmpty()
		{
			return !((FImageList != null) && FImageList.IsValidItem(FListIndex, FIndex));
		}

		protected internal bool stored_ImageList()
		{
			// Lists in the shared container are written through the custom property instead.
			return (FImageList != null) && (!object.Equals(TComponentHelper.get_Owner(FImageList), ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORContainer));
		}
		#endregion Image list

		#region Overridden
		protected internal override void DefineProperties(TFiler Filer)
		{
			base.DefineProperties(Filer);
			// The extra property is written only when CheckCont says the list is a global one.
			Filer.DefineProperty(Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.ZALNETORBase.Unit.IDS_INTERNAL),
				new TReaderProc(ReadIdent), new TWriterProc(WriteIdent), CheckCont());
		}

		protected internal override void Loaded()
		{
			base.Loaded();
			// Global or collection lists may resolve only after loading, so the change is re-run
			// here.
			if (ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORIsCollectionImageList(FImageList) || ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORIsGlobalIdent(FImageList))
				GetIMLChange(null);
			if (FXP)
				DoThemeChanged();
		}

		protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			if (Operation == TOperation.opRemove)
			{
				if (object.Equals(AComponent, FImageList))
					SetImageList(null);
				if (object.Equals(AComponent, FFaceController))
				{
					FFaceController = null;
					GetChange(null);
				}
			}
		}
		#endregion Overridden

		#region ILMDBackground
		public virtual TBitmap BackBitmap()
		{
			return ZALNETOR.Vcl.intfZALNETORBackGround.Unit.ZALNETORBackBitmap(this);
		}

		public virtual bool BackBitmapCheck()
		{
			return ZALNETOR.Vcl.intfZALNETORBackGround.Unit.ZALNETORBackBitmapCheck(this);
		}

		/// <summary>
		/// Copies a dest-sized block from the background bitmap, starting at the mapped source
		/// point; false when there is no bitmap.
		/// </summary>
		public virtual bool BackDrawArea(TCanvas Canvas, [In] TRect dest, [In] TPoint src, [DefaultParameterValue((ushort)0)] ushort flags)
		{
			if (BackBitmap() != null)
			{
				TPoint vSrcPos = BackMapPoint(src);
				Canvas.CopyRect(dest, BackBitmap().Canvas, Borland.Vcl.Types.Unit.Bounds(vSrcPos.X, vSrcPos.Y, dest.Right - dest.Left, dest.Bottom - dest.Top));
				return true;
			}
			return false;
		}

		public virtual bool isTransparentSet()
		{
			return FTransparent;
		}

		public virtual TPoint BackMapPoint([In] TPoint aValue)
		{
			// Without a usable background bitmap the point is returned unchanged.
			if (ZALNETOR.Vcl.intfZALNETORBackGround.Unit.ZALNETORBackBitmapCheck(this))
				return ZALNETOR.Vcl.intfZALNETORBackGround.Unit.ZALNETORBackMapPoint(this, aValue);
			return aValue;
		}

		[return: Borland.Vcl.Windows.HPALETTE]
		public virtual uint BackBitmapPalette()
		{
			return ZALNETOR.Vcl.intfZALNETORBackGround.Unit.ZALNETORBackBitmapPalette(this);
		}

		/// <summary>
		/// The background behind the control changed: repaint and tell the transparent children.
		/// </summary>
		public virtual void BackUpdate()
		{
			if (((csLoading | csDestroying) & (int)TComponentHelper.get_ComponentState(this)) == 0)
			{
				Invalidate();
				ZALNETOR.Vcl.intfZALNETORBackGround.Unit.ZALNETORBackUpdate(this);
			}
		}

		public virtual TControl BackControl(int index)
		{
			return get_Controls(index);
		}

		public virtual int BackControlCount()
		{
			return ControlCount;
		}
		#endregion ILMDBackground

		#region ILMDFaceController
		// The control's state as its face controller reads it.
		bool ILMDFaceController.fcGetFocused() { return Focused(); }
		bool ILMDFaceController.fcGetMouseAbove() { return FMouseAbove; }
		bool ILMDFaceController.fcGetTransparent() { return FTransparent; }
		bool ILMDFaceController.fcGetEnabled() { return Enabled; }
		bool ILMDFaceController.fcGetBackCtlXP() { return UseXP(); }
		TColor ILMDFaceController.fcGetBackColor() { return Color; }
		bool ILMDFaceController.fcGetBorderCtlXP() { return UseXP(); }
		bool ILMDFaceController.fcGetBorderCtl3D() { return Ctl3D; }
		#endregion ILMDFaceController

		#region Properties
		protected internal String About
		{
			[return: TLMDAboutVar]
			get { return FAbout; }
			[param: TLMDAboutVar]
			set { FAbout = value; }
		}

		protected internal TLMDBitmapEffectObject BackFX
		{
			get { return FBackFX; }
			set { FBackFX.Assign(value); }
		}

		/// <summary>
		/// When set, the background effect is handed on to the transparent children instead of
		/// being applied only to this control's own background.
		/// </summary>
		protected internal bool BackFXPass
		{
			get { return FBackFXPass; }
			set
			{
				if (value != FBackFXPass)
				{
					FBackFXPass = value;
					GetChange(null);
				}
			}
		}

		protected internal TLMDFaceController FaceController
		{
			get { return FFaceController; }
			set { SetFaceController(value); }
		}

		protected internal bool Flat
		{
			get { return FFlat; }
			set { SetFlat(value); }
		}

		[Browsable(false)]
		public bool MouseAbove
		{
			get { return FMouseAbove; }
		}

		[Browsable(false)]
		public bool Entered
		{
			get { return FEntered; }
			set { FEntered = value; }
		}

		protected internal bool SizeGrip
		{
			get { return FSizeGrip; }
			set { SetSizeGrip(value); }
		}

		protected internal bool Transparent
		{
			get { return FTransparent; }
			set { SetTransparent(value); }
		}

		protected internal TLMDCustomImageList ImageList
		{
			get { return FImageList; }
			set { SetImageList(value); }
		}

		protected internal int ImageIndex
		{
			get { return FIndex; }
			set { SetIndex(0, value); }
		}

		protected internal int ListIndex
		{
			get { return FListIndex; }
			set { SetIndex(1, value); }
		}

		/// <summary>
		/// Holds one handler only: adding replaces any earlier handler, and removing clears it only
		/// when the same delegate is passed.
		/// </summary>
		[Browsable(false)]
		protected internal event TNotifyEvent OnMouseEnter
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnMouseEnter(value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if ((object)get_OnMouseEnter() == (object)value)
					set_OnMouseEnter(null);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected internal TNotifyEvent get_OnMouseEnter()
		{
			return FOnMouseEnter;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected internal void set_OnMouseEnter(TNotifyEvent Value)
		{
			FOnMouseEnter = Value;
		}

		[Browsable(false)]
		protected internal event TNotifyEvent OnMouseExit
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnMouseExit(value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if ((object)get_OnMouseExit() == (object)value)
					set_OnMouseExit(null);
			}
		}

		/// <summary>Raised after the control has taken the focus (one handler).</summary>
		[Browsable(false)]
		protected internal event TNotifyEvent OnAfterEnter
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnAfterEnter(value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if ((object)get_OnAfterEnter() == (object)value)
					set_OnAfterEnter(null);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected internal TNotifyEvent get_OnAfterEnter()
		{
			return FOnAfterEnter;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected internal void set_OnAfterEnter(TNotifyEvent Value)
		{
			FOnAfterEnter = Value;
		}

		/// <summary>Raised after the control has lost the focus (one handler).</summary>
		[Browsable(false)]
		protected internal event TNotifyEvent OnAfterExit
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnAfterExit(value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if ((object)get_OnAfterExit() == (object)value)
					set_OnAfterExit(null);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected internal TNotifyEvent get_OnAfterExit()
		{
			return FOnAfterExit;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected internal void set_OnAfterExit(TNotifyEvent Value)
		{
			FOnAfterExit = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected internal TNotifyEvent get_OnMouseExit()
		{
			return FOnMouseExit;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected internal void set_OnMouseExit(TNotifyEvent Value)
		{
			FOnMouseExit = Value;
		}
		#endregion Properties

		static TLMDCustomControl()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}
}
