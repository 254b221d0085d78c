using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using Borland.Vcl.Classes;
using Borland.Vcl.Messages;
using ZALNETOR.Vcl.ZALNETORCustomComponent;

namespace ZALNETOR.Vcl.ZALNETORGlobalHotkey
{
	/// <summary>
	/// A system-wide hot key: while Active, the key combination HotKey (a menu shortcut: the key
	/// code with the Shift, Ctrl and Alt bits) is registered with the system for the component's
	/// own window, and OnHotKey fires when the system reports it with WM_HOTKEY, whichever
	/// program has the focus.
	/// </summary>
	public class TLMDGlobalHotKey : TLMDCustomComponent
	{
		/// <summary>Class reference of TLMDGlobalHotKey (the designer's palette entry).</summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class GlobalHotKeyFactory : Borland.Delphi.System.ComponentClass
		{
			public static GlobalHotKeyFactory Instance;

			public GlobalHotKeyFactory()
			{
				FInstanceTypeHandle = typeof(TLMDGlobalHotKey).TypeHandle;
			}

			static GlobalHotKeyFactory()
			{
				Instance = new GlobalHotKeyFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TLMDGlobalHotKey).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDGlobalHotKey(AOwner);
			}
		}

		static int LastID;

		internal ushort FHotKey;
		internal bool FActive;
		internal bool FRegistered;
		internal int FWnd;
		internal int FID;
		internal TNotifyEvent FOnHotKey;

		public TLMDGlobalHotKey(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FID = Interlocked.Increment(ref LastID);
			FWnd = Borland.Vcl.Classes.Unit.AllocateHWnd(WndProc);
		}

		public override void Destroy()
		{
			Unregister();
			if (FWnd != 0)
			{
				Borland.Vcl.Classes.Unit.DeallocateHWnd(FWnd);
				FWnd = 0;
			}
			base.Destroy();
		}

		internal void WndProc(ref TMessage Message)
		{
			if (Message.Msg == Borland.Vcl.Messages.Unit.WM_HOTKEY && Message.WParam == FID)
				DoHotKey();
		}

		protected internal virtual void DoHotKey()
		{
			if (FOnHotKey != null)
				FOnHotKey(this);
		}

		internal void Unregister()
		{
			if (FRegistered)
				Borland.Vcl.Windows.Unit.UnregisterHotKey(FWnd, FID);
			FRegistered = false;
		}

		/// <summary>
		/// Registers HotKey again as it stands, when Active, neither at design time nor while
		/// loading; the shortcut's Alt, Ctrl and Shift bits become MOD_ALT (1), MOD_CONTROL (2)
		/// and MOD_SHIFT (4).
		/// </summary>
		internal void UpdateHotKey()
		{
			Unregister();
			if (!FActive || FHotKey == 0 || (TComponentHelper.get_ComponentState(this) & (TComponentState.csDesigning | TComponentState.csLoading)) != 0)
				return;
			uint modifiers = 0;
			if ((FHotKey & 0x8000) != 0)
				modifiers |= 1;
			if ((FHotKey & 0x4000) != 0)
				modifiers |= 2;
			if ((FHotKey & 0x2000) != 0)
				modifiers |= 4;
			FRegistered = Borland.Vcl.Windows.Unit.RegisterHotKey(FWnd, FID, modifiers, (uint)(FHotKey & 0xFF));
		}

		protected internal override void Loaded()
		{
			base.Loaded();
			UpdateHotKey();
		}

		[Browsable(true)]
		[DefaultValue(false)]
		public bool Active
		{
			get { return FActive; }
			set
			{
				FActive = value;
				UpdateHotKey();
			}
		}

		[Browsable(true)]
		[DefaultValue((ushort)0)]
		public ushort HotKey
		{
			get { return FHotKey; }
			set
			{
				FHotKey = value;
				UpdateHotKey();
			}
		}

		[Browsable(true)]
		public TNotifyEvent OnHotKey
		{
			get { return FOnHotKey; }
			set { FOnHotKey = value; }
		}

		static TLMDGlobalHotKey()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}
}
