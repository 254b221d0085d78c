/*
 * Subclasses a TWinControl's window by swapping its GWL_WNDPROC for a thunk that
 * MakeObjectInstance builds around the instance's WndProc. Every message then reaches WndProc,
 * which forwards it with CallWindowProc to the saved previous procedure. Init hooks and
 * RestoreState unhooks; setting Control, toggling Enabled, Loaded, free notifications and
 * WM_DESTROY decide when each runs. TLMDHookComponent adds an OnMessage handler that can stop a
 * message before it is forwarded, except WM_DESTROY.
 */
namespace ZALNETOR.Vcl.ZALNETORHookComponent
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using Borland.Vcl.Messages;
    using Borland.Vcl.Controls;
    using Borland.Vcl.Classes;
    using Borland.Vcl.WinUtils;
    using ZALNETOR.Vcl.ZALNETORCustomComponent;
    using ZALNETOR.Vcl.ZALNETORBase;


    public partial class TLMDCustomHookComponent : ZALNETOR.Vcl.ZALNETORCustomComponent.TLMDCustomComponent, System.IDisposable
    {
        private const int StateDestroying = 8;
        private const int StateDesigning = 16;

        internal TWinControl FControl;
        internal bool FEnabled;
        internal bool FDestroying;
        /// <summary>
        /// Thunk created once per instance in the constructor and freed in Dispose; this value is
        /// installed as the window procedure.
        /// </summary>
        internal Borland.Vcl.Windows.TFNWndProc FWndProc;
        /// <summary>
        /// Previous window procedure while hooked; IntPtr.Zero means not hooked, which NewWndProc
        /// checks to avoid hooking twice.
        /// </summary>
        internal IntPtr FWndProcOld;
        internal bool Disposed_;

        [ComVisible(false)]
        [CLSCompliant(false)] 
        public partial class CustomHookComponentFactory : TLMDCustomComponent.ComponentClassFactory
        {
            public static new CustomHookComponentFactory Instance;
            public CustomHookComponentFactory() : base() { FInstanceTypeHandle = typeof(TLMDCustomHookComponent).TypeHandle; FClassParent = TLMDCustomComponent.ComponentClassFactory.Instance; }
            static CustomHookComponentFactory() { Instance = new TLMDCustomHookComponent.CustomHookComponentFactory();  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDCustomHookComponent).TypeHandle); }
            public override Object CreateInstance(Component aOwner) { return new TLMDCustomHookComponent(aOwner); }
        }
        
        /// <summary>
        /// Hooks only when a control is set, no hook is active, and the component is not at design
        /// time. HandleNeeded forces the window to exist first. The old procedure is saved before
        /// the swap so forwarding works from the first message. If an exception occurs after
        /// saving, the hook is undone. Returns true only when the swap was made.
        /// </summary>
        internal bool NewWndProc()
        {
            bool hookActive = false;
            if (FControl != null && FWndProcOld.Equals(IntPtr.Zero) && (((int)TComponentHelper.get_ComponentState(this) & StateDesigning) == 0))
            {
                try
                {
                    FDestroying = false;
                    FControl.HandleNeeded();
                    IntPtr Tmp = (IntPtr)Borland.Vcl.Windows.Unit.GetWindowLong(FControl.Handle, Borland.Vcl.Windows.Unit.GWL_WNDPROC);
                    FWndProcOld = Tmp;
                    Borland.Vcl.Windows.Unit.SetWindowLong(FControl.Handle, Borland.Vcl.Windows.Unit.GWL_WNDPROC, FWndProc);
                    hookActive = true;
                }
                catch (Exception)
                {
                    if (FWndProcOld != IntPtr.Zero)
                        RestoreWndProc();
                }
            }
            return hookActive;
        }
        
        /// <summary>
        /// FDestroying is raised during the swap so WndProc neither processes nor forwards messages
        /// meanwhile. FWndProcOld is cleared even when the window has no handle, so a later
        /// NewWndProc can hook again. Always returns true.
        /// </summary>
        internal bool RestoreWndProc()
        {
            FDestroying = true;
            bool Result;
            try
            {
                if ((FWndProcOld != IntPtr.Zero) && (FControl != null) && FControl.HandleAllocated())
                    Borland.Vcl.Windows.Unit.SetWindowLong(FControl.Handle, Borland.Vcl.Windows.Unit.GWL_WNDPROC, (int)(IntPtr)FWndProcOld);
                FWndProcOld = IntPtr.Zero;
                Result = true;
            }
            finally
            {
                FDestroying = false;
            }
            return Result;
        }
        
        /// <summary>
        /// The hook on the previous control is removed before switching. Free notification and
        /// hooking happen only if the new control already has a handle; otherwise hooking waits for
        /// Loaded or Enabled.
        /// </summary>
        internal void SetControl(TWinControl aValue)
        {
            if (!object.Equals(aValue, FControl))
            {
                if (FControl != null)
                    RestoreState();
                FControl = aValue;
                if ((FControl != null) && FControl.HandleAllocated())
                {
                    if (FControl != null)
                        ((TControl)FControl).FreeNotification(this);
                    Init();
                }
            }
        }
        
        /// <summary>
        /// At design time only the flag changes; at run time enabling hooks and disabling unhooks.
        /// </summary>
        internal void SetEnabled(bool aValue)
        {
            if (aValue != FEnabled)
            {
                FEnabled = aValue;
                if (((int)TComponentHelper.get_ComponentState(this) & StateDesigning) == 0)
                {
                    if (FEnabled)
                        Init();
                    else
                        RestoreState();
                }
            }
        }
        
        protected internal bool HasControl()
        {
            return FControl != null;
        }
        
        /// <summary>
        /// Hooking requires both Enabled and a live thunk; after Dispose, FWndProc is null and
        /// nothing is hooked.
        /// </summary>
        protected internal virtual void Init()
        {
            if (FEnabled && (FWndProc != null))
                NewWndProc();
        }
        
        protected internal override void Loaded()
        {
            base.Loaded();
            if (((int)TComponentHelper.get_ComponentState(this) & StateDesigning) == 0)
                Init();
        }
        
        /// <summary>
        /// When the hooked control is freed, SetControl(null) unhooks it first, so the component
        /// never keeps a dead control.
        /// </summary>
        protected internal override void Notification(Component AComponent, TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            if ((object.Equals(AComponent, FControl)) && (Operation == TOperation.opRemove))
                SetControl(null);
        }
        
        protected internal virtual void RestoreState()
        {
            RestoreWndProc();
        }
        
        /// <summary>
        /// WM_DESTROY is forwarded first so the window runs its own teardown, then the hook is
        /// removed. If the component is not itself being destroyed it forgets the control;
        /// otherwise FDestroying stays set and later messages are ignored.
        /// </summary>
        protected internal virtual void WndProc(ref TMessage Message)
        {
            if (false == FDestroying)
            {
                int Msg;
                Msg = Message.Msg;
                if (Msg == Borland.Vcl.Messages.Unit.WM_DESTROY)
                {
                    CallOldWndProc(this, ref Message);
                    RestoreWndProc();
                    if (((int)TComponentHelper.get_ComponentState(this) & StateDestroying) == 0)
                        FControl = null;
                    else
                        FDestroying = true;
                }
                else
                    CallOldWndProc(this, ref Message);
            }
        }
        
        protected internal IntPtr PrevWndProc{ get {return FWndProcOld;} }
        
        /// <summary>
        /// The thunk wraps the virtual WndProc, so overrides in derived classes receive the
        /// messages.
        /// </summary>
        public TLMDCustomHookComponent(Component aOwner) : base(aOwner)
        {
            FEnabled = true;
            FWndProc = Borland.Vcl.WinUtils.Unit.MakeObjectInstance(WndProc);
            FWndProcOld = IntPtr.Zero;
        }
        
        /// <summary>
        /// Unhooks before freeing the thunk, so the window is not left calling a freed procedure.
        /// Disposed_ makes repeated calls harmless.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                RestoreWndProc();
                FControl = null;
                Borland.Vcl.WinUtils.Unit.FreeObjectInstance(FWndProc);
                FWndProc = null;
                base.Dispose();
                Disposed_ = true;
            }
        }
        
        [SpecialName]
        public TWinControl get_Control()
        {
            return this.FControl;
        }
        
        [SpecialName]
        public void set_Control(TWinControl aValue)
        {
            SetControl(aValue);
        }
        
        public bool stored_Control()
        {
            return HasControl();
        }
        
        [BrowsableAttribute(false)]
        public bool Enabled
        {
            get
            {
                return FEnabled;
            }
            set
            {
                SetEnabled(value);
            }
        }
        
        /// <summary>
        /// Needs a hooked control: it uses FControl.Handle and the saved procedure, and copies the
        /// result back into Message.Result.
        /// </summary>
        private static void CallOldWndProc([In] TLMDCustomHookComponent Self, [In] ref TMessage Message)
        { Message.Result = Borland.Vcl.Windows.Unit.CallWindowProc(Self.FWndProcOld, Self.FControl.Handle, (uint)(Message.Msg), Message.WParam, Message.LParam); }
        static TLMDCustomHookComponent()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETORHookComponent.Unit).TypeHandle);
        }
    }
    
    
    public partial class TLMDHookComponent : ZALNETOR.Vcl.ZALNETORHookComponent.TLMDCustomHookComponent
    {
        internal TLMDMessageEvent FOnMessage;

        [ComVisible(false)]
        [CLSCompliant(false)] 
        public partial class HookComponentFactory : TLMDCustomHookComponent.CustomHookComponentFactory
        {
            public static new HookComponentFactory Instance;
            public HookComponentFactory() : base() { FInstanceTypeHandle = typeof(TLMDHookComponent).TypeHandle; FClassParent = TLMDCustomHookComponent.CustomHookComponentFactory.Instance; }
            static HookComponentFactory() { Instance = new TLMDHookComponent.HookComponentFactory();  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDHookComponent).TypeHandle); }
            public override Object CreateInstance(Component aOwner) { return new TLMDHookComponent(aOwner); }
        }
        
        /// <summary>
        /// The handler may change the message and set Handled. A handled message is not forwarded,
        /// except WM_DESTROY, which always reaches the base so the window is unhooked.
        /// </summary>
        protected internal override void WndProc(ref TMessage Message)
        {
            if (FOnMessage != null)
            {
                bool Handled = false;
                if (FOnMessage != null)
                    FOnMessage(this, ref Message, ref Handled);
                if ((Handled) && (Message.Msg != Borland.Vcl.Messages.Unit.WM_DESTROY))
                {
                    return;
                }
                else
                    base.WndProc(ref Message);
            }
            else
                base.WndProc(ref Message);
        }
        
        public TLMDHookComponent(Component aOwner) : base(aOwner)
        { }

        [BrowsableAttribute(true)] [TLMDAboutVar]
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
        
        public new TWinControl Control
        {
            get
            {
                return base.get_Control();
            }
            set
            {
                base.set_Control(value);
            }
        }
        
        public new bool stored_Control()
        {
            return base.stored_Control();
        }
        
        [DefaultValue((short)(-1))] [BrowsableAttribute(true)]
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
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TLMDMessageEvent get_OnMessage()
        {
            return FOnMessage;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnMessage(TLMDMessageEvent Value)
        { FOnMessage = Value; }

        /// <summary>
        /// Single handler: adding replaces the current one, and removing clears it only when the
        /// same delegate is passed.
        /// </summary>
        public event ZALNETOR.Vcl.ZALNETORHookComponent.TLMDMessageEvent OnMessage { [MethodImpl(MethodImplOptions.Synchronized)] add { set_OnMessage(value); } [MethodImpl(MethodImplOptions.Synchronized)] remove { if (object.ReferenceEquals(get_OnMessage(), value)) set_OnMessage(null); } }
        static TLMDHookComponent()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETORHookComponent.Unit).TypeHandle);
        }
    }
}
