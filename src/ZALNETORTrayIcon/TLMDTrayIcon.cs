/*
 * Shows an icon in the shell notification area through Shell_NotifyIcon, owned by a hidden window
 * whose procedure turns the shell's callback messages into mouse, click and popup events. Setting
 * Active adds the icon and hides the application window; clearing it does the reverse. Loaded
 * applies the initial Active state once streaming ends. When Animated, a timer of the chosen
 * TimerMode steps through the frames of one image list entry and pushes each as the icon. The
 * WndProc override hides the owner on minimize, can turn a close into a hide, and re-adds the icon
 * when the taskbar is recreated.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.ImgList;
using Borland.Vcl.Menus;
using Borland.Vcl.Messages;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.SysUtils;
using Borland.Vcl.WinUtils;
using Borland.Vcl.Windows;
using Borland.Vcl.ShellAPI;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORBaseController;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORTimer;
using ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETOR.Vcl.ZALNETORWndProcComponent;


namespace ZALNETOR.Vcl.ZALNETORTrayIcon
{
//----------------- TLMDTrayIcon ---------------------------------------------

public partial class TLMDTrayIcon : TLMDWndProcComponent
{
	/// <summary>
	/// Bits tested in the component state by HasComponentState; ComponentStateLoading marks
	/// streaming, ComponentStateDesigning the designer.
	/// </summary>
	private const int ComponentStateLoading = 1;
	private const int ComponentStateDesigning = 16;
	/// <summary>
	/// Passed to the shell as uCallbackMessage and matched in NewWndProc, so both must use this one
	/// value.
	/// </summary>
	private const uint NotifyIconCallbackMessage = 1125;

	internal TLMDCustomImageList FImageList;
	internal TLMDChangeLink FChangeLink;
	internal bool FActive;
	internal string FHint;
	internal TIcon FIcon;
	internal TPopupMenu FPopUpMenu;
	internal TLMDTimerMode FTimerMode;
	internal TThreadPriority FThreadPriority;
	internal TLMDTimerInterval FInterval;
	internal bool FAnimated;
	/// <summary>
	/// Hidden window from AllocateHWnd; the icon is registered under this handle with ID 0, so add,
	/// modify and delete must all use it.
	/// </summary>
	internal int FWindowHandle;
	/// <summary>
	/// FTimerId serves tmNormal and tmGlobalTimer, FTimer tmThreaded and tmHiPerf; ActivateTimer
	/// creates only the one for the current mode.
	/// </summary>
	internal TLMDTimer FTimerId;
	internal TLMDHiTimer FTimer;
	/// <summary>
	/// FCounter is the next frame to show within image list entry FListIndex.
	/// </summary>
	internal int FCounter;
	internal int FListIndex;
	/// <summary>
	/// Backs ShowMinimizedIcon: when set, the application window is shown rather than hidden.
	/// </summary>
	internal bool FMinimized;
	internal bool FNoClose;
	internal bool FInternalShow;
	internal TNotifyEvent FOnClick;
	internal TNotifyEvent FOnDblClick;
	internal TMouseEvent FOnMouseDown;
	internal TMouseMoveEvent FOnMouseMove;
	internal TMouseEvent FOnMouseUp;
	internal TNotifyEvent FOnPopUp;
	internal TNotifyEvent FOnNoClose;

	[System.Runtime.InteropServices.ComVisible(false)]
	[CLSCompliant(false)]
	public class TrayIconClassFactory : TLMDWndProcComponent.WndProcComponentFactory
	{
		public static new TrayIconClassFactory Instance;
		public TrayIconClassFactory()
		{
			FInstanceTypeHandle = typeof(TLMDTrayIcon).TypeHandle;
			FClassParent = TLMDWndProcComponent.WndProcComponentFactory.Instance;
		}
		static TrayIconClassFactory()
		{
			Instance = new TrayIconClassFactory();
			RuntimeHelpers.RunClassConstructor(typeof(TLMDTrayIcon).TypeHandle);
		}
		public override object CreateInstance(Component AOwner)
		{
			return new TLMDTrayIcon(AOwner);
		}
	}

	/// <summary>
	/// The hidden window's procedure. The shell reports mouse actions on the tray icon with the
	/// callback message, the mouse message in LParam; they become the mouse events, OnClick on a
	/// left button release, OnDblClick, and on a right button release OnPopUp and the popup menu
	/// at the mouse position.
	/// </summary>
	internal void NewWndProc(ref TMessage Message)
	{
		if (Message.Msg != (int)NotifyIconCallbackMessage)
			return;
		// The position comes from the current cursor in screen coordinates, not from the message,
		// and the shift state is always empty.
		Borland.Vcl.Types.TPoint pt;
		Borland.Vcl.Windows.Unit.GetCursorPos(out pt);
		TShiftState shift = default(TShiftState);
		switch (Message.LParam)
		{
			case Borland.Vcl.Messages.Unit.WM_MOUSEMOVE:
			if (FOnMouseMove != null)
				FOnMouseMove(this, shift, pt.X, pt.Y);
			break;
			case Borland.Vcl.Messages.Unit.WM_LBUTTONDOWN:
			if (FOnMouseDown != null)
				FOnMouseDown(this, TMouseButton.mbLeft, shift, pt.X, pt.Y);
			break;
			case Borland.Vcl.Messages.Unit.WM_RBUTTONDOWN:
			if (FOnMouseDown != null)
				FOnMouseDown(this, TMouseButton.mbRight, shift, pt.X, pt.Y);
			break;
			case Borland.Vcl.Messages.Unit.WM_LBUTTONUP:
			if (FOnMouseUp != null)
				FOnMouseUp(this, TMouseButton.mbLeft, shift, pt.X, pt.Y);
			if (FOnClick != null)
				FOnClick(this);
			break;
			case Borland.Vcl.Messages.Unit.WM_LBUTTONDBLCLK:
			if (FOnDblClick != null)
				FOnDblClick(this);
			break;
			case Borland.Vcl.Messages.Unit.WM_RBUTTONUP:
			if (FOnMouseUp != null)
				FOnMouseUp(this, TMouseButton.mbRight, shift, pt.X, pt.Y);
			if (FOnPopUp != null)
				FOnPopUp(this);
			if (FPopUpMenu != null)
			{
				// The hidden window comes to the front first, so the menu closes when the user
				// clicks elsewhere.
				Borland.Vcl.Windows.Unit.SetForegroundWindow(FWindowHandle);
				FPopUpMenu.Popup(pt.X, pt.Y);
			}
			break;
		}
	}

	private bool HasComponentState(int flag)
	{
		return ((int)TComponentHelper.get_ComponentState(this) & flag) != 0;
	}

	internal void SetImageList(TLMDCustomImageList aValue)
	{
		// The change link moves from the old list to the new one, and FreeNotification makes
		// Notification clear the reference when the list is freed; GetChange then runs as for any
		// list change.
		if (FImageList != null)
		{
			FImageList.UnRegisterChanges(FChangeLink);
		}
		
		FImageList = aValue;
		if (FImageList != null)
		{
			FImageList.RegisterChanges(FChangeLink);
			FImageList.FreeNotification(this);
		}		
		GetIMLChange(null);
	}

	internal void SetActive(bool aValue)
	{
		// Acts only with new-style controls and on a real change; at design time just the flag is
		// stored.
		if ((Borland.Vcl.Controls.Unit.NewStyleControls) && (aValue != FActive))
		{
			FActive = aValue;
			if (!HasComponentState(ComponentStateDesigning))
			{
				if (FActive)
				{
					Enabled = true;
					// The application window is hidden and the main form kept from showing;
					// ProcessMessages lets pending messages run before the icon is added.
					Borland.Vcl.Forms.Unit.Application.ShowMainForm = false;
					Borland.Vcl.Windows.Unit.ShowWindow(Borland.Vcl.Forms.Unit.Application.Handle, Borland.Vcl.Windows.Unit.SW_HIDE);
					Borland.Vcl.Forms.Unit.Application.ProcessMessages();
					// Create Tray-Icon
					ActivateTimer();
					NotifyIcon(Borland.Vcl.ShellAPI.Unit.NIM_ADD);
					EnableTimer(true);
				}
				else
				{
					Enabled = false;
					Borland.Vcl.Forms.Unit.Application.ShowMainForm = true;
					Borland.Vcl.Windows.Unit.ShowWindow(Borland.Vcl.Forms.Unit.Application.Handle, Borland.Vcl.Windows.Unit.SW_SHOWNORMAL);
					// Remove Tray-Icon
					NotifyIcon(Borland.Vcl.ShellAPI.Unit.NIM_DELETE);
					DeActivateTimer(FTimerMode);
				}
			}
		}
	}

	
	internal void SetHint(string aValue)
	{
		// Null and empty count as equal, and while loading the value is stored even if unchanged.
		// A live icon gets the new tip at once.
		if (((aValue ?? "") != (FHint ?? "")) || HasComponentState(ComponentStateLoading))
		{
			FHint = aValue;
			if (FActive)
			{
				NotifyIcon(Borland.Vcl.ShellAPI.Unit.NIM_MODIFY);
			}
		}
	}

	
	internal void SetIcon(TIcon aValue)
	{ 
		// Copies the image into the owned icon rather than keeping the caller's object; its
		// OnChange handler IconChanged updates a live tray icon.
		FIcon.Assign(aValue);
	}

	
	internal void SetPopUpMenu(TPopupMenu aValue)
	{
		if (!(object.Equals(FPopUpMenu, aValue)))
		{
			FPopUpMenu = aValue;
			// FreeNotification lets Notification clear this reference when the menu is freed.
			if (aValue != null)
			{
				aValue.FreeNotification(this);
			}
		}
	}

	
	internal void SetTimerMode(TLMDTimerMode aValue)
	{
		if (FTimerMode != aValue)
		{
			// While streaming only the mode is stored. Otherwise the old mode's timer is freed
			// before the field changes, since DeActivateTimer picks the timer by the mode it is
			// given.
			if (HasComponentState(ComponentStateLoading))
			{
				FTimerMode = aValue;
			}
			else
			{
				DeActivateTimer(FTimerMode);
				FTimerMode = aValue;
				ActivateTimer();
			}
		}
	}

	
	internal void SetThreadPriority(TThreadPriority aValue)
	{
		if (aValue != FThreadPriority)
		{
			FThreadPriority = aValue;
		}
	}

	
	internal void SetInterval(TLMDTimerInterval aValue)
	{
		// The interval is only stored; EnableTimer applies it to the timer the next time it is
		// enabled.
		if (aValue != FInterval)
		{
			if (HasComponentState(ComponentStateLoading))
			{
				FInterval = aValue;
			}
			else
			{
				FInterval = aValue;
			}
		}
	}

	
	internal void SetAnimated(bool aValue)
	{
		// Turning animation on creates and starts the timer from frame 0; turning it off frees it.
		if (aValue != FAnimated)
		{
			FAnimated = aValue;
			if (FAnimated)
			{
				ActivateTimer();
				EnableTimer(true);
			}
			else
			{
				DeActivateTimer(FTimerMode);
			}
		}
	}

	
	internal void GetIMLChange(object Sender)
	{
		GetChange(Sender);
	}

	
	internal void NotifyIcon(ushort aValue)
	{
		// aValue is the shell command such as NIM_ADD, NIM_MODIFY or NIM_DELETE. The data names
		// the hidden window and ID 0, the callback message, the current icon and the hint as tip.
		// Nothing is sent at design time.
		_NOTIFYICONDATA Icon = new _NOTIFYICONDATA();
        if (!HasComponentState(ComponentStateDesigning))
        {
            Icon.Wnd = FWindowHandle;
            Icon.uID = 0;
            Icon.uFlags = Borland.Vcl.ShellAPI.Unit.NIF_MESSAGE | Borland.Vcl.ShellAPI.Unit.NIF_ICON | Borland.Vcl.ShellAPI.Unit.NIF_TIP;
            Icon.uCallbackMessage = NotifyIconCallbackMessage;
            Icon.hIcon = FIcon.Handle;
            Icon.szTip = FHint;
            Icon.cbSize = (uint)ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORSizeOfStruct(Icon);
            Borland.Vcl.ShellAPI.Unit.Shell_NotifyIcon((uint)aValue, ref Icon);
        }
	}

	
	internal void IconChanged(object Sender)
	{
		// Runs through FIcon.OnChange and pushes the new image only when the icon is live and not
		// in the designer.
		if ((!HasComponentState(ComponentStateDesigning)) && (FActive))
		{
			NotifyIcon(Borland.Vcl.ShellAPI.Unit.NIM_MODIFY);
		}
	}

	
	internal void ActivateTimer()
	{
		// Does nothing unless Animated; an existing timer is kept, so repeated calls create no
		// second one.
		if (FAnimated == true)
		{
			switch (FTimerMode)
			{
				case TLMDTimerMode.tmNormal:
				case TLMDTimerMode.tmGlobalTimer:
				if (FTimerId == null)
				{
					// The last argument selects the global timer for tmGlobalTimer.
					FTimerId = new TLMDTimer((ushort)FInterval, GetTimer, false, (bool)(FTimerMode == TLMDTimerMode.tmGlobalTimer));
				}
				break;
				case TLMDTimerMode.tmThreaded:
				case TLMDTimerMode.tmHiPerf:
				if (FTimer == null)
				{
					FTimer = new TLMDHiTimer(this);
					FTimer.set_OnTimer(GetTimer);
					// Both high-performance modes share TLMDHiTimer; only tmThreaded runs it on a
					// thread.
					FTimer.UseThread = (bool)(FTimerMode == TLMDTimerMode.tmThreaded);
				}
				break;
			}
		}
	}

	
	internal void DeActivateTimer(TLMDTimerMode aValue)
	{
		// The mode comes from the caller so SetTimerMode can free the old mode's timer. FreeAndNil
		// goes through an object variable because it takes a ref to object.
		switch (aValue)
		{
			case TLMDTimerMode.tmNormal:
			case TLMDTimerMode.tmGlobalTimer:
			if (FTimerId != null)
			{
                object TempVar = (object)FTimerId as object;

                Borland.Vcl.SysUtils.Unit.FreeAndNil(ref TempVar);
                FTimerId = TempVar as TLMDTimer;
			}
			break;
			case TLMDTimerMode.tmThreaded:
			case TLMDTimerMode.tmHiPerf:
			if (FTimer != null)
			{
				FTimer.Free();
			}
			FTimer = null;
			break;
		}
	}

	
	internal void EnableTimer(bool aValue)
	{
		if (FAnimated == true)
		{
			// Each enable or disable restarts the animation at the first frame.
			FCounter = 0;
			switch (FTimerMode)
			{
				case TLMDTimerMode.tmNormal:
				case TLMDTimerMode.tmGlobalTimer:
				// Interval and thread priority are applied only when enabling, so changes made
				// while the timer runs wait for the next enable.
				if (aValue == true)
				{
					FTimerId.Interval = (ushort)FInterval;
				}
				FTimerId.Enabled = aValue;
				break;
				case TLMDTimerMode.tmThreaded:
				case TLMDTimerMode.tmHiPerf:
				if (aValue == true)
				{
					FTimer.Interval = (ushort)FInterval;
					FTimer.ThreadPriority = FThreadPriority;
				}
				FTimer.Enabled = aValue;
				break;
			}
		}
	}

	
	internal void GetTimer(object Sender)
	{
		TBitmap Bitmap;
		_NOTIFYICONDATA TrayIcon = new _NOTIFYICONDATA();
		if ((ImageList != null) && (!HasComponentState(ComponentStateDesigning)))
		{
			TrayIcon.Wnd = FWindowHandle;
			TrayIcon.uID = 0;
			TrayIcon.uFlags = Borland.Vcl.ShellAPI.Unit.NIF_MESSAGE | Borland.Vcl.ShellAPI.Unit.NIF_ICON | Borland.Vcl.ShellAPI.Unit.NIF_TIP;
			TrayIcon.uCallbackMessage = NotifyIconCallbackMessage;
            TrayIcon.cbSize = (uint)ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORSizeOfStruct(TrayIcon);
            TrayIcon.szTip = FHint;
			// Each tick draws frame FCounter of entry FListIndex into a 16 by 16 bitmap, converts
			// it to an icon handle, sends it with NIM_MODIFY and destroys the handle right after
			// the call.
			Bitmap = new TBitmap();
			try
			{
				Bitmap.Width = 16;
				Bitmap.Height = 16;
				FImageList.GetBitmapItem(FListIndex, FCounter, Bitmap);
				ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBitmap2Icon(Bitmap, ref TrayIcon.hIcon, 16, 16);
				Borland.Vcl.ShellAPI.Unit.Shell_NotifyIcon(Borland.Vcl.ShellAPI.Unit.NIM_MODIFY, ref TrayIcon);
				Borland.Vcl.Windows.Unit.DestroyIcon(TrayIcon.hIcon);
				FCounter++;
				// Wraps to the first frame: with 4 frames, FCounter goes from 3 to 4 and then back
				// to 0.
				if (FCounter >= ImageList.ItemCount(FListIndex))
				{
					FCounter = 0;
				}
			}
			finally
			{
				// The bitmap is freed even when drawing or the shell call throws.
				Bitmap.Free();
			}
		}
	}

	
	protected internal override void WndProc(ref TMessage Message)
	{
		// During destruction every message goes straight to the base handler.
		if (FDestroying)
		{
			base.WndProc(ref Message);
		}
        else if (Message.Msg == ZALNETOR.Vcl.ZALNETORTrayIcon.Unit.WM_TASKBARCREATED && FActive == true)
        {
            // After the taskbar is recreated the icon is gone. Clearing FActive first makes
            // SetActive see a change and run the full add sequence again, including a fresh timer.
            FActive = false;
            Enabled = false;
            Borland.Vcl.Windows.Unit.ShowWindow(Borland.Vcl.Forms.Unit.Application.Handle, Borland.Vcl.Windows.Unit.SW_SHOWNORMAL);
            DeActivateTimer(FTimerMode);
            Active = true;
        }
		else
		{
            switch (Message.Msg)
            {
                case Borland.Vcl.Messages.Unit.WM_SHOWWINDOW:
                // On a show with the icon active, the application window is hidden again unless
                // ShowMinimizedIcon is set.
                if ((FActive) && (Message.WParam != 0))
                {
                    if (!FMinimized)
                    {
                        Borland.Vcl.Windows.Unit.ShowWindow(Borland.Vcl.Forms.Unit.Application.Handle, Borland.Vcl.Windows.Unit.SW_HIDE);
                    }
                    else
                    {
                        Borland.Vcl.Windows.Unit.ShowWindow(Borland.Vcl.Forms.Unit.Application.Handle, Borland.Vcl.Windows.Unit.SW_SHOW);
                    }
                    base.WndProc(ref Message);
                    break;
                }
                base.WndProc(ref Message);
                break;
                case Borland.Vcl.Messages.Unit.WM_SYSCOMMAND:
                switch (new TWMSysCommand(Message).CmdType)
                {
                    case Borland.Vcl.Windows.Unit.SC_MINIMIZE:
                    // Default minimizing runs first; unless ShowMinimizedIcon is set, the
                    // application window and the owner are then hidden so only the tray icon
                    // remains.
                    base.WndProc(ref Message);
                    if (FMinimized)
                    {
                        break;
                    }
                    Borland.Vcl.Windows.Unit.ShowWindow(Borland.Vcl.Forms.Unit.Application.Handle, Borland.Vcl.Windows.Unit.SW_HIDE);
                    WndOwner.Visible = false;
                    break;
                    case Borland.Vcl.Windows.Unit.SC_CLOSE:
                    // With NoClose and an active icon, close becomes hide: the message is not
                    // passed on, so the window stays alive, and OnNoClose gets the owner as
                    // sender.
                    if ((FNoClose) && (FActive))
                    {
                        Borland.Vcl.Windows.Unit.ShowWindow(Borland.Vcl.Forms.Unit.Application.Handle, Borland.Vcl.Windows.Unit.SW_HIDE);
                        WndOwner.Visible = false;
                        if (FOnNoClose != null)
                        {
                            FOnNoClose(WndOwner);
                        }
                        break;
                    }
                    base.WndProc(ref Message);
                    break;
                    default:
                    base.WndProc(ref Message);
                    break;
                }
                break;
                default:
                base.WndProc(ref Message);
                break;
            }

            
		}
	}

	
	protected internal override void Loaded()
	{
		base.Loaded();
        // SetActive ignores a value equal to FActive, and FActive starts true, so it is cleared
        // first to force the add sequence once loading is done.
        if (FActive)
        {
            FActive = false;
            Active = true;
        }
	}

	
	protected internal override void Notification(Component aComponent, TOperation Operation)
	{
		base.Notification(aComponent ,Operation);
		// Drops references to a popup menu or image list being removed; the image list goes
		// through the setter so the change link is unregistered.
		if ((Operation == TOperation.opRemove) && (object.Equals(aComponent, FPopUpMenu)))
		{
			FPopUpMenu = null;
		}
		if ((object.Equals(aComponent, FImageList)) && (Operation == TOperation.opRemove))
		{
			ImageList = null;
		}
	}
	
	public TLMDTrayIcon(Component AOwner) :
		base(AOwner)
	{
		FInternalShow = false;
		HandleApp = false;
		FIcon = new TIcon();
		FIcon.OnChange = this.IconChanged;
        // The hidden window routes the shell's tray callbacks to NewWndProc.
        FWindowHandle = Borland.Vcl.WinUtils.Unit.AllocateHWnd(new TWndMethod(NewWndProc));
		// Active starts true, but the icon is added only by SetActive, which Loaded calls.
		FActive = true;
		FNoClose = false;
		FImageList = null;
		FChangeLink = new TLMDChangeLink();
		FChangeLink.set_OnChange(GetIMLChange);
		FThreadPriority = TThreadPriority.tpLower;
		FTimerMode = TLMDTimerMode.tmNormal;
		FTimerId = null;
		FInterval = TLMDTimerInterval.tiNormal;
		FCounter = 0;
		FListIndex = 0;
		FAnimated = false;
	}

	public override void Dispose()
	{
		if (!Disposed_)
		{
			// Runs once, guarded by Disposed_. The timer and change link go first, then the icon
			// is deleted while the hidden window still exists, since the shell identifies it by
			// that handle.
			DeActivateTimer(this.TimerMode);
			
			FChangeLink.set_OnChange(null);
			FChangeLink.Free();
			this.Enabled = false;
			FHint = "";
			
			NotifyIcon(Borland.Vcl.ShellAPI.Unit.NIM_DELETE);
			Borland.Vcl.WinUtils.Unit.DeallocateHWnd(FWindowHandle);
			FWindowHandle = 0;
			NotifyIcon(Borland.Vcl.ShellAPI.Unit.NIM_DELETE);
			{ object TempVar = (object)(FIcon) as object; Borland.Vcl.SysUtils.Unit.FreeAndNil(ref TempVar); FIcon = TempVar as TIcon; };
			base.Dispose();
			Disposed_ = true;
		}
	}

	[Browsable(true)]
	[TLMDAboutVar]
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

	[DefaultValue((short)(-1))]
	[Browsable(true)]
	public bool Active
	{
		get
		{
			return FActive;
		}
		set
		{
			SetActive(value);
		}
	}

	[Browsable(true)]
	public string Hint
	{
		get
		{
			return FHint;
		}
		set
		{
			SetHint(value);
		}
	}

	[Browsable(true)]
	public TIcon Icon
	{
		get
		{
			return FIcon;
		}
		set
		{
			SetIcon(value);
		}
	}

	[DefaultValue((short)0)]
	[Browsable(true)]
	public bool NoClose
	{
		get
		{
			return FNoClose;
		}
		set
		{
			FNoClose = value;
		}
	}

	/// <summary>
	/// Named ShowMinimizedIcon but stored in FMinimized, which WndProc reads to decide whether the
	/// application window stays visible.
	/// </summary>
	[Browsable(true)]
	[DefaultValue((short)0)]
	public bool ShowMinimizedIcon
	{
		get
		{
			return FMinimized;
		}
		set
		{
			FMinimized = value;
		}
	}

	[Browsable(true)]
	public  TPopupMenu PopupMenu
	{
		get
		{
			return FPopUpMenu;
		}
		set
		{
			SetPopUpMenu(value);
		}
	}

	[Browsable(true)]
	public TLMDCustomImageList ImageList
	{
		get
		{
			return FImageList;
		}
		set
		{
			SetImageList(value);
		}
	}

	/// <summary>
	/// Selects which image list entry GetTimer animates; a change takes effect on the next tick
	/// without resetting FCounter.
	/// </summary>
	[DefaultValue(0)]
	[Browsable(true)]
	public int ListIndex
	{
		get
		{
			return FListIndex;
		}
		set
		{
			FListIndex = value;
		}
	}

	[DefaultValue((short)0)]
	[Browsable(true)]
	public TLMDTimerMode TimerMode
	{
		get
		{
			return FTimerMode;
		}
		set
		{
			SetTimerMode(value);
		}
	}

	[Browsable(true)]
	[DefaultValue((short)2)]
	public TThreadPriority ThreadPriority
	{
		get
		{
			return FThreadPriority;
		}
		set
		{
			SetThreadPriority(value);
		}
	}

	[DefaultValue((short)200)]
	[Browsable(true)]
	public TLMDTimerInterval Interval
	{
		get
		{
			return FInterval;
		}
		set
		{
			SetInterval(value);
		}
	}

	[Browsable(true)]
	[DefaultValue((short)0)]
	public bool Animated
	{
		get
		{
			return FAnimated;
		}
		set
		{
			SetAnimated(value);
		}
	}

	/// <summary>
	/// Each event keeps a single handler behind these accessors, which lock on the instance.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public TNotifyEvent get_OnClick()
	{
		return FOnClick;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnClick(TNotifyEvent Value)
	{
		FOnClick = Value;
	}
	
	/// <summary>
	/// Adding replaces any previous handler, and removing clears it only when the same delegate
	/// instance is passed.
	/// </summary>
	public event TNotifyEvent OnClick
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			set_OnClick(value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			if (object.ReferenceEquals(get_OnClick(), value))
			{
				set_OnClick(null);
			}
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public TNotifyEvent get_OnDblClick()
	{
		return FOnDblClick;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnDblClick(TNotifyEvent Value)
	{
		FOnDblClick = Value;
	}
	
	public event TNotifyEvent OnDblClick
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			set_OnDblClick(value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			if (object.ReferenceEquals(get_OnDblClick(), value))
			{
				set_OnDblClick(null);
			}
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public TMouseEvent get_OnMouseDown()
	{
		return FOnMouseDown;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnMouseDown(TMouseEvent Value)
	{
		FOnMouseDown = Value;
	}
	
	public event TMouseEvent OnMouseDown
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			set_OnMouseDown(value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			if (object.ReferenceEquals(get_OnMouseDown(), value))
			{
				set_OnMouseDown(null);
			}
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public TMouseMoveEvent get_OnMouseMove()
	{
		return FOnMouseMove;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnMouseMove(TMouseMoveEvent Value)
	{
		FOnMouseMove = Value;
	}

	public event TMouseMoveEvent OnMouseMove
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			set_OnMouseMove(value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			if (object.ReferenceEquals(get_OnMouseMove(), value))
			{
				set_OnMouseMove(null);
			}
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public TMouseEvent get_OnMouseUp()
	{
		return FOnMouseUp;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnMouseUp(TMouseEvent Value)
	{
		FOnMouseUp = Value;
	}

	public event TMouseEvent OnMouseUp
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			set_OnMouseUp(value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			if (object.ReferenceEquals(get_OnMouseUp(), value))
			{
				set_OnMouseUp(null);
			}
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public TNotifyEvent get_OnPopUp()
	{
		return FOnPopUp;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnPopUp(TNotifyEvent Value)
	{
		FOnPopUp = Value;
	}

	public event TNotifyEvent OnPopUp
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			set_OnPopUp(value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			if (object.ReferenceEquals(get_OnPopUp(), value))
			{
				set_OnPopUp(null);
			}
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public TNotifyEvent get_OnNoClose()
	{
		return FOnNoClose;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnNoClose(TNotifyEvent Value)
	{
		FOnNoClose = Value;
	}

	public event TNotifyEvent OnNoClose
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			set_OnNoClose(value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			if (object.ReferenceEquals(get_OnNoClose(), value))
			{
				set_OnNoClose(null);
			}
		}
	}
}
}
