/*
 * Fills the background of the owning form by intercepting the form's window messages. Enabled
 * gates all of this: when it is false every message goes straight to the base handler.
 * WM_ERASEBKGND is routed to PaintClientArea, which draws only in owner-draw mode through the
 * OnPaint handler. Size, scroll and palette messages invalidate the window and call BackUpdate so
 * that controls using this object as their background repaint. An optional image list is tracked
 * through a change link and free notification, and is cleared if the list is removed. Through the
 * ILMDBackground methods, controls can copy areas from the back bitmap.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Forms;

namespace ZALNETOR.Vcl.ZALNETORCustomFormFill
{
	/// <summary>
	/// Base class for TLMDFormFill and other
	/// form's background fill components.
	/// </summary>
	public partial class TLMDCustomFormFill : ZALNETOR.Vcl.ZALNETORWndProcComponent.TLMDWndProcComponent, ZALNETOR.Vcl.intfZALNETORBackGround.ILMDBackground
	{
		/// <summary>
		/// Image list supplying the background item; changes to it arrive through FChangeLink, and
		/// its removal arrives through Notification.
		/// </summary>
		internal ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList FImageList;
		/// <summary>
		/// Change link registered with FImageList; its OnChange is wired to GetIMLChange in the
		/// constructor and cleared in Dispose.
		/// </summary>
		internal ZALNETOR.Vcl.ZALNETORBaseController.TLMDChangeLink FChangeLink;
		/// <summary>
		/// Item indices into the image list (ImageIndex and ListIndex); SetIndex keeps them
		/// non-negative.
		/// </summary>
		internal int FIndex, FListIndex;
		internal TLMDPaintMode FPaintMode;
		/// <summary>
		/// FFlag is set to true whenever the fill changes or the form is resized; EraseBack selects
		/// whether a resize also erases the window.
		/// </summary>
		internal bool FDefaultFill, FFlag, FBuffered, EraseBack;
		/// <summary>
		/// Back bitmap exposed through the background interface; DestroyBuffer frees it and resets
		/// it to null.
		/// </summary>
		internal Borland.Vcl.Graphics.TBitmap FBack;
		internal TLMDPaintEvent FOnPaint;

		/// <summary>
		/// Unregisters from the old list before switching, so the old list stops notifying this
		/// component; the new list gets both change registration and free notification.
		/// </summary>
		internal void SetImageList(ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList aValue)
		{
			if (FImageList != null)
				FImageList.UnRegisterChanges(FChangeLink);
			FImageList = aValue;
			if (FImageList != null)
			{
				FImageList.RegisterChanges(FChangeLink);
				FImageList.FreeNotification(this);
			}
			// Repaints even when the list was cleared, so the old image disappears.
			GetIMLChange(null);
		}
		
		/// <summary>
		/// Index 0 selects ImageIndex and index 1 selects ListIndex; any other index changes
		/// nothing but still triggers a repaint when a list is assigned.
		/// </summary>
		internal void SetIndex(int index, int aValue)
		{
			switch (index) 
			{
				case 0:
				
					// A negative value or an unchanged value returns early, without a repaint. For
					// example, setting ImageIndex to -1 leaves FIndex at its old value.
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
		
		/// <summary>
		/// Restores an image list that was streamed as a global identifier through the extra
		/// property added in DefineProperties.
		/// </summary>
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
		/// True only when a list is set and its owner is not the shared container; stored_ImageList
		/// uses this to decide whether ImageList is written normally.
		/// </summary>
		internal bool HasControl()
		{
			return FImageList != null && !(object.Equals(TComponentHelper.get_Owner(FImageList), ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORContainer));
		}
		
		internal void SetPaintMode(TLMDPaintMode aValue)
		{
			if (FPaintMode != aValue)
			{
				FPaintMode = aValue;
				GetChange(null);
			}
		}
		
		/// <summary>
		/// True when no list is set, or when the list reports the (FListIndex, FIndex) pair as
		/// invalid.
		/// </summary>
		protected internal bool IMLEmpty()
		{
			return !((FImageList != null) && FImageList.IsValidItem(FListIndex, FIndex));
		}
		
		/// <summary>
		/// Skipped while disabled or at design time; otherwise it drops the cached back bitmap,
		/// marks the fill as changed and repaints the owner window.
		/// </summary>
		protected internal override void GetChange(object Sender)
		{
			if (Enabled) 
			{
				if (((int)TComponentHelper.get_ComponentState(this) & (int)TComponentState.csDesigning) == 0)
				{
					DestroyBuffer();
					FFlag = true;
					Invalidate(true);
				}
			}
		}
		
		protected internal virtual void GetIMLChange(object Sender)
		{
			Invalidate(true);
		}
		
		/// <summary>
		/// The base initialisation runs only while enabled, and the repaint is deferred while the
		/// component is still loading from a stream.
		/// </summary>
		protected internal override void Init()
		{
			if (Enabled) 
			{
				base.Init();
				if (((int)TComponentHelper.get_ComponentState(this) & (int)TComponentState.csLoading) == 0)
					Invalidate(true);
			}
		}
		
		protected internal void DestroyBuffer()
		{
			if (FBack != null) 
			{
				// FreeAndNil takes an object reference, so the bitmap goes through a temporary;
				// after the call the cast yields null, which leaves FBack cleared.
				object TmpBackValue_ = FBack;
				Borland.Vcl.SysUtils.Unit.FreeAndNil(ref TmpBackValue_);
				FBack = TmpBackValue_ as Borland.Vcl.Graphics.TBitmap;
			}
		}
		
		/// <summary>
		/// The flag argument is not consulted; the whole client area is always invalidated with
		/// erase requested, unless the component is being destroyed or no window handle exists yet.
		/// </summary>
		protected internal void Invalidate(bool flag)
		{
			if (((int)TComponentHelper.get_ComponentState(this) & (int)TComponentState.csDestroying) == 0 && WndHandle != 0) 
				Borland.Vcl.Windows.Unit.InvalidateRect(WndHandle, IntPtr.Zero, unchecked((Borland.Delphi.System.LongBool)(-1)));
		}
		
		/// <summary>
		/// Returns true only when it has painted; a false result makes WndProc pass the erase
		/// message on, so every paint mode other than pcOwnerDraw, and owner-draw without a
		/// handler, gets default erasing. Nothing is painted while loading or destroying.
		/// </summary>
		protected internal virtual bool PaintClientArea([Borland.Vcl.Windows.HDC] uint DC)
		{
			Borland.Vcl.Graphics.TCanvas ZALNETORTemporalCanvas;
			bool Result = false;
			if (((int)TComponentHelper.get_ComponentState(this) & (int)(TComponentState.csLoading | TComponentState.csDestroying)) == 0) 
			
				switch (FPaintMode) 
				{
					case TLMDPaintMode.pcOwnerDraw:
					
						if (FOnPaint != null) 
						{
							ZALNETORTemporalCanvas = new Borland.Vcl.Graphics.TCanvas();
							ZALNETORTemporalCanvas.Handle = DC;
							try
							{
								// The form colour is laid down first so the handler starts from a
								// filled client area; with DefaultFill false it receives the raw
								// DC contents.
								if (FDefaultFill) 
								{
									TForm WndOwner_ = WndOwner;
									ZALNETORTemporalCanvas.Brush.Color = WndOwner_.Color;
									ZALNETORTemporalCanvas.FillRect(WndOwner_.ClientRect);
								}
								// The handler gets the owner's full client rectangle in client
								// coordinates, for example (0, 0, 640, 480) for a 640x480 client.
								FOnPaint(this, ZALNETORTemporalCanvas, Borland.Vcl.Types.Unit.Rect(0, 0, WndOwner.ClientWidth, WndOwner.ClientHeight));
								Result = true;
							}
							finally
							{
								// Detaches the DC, which belongs to the erase message, before the
								// temporary canvas is freed.
								ZALNETORTemporalCanvas.Handle = 0;
								ZALNETORTemporalCanvas.Free();
							}
						}
					
						break;
					
				}
			
			return Result;
		}
		
		protected internal override void RestoreState()
		{
			base.RestoreState();
			Invalidate(true);
		}
		
		protected internal override void WndProc(ref Borland.Vcl.Messages.TMessage Message)
		{
			if (!Enabled) 
			
				base.WndProc(ref Message);
			else
			{
				switch (Message.Msg) 
				{
					case (int) Borland.Vcl.Messages.Unit.WM_ERASEBKGND:
					
						// A result of 1 tells Windows the background was erased, which suppresses
						// default erasing.
						if (PaintClientArea(new Borland.Vcl.Messages.TWMEraseBkgnd(Message).DC)) 
						
							Message.Result = 1;
						else
							base.WndProc(ref Message);
					
						break;
					
					case (int) Borland.Vcl.Messages.Unit.WM_SIZE:
					
						FFlag = true;
						// The erase argument follows EraseBack: true becomes -1 and false becomes
						// 0, so by default a resize repaints without erasing.
						if (WndHandle != 0) 
						
							Borland.Vcl.Windows.Unit.InvalidateRect(WndHandle, IntPtr.Zero, (Borland.Delphi.System.LongBool)(-((EraseBack) ? 1 : 0)));
						BackUpdate();
						base.WndProc(ref Message);
					
						break;
					
					case (int) Borland.Vcl.Messages.Unit.WM_HSCROLL:
					
					case (int) Borland.Vcl.Messages.Unit.WM_VSCROLL:
					
						if (WndHandle != 0) 
						{
							// Scrolling invalidates without erasing, and background users are
							// refreshed only when a handle exists.
							Borland.Vcl.Windows.Unit.InvalidateRect(WndHandle, IntPtr.Zero, (Borland.Delphi.System.LongBool)0);
							BackUpdate();
						}
						base.WndProc(ref Message);
					
						break;
					
					case (int) Borland.Vcl.Messages.Unit.WM_PALETTECHANGED:
					
						// A palette change can alter how bitmap colours map, so both the form and
						// the background users repaint.
						Invalidate(true);
						BackUpdate();
						base.WndProc(ref Message);
					
						break;
					
					default:
					
						base.WndProc(ref Message);
					
						break;
					
				}
			}
		}
		
		/// <summary>
		/// Adds a stream property, named by IDS_INTERNAL, that is written only when CheckCont
		/// reports the list as a global identifier; ReadIdent and WriteIdent handle it.
		/// </summary>
		protected internal override void DefineProperties(TFiler Filer)
		{
			base.DefineProperties(Filer);
			Filer.DefineProperty(Borland.Delphi.System.Unit.ShortStringToString(Vcl.ZALNETORBase.Unit.IDS_INTERNAL), ReadIdent, WriteIdent, CheckCont());
		}
		
		/// <summary>
		/// When the assigned list is being destroyed, the reference is dropped through SetImageList
		/// so the change link is unregistered and the form repaints.
		/// </summary>
		protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.Classes.TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			if (Operation == Borland.Vcl.Classes.TOperation.opRemove) 
			
				if (object.Equals(AComponent, FImageList)) 
				
					SetImageList(null);
		}
		
		/// <summary>
		/// Defaults are pcControl mode, DefaultFill on and no image list, so the new component
		/// paints nothing itself until it is configured.
		/// </summary>
		public TLMDCustomFormFill(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
			FPaintMode = TLMDPaintMode.pcControl;
			FDefaultFill = true;
			FFlag = false;
			EraseBack = false;
			FChangeLink = new ZALNETOR.Vcl.ZALNETORBaseController.TLMDChangeLink();
			FChangeLink.set_OnChange(GetIMLChange);
			FImageList = null;
			FIndex = 0;
			FListIndex = 0;
			FBuffered = false;
			FBack = null;
		}
		
		public override void Dispose()
		{
			if (!(Disposed_)) 
			{
				// The handler is detached before the link is freed, so no change callback can
				// reach a component that is being disposed.
				FChangeLink.set_OnChange(null);
				object TmpChangeLinkValue_ = FChangeLink;
				Borland.Vcl.SysUtils.Unit.FreeAndNil(ref TmpChangeLinkValue_);
				FChangeLink = TmpChangeLinkValue_ as ZALNETOR.Vcl.ZALNETORBaseController.TLMDChangeLink;
				DestroyBuffer();
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		protected internal bool Buffered
		{
			get
			{
				return FBuffered;
			}
			
			set
			{
				FBuffered = value;
			}
		}
		
		public Borland.Vcl.Graphics.TBitmap BackBitmap()
		{
			return FBack;
		}
		
		public bool BackBitmapCheck()
		{
			return FBack != null;
		}
		
		/// <summary>
		/// Copies a rectangle the size of dest from the back bitmap, starting at the mapped src
		/// point. For example, dest (10,10,60,40) with src (5,5) copies Bounds(5,5,50,30). Returns
		/// false when there is no bitmap.
		/// </summary>
		public bool BackDrawArea(Borland.Vcl.Graphics.TCanvas Canvas, [In] Borland.Vcl.Types.TRect dest, [In] Borland.Vcl.Types.TPoint src, ushort flags)
		{
			bool Result = false;
			if (BackBitmapCheck()) 
			{
				Result = true;
				Borland.Vcl.Types.TPoint Pt = BackMapPoint(src);
				Canvas.CopyRect(dest, FBack.Canvas, Borland.Vcl.Types.Unit.Bounds(Pt.X, Pt.Y, dest.Right - dest.Left, dest.Bottom - dest.Top));
			}
			return Result;
		}
		
		public bool isTransparentSet()
		{
			return false;
		}
		
		/// <summary>
		/// Identity mapping: back-bitmap coordinates equal the points passed in.
		/// </summary>
		public Borland.Vcl.Types.TPoint BackMapPoint([In] Borland.Vcl.Types.TPoint aValue)
		{
			return aValue;
		}
		
		[return: Borland.Vcl.Windows.HPALETTE]
		public uint BackBitmapPalette()
		{
			uint Result = 0;
			if (BackBitmapCheck()) 
				Result = BackBitmap().Palette;
			return Result;
		}
		
		/// <summary>
		/// Passes this object and the owner form to the shared background update routine.
		/// </summary>
		public void BackUpdate()
		{
			ZALNETOR.Vcl.intfZALNETORBackGround.Unit.ZALNETORBackUpdate(this, WndOwner);
		}
		
		/// <summary>
		/// Index must lie within 0 to BackControlCount()-1 of the owner form.
		/// </summary>
		public Borland.Vcl.Controls.TControl BackControl(int index)
		{
			return WndOwner.get_Controls(index);
		}
		
		public int BackControlCount()
		{
			return WndOwner.ControlCount;
		}
		
		[Browsable(true)]
		[Vcl.ZALNETORBase.TLMDAboutVar]
		public string About
		{
			[return: Vcl.ZALNETORBase.TLMDAboutVar]
			get
			{
				return base.About;
			}
			
			[param: Vcl.ZALNETORBase.TLMDAboutVar]
			set
			{
				base.About = value;
			}
		}
		
		/// <summary>
		/// When DefaultFill is True (default) component is filling background with 
		/// WndOwner.Color before OnPaint call; otherwise, OnPaint handler will receive 
		/// raw canvas.
		/// </summary>
		[System.ComponentModel.DefaultValue((short)(-1))]
		[Browsable(true)]
		public bool DefaultFill
		{
			get
			{
				return FDefaultFill;
			}
			
			set
			{
				FDefaultFill = value;
			}
		}
		
		/// <summary>
		/// The Enabled property determines whether the component handles any messages.
		/// </summary>
		[System.ComponentModel.DefaultValue((short)(-1))]
		[Browsable(true)]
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
		
		/// <summary>
		/// ImageList source.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList get_ImageList()
		{
			return FImageList;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_ImageList(ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList aValue)
		{
			SetImageList(aValue);
		}
		
		/// <summary>
		/// Serialization predicate for ImageList; see HasControl.
		/// </summary>
		public bool stored_ImageList()
		{
			return HasControl();
		}
		
		/// <summary>
		/// If ImageList is not null, the item with index ImageIndex will be used in filling 
		/// background.
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Browsable(true)]
		public int ImageIndex
		{
			get
			{
				return FIndex;
			}
			
			set
			{
				SetIndex(0, value);
			}
		}
		
		/// <summary>
		/// If ImageList.ItemMode is itmList, the item with index ListIndex will be used in filling 
		/// background.
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Browsable(true)]
		public int ListIndex
		{
			get
			{
				return FListIndex;
			}
			
			set
			{
				SetIndex(1, value);
			}
		}
		
		/// <summary>
		/// When PaintMode is pcOwnerDraw, OnPaint event handler called each
		/// time the form's background is erased.
		/// </summary>
		[System.ComponentModel.DefaultValue((short)1)]
		[Browsable(true)]
		public TLMDPaintMode PaintMode
		{
			get
			{
				return FPaintMode;
			}
			
			set
			{
				SetPaintMode(value);
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TLMDPaintEvent get_OnPaint()
		{
			return FOnPaint;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnPaint(TLMDPaintEvent Value)
		{
			FOnPaint = Value;
		}
		
		/// <summary>
		/// OnPaint event occurs when component need to fill form's background.
		/// </summary>
		public event TLMDPaintEvent OnPaint
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Only a single handler is held, so each add replaces any previous handler.
				set_OnPaint(value);
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Clears the handler only when the one being removed is the current handler.
				if (get_OnPaint() == value)
					set_OnPaint(null); 
				}
			}
		
		/// <summary>
		/// Forces the unit's static initialisation to run before this class is used.
		/// </summary>
		static TLMDCustomFormFill()
		{
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomFormFill.Unit).TypeHandle);
		}
		
		/// <summary>
		/// Class wrap.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class FormFillFactory : ZALNETOR.Vcl.ZALNETORWndProcComponent.TLMDWndProcComponent.WndProcComponentFactory
		{
			/// <summary>
			/// Shared factory instance created by the static constructor; it records this type and
			/// chains to the parent factory.
			/// </summary>
			public static new FormFillFactory Instance;
			public FormFillFactory()
				: base()
			{
				FInstanceTypeHandle = typeof(TLMDCustomFormFill).TypeHandle;
				FClassParent = ZALNETOR.Vcl.ZALNETORWndProcComponent.TLMDWndProcComponent.WndProcComponentFactory.Instance;
			}
			
			/// <summary>
			/// Creates the singleton first and then makes sure the outer class's static
			/// initialisation has run.
			/// </summary>
			static FormFillFactory()
			{
				Instance = new TLMDCustomFormFill.FormFillFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TLMDCustomFormFill).TypeHandle);
			}
			
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDCustomFormFill(AOwner);
			}
		}
	}
}
