/*
 * Attaches an interceptor to the owning form or control so that every message to it passes through
 * the virtual WndProc first, and detaches it again. NewWndProc installs the interceptor in one of
 * two ways. Normally it swaps the owner's VCL WindowProc method and keeps the old one in
 * FWndProcOld. For an MDI parent form, unless FHandleMDI is set, it subclasses the MDI client
 * window with SetWindowLong and keeps the old pointer in FClientWndProcOld. Install, lookup
 * (ExistWndProcOld) and removal (RestoreWndProc) all choose the branch with the same
 * FMDIForm/FHandleMDI test. Enabled, DesignEnabled, Loaded and recreate messages decide when
 * installation runs.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Forms;
using Borland.Vcl.Controls;
using Borland.Vcl.WinUtils;
using Borland.Vcl.Classes;
using Borland.Vcl.Windows;
using Borland.Vcl.Messages;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Graphics;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Consts;
using Borland.Vcl.Menus;
using Borland.Vcl.Buttons;
using Borland.Vcl.SysUtils;
using Borland.Vcl.TypInfo;
using ZALNETOR.Vcl.ZALNETORObject;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORButtonBase;

namespace ZALNETOR.Vcl.ZALNETORWndProcComponent {
public partial class TLMDWndProcComponent : ZALNETOR.Vcl.ZALNETORCustomComponent.TLMDCustomComponent, System.IDisposable
{
  internal bool FEnabled;
  internal bool FDesignEnabled;
  /// <summary>
  /// While true, WndProc swallows every message without forwarding it; NewWndProc and
  /// RestoreWndProc both reset it to false.
  /// </summary>
  internal bool FDestroying;
  internal bool FHandleApp;
  internal bool FHandleMDI;
  internal bool FHooked;
  /// <summary>
  /// Set only by SilentRemove; it makes the next RestoreWndProc skip re-installing the old window
  /// procedure, then it is cleared again.
  /// </summary>
  internal bool FSilent;
  /// <summary>
  /// 0 = owner is not an MDI form, 1 = owner is an MDI child, 2 = owner is the MDI parent; set once
  /// in the constructor from FormStyle.
  /// </summary>
  internal byte FMDIForm;
  internal Borland.Vcl.Controls.THwndWrapper FClientInstance;
  internal System.IntPtr FClientWndProcOld;
  internal Borland.Vcl.WinUtils.TWndMethod FWndProcOld;

  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  [System.CLSCompliantAttribute(false)]
  public partial class WndProcComponentFactory : ZALNETOR.Vcl.ZALNETORCustomComponent.TLMDCustomComponent.ComponentClassFactory
  {
    /// <summary>
    /// Created by the static constructor; CreateInstance builds components owned by the given
    /// component.
    /// </summary>
    public static new WndProcComponentFactory Instance;
    public WndProcComponentFactory()
    {
      FInstanceTypeHandle = typeof(ZALNETOR.Vcl.ZALNETORWndProcComponent.TLMDWndProcComponent).TypeHandle;
      FClassParent = ZALNETOR.Vcl.ZALNETORCustomComponent.TLMDCustomComponent.ComponentClassFactory.Instance;
    }
    static WndProcComponentFactory()
    {
      Instance = new ZALNETOR.Vcl.ZALNETORWndProcComponent.TLMDWndProcComponent.WndProcComponentFactory();
      // Forces the component class's own static constructor to run once the factory exists.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORWndProcComponent.TLMDWndProcComponent).TypeHandle);
    }
    public override object CreateInstance(System.ComponentModel.Component aOwner)
    {
      return new ZALNETOR.Vcl.ZALNETORWndProcComponent.TLMDWndProcComponent(aOwner);
    }
  }

  /// <summary>
  /// Bit masks tested against the integer value of ComponentState.
  /// </summary>
  private const int StateLoading = 1;
  private const int StateDestroying = 8;
  private const int StateDesigning = 16;
  private const int GWL_WNDPROC = -4;
  private const int WM_DESTROY = 0x0002;
  private const int CM_RECREATEWND = 0xB033;

  internal Borland.Vcl.Forms.TForm GetOwnerForm()
  {
    return Borland.Vcl.Classes.TComponentHelper.get_Owner(this) as Borland.Vcl.Forms.TForm;
  }
  [return:Borland.Vcl.Windows.HWND]
  internal uint GetOwnerHandle()
  {
    Borland.Vcl.Forms.TForm ForwardedForm;
    uint Result = 0;
    ForwardedForm = Borland.Vcl.Classes.TComponentHelper.get_Owner(this) as Borland.Vcl.Forms.TForm;
    if (ForwardedForm != null)
    {
      try
      {
        // For an MDI parent the target is the MDI client window that hosts the children, not the
        // frame window.
        if ((FMDIForm > 1) && (!FHandleMDI))
          Result = ForwardedForm.ClientHandle;
        else
          Result =  (uint) ForwardedForm.Handle;
      }
      catch (System.Exception E)
      {
        // Unwraps non-Exception throws so ExceptObject holds the raised object; any failure makes
        // the result 0, which NewWndProc treats as no handle.
        object RaisedObject = E is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)E).WrappedException : E;
        Borland.Delphi.System.Unit.ExceptObject = RaisedObject;
        Result = 0;
        Borland.Delphi.System.Unit.ExceptObject = null;
      } // try
    }
    return Result;
  }
  internal bool NewWndProc()
  {
    bool Result = false;
    // Three preconditions must all hold: the owner is a control, it has a usable handle, and
    // nothing is installed yet, so a second call cannot chain the component onto itself.
    if ((Borland.Vcl.Classes.TComponentHelper.get_Owner(this) is Borland.Vcl.Controls.TControl) && (GetOwnerHandle() != 0) && (!ExistWndProcOld()))
    {
      // At design time installation happens only when DesignEnabled is true.
      if ((((int) Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & StateDesigning) == 0) || (FDesignEnabled))
      {
        try
        {
          FDestroying = false;
          if (FHandleApp)
          {
            // The hook is registered before the owner is subclassed; FHooked records it so
            // RestoreWndProc unhooks only what was hooked.
            Borland.Vcl.Forms.Unit.Application.HookMainWindow(new Borland.Vcl.Forms.TWindowHook(this.AppWndProc));
            FHooked = true;
          }
          if ((FMDIForm > 1) && (!FHandleMDI))
          {
            if (FClientInstance == null)
              FClientInstance = new Borland.Vcl.Controls.THwndWrapper();
            // GetOwnerHandle returns the client handle here, because the same MDI test is true.
            FClientInstance.Handle = GetOwnerHandle();
            // The previous pointer must be read before SetWindowLong replaces it; CallPrevWndProc
            // forwards to it and RestoreWndProc puts it back.
            FClientWndProcOld = (System.IntPtr) Borland.Vcl.Windows.Unit.GetWindowLong(FClientInstance.Handle, GWL_WNDPROC);
            // MakeObjectInstance gives a plain window-procedure pointer that calls this.WndProc;
            // RestoreWndProc frees it.
            FClientInstance.FObjInstance = Borland.Vcl.WinUtils.Unit.MakeObjectInstance(new Borland.Vcl.WinUtils.TWndMethod(this.WndProc));
            Borland.Vcl.Windows.Unit.SetWindowLong(FClientInstance.Handle, GWL_WNDPROC, FClientInstance.FObjInstance);
          }
          else
          {
            // The old method is kept so that messages can be passed on and the chain restored
            // later.
            FWndProcOld = (Borland.Vcl.Classes.TComponentHelper.get_Owner(this) as Borland.Vcl.Controls.TControl).WindowProc;
            (Borland.Vcl.Classes.TComponentHelper.get_Owner(this) as Borland.Vcl.Controls.TControl).WindowProc = new Borland.Vcl.WinUtils.TWndMethod(this.WndProc);
          }
          Result = true;
        }
        catch (System.Exception E)
        {
          Borland.Delphi.System.Unit.ExceptObject = E;
          // Any failure rolls back whatever part was already installed, and the result stays
          // false.
          RestoreWndProc();
          Borland.Delphi.System.Unit.ExceptObject = null;
        } // try
      }
    }
    return Result;
  }
  internal void SetEnabled(bool aValue)
  {
    if (aValue != FEnabled)
    {
      FEnabled = aValue;
      // Outside design time, the change installs or removes the interceptor at once; at design
      // time only DesignEnabled does that.
      if (((int) Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & StateDesigning) == 0)
        if (FEnabled)
          Init();
        else
          RestoreState();
      EnabledChanged();
    }
  }
  internal void SetDesignEnabled(bool aValue)
  {
    if (aValue != FDesignEnabled)
    {
      FDesignEnabled = aValue;
      // Mirrors SetEnabled, but acts only at design time; Init still also needs Enabled to be
      // true.
      if (((int) Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & StateDesigning) != 0)
        if (FDesignEnabled)
          Init();
        else
          RestoreState();
      DesignEnabledChanged();
    }
  }
  internal void SetHandleApp(bool aValue)
  {
    // Changes are accepted only while designing or loading; at run time the assignment is ignored.
    if (((int) Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & (StateDesigning | StateLoading)) != 0)
      FHandleApp = aValue;
  }
  protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.Classes.TOperation Operation)
  {
    base.Notification(AComponent, Operation);
    // Only this component's own removal triggers unhooking.
    if ((Operation == Borland.Vcl.Classes.TOperation.opRemove) && (object.Equals(AComponent, this)))
      RestoreWndProc();
  }
  protected internal bool RestoreWndProc()
  {
    // Skipped when silent, when nothing is installed, or when the owner is not a control; the
    // later cleanup below still runs in every case.
    if ((!FSilent) && (ExistWndProcOld()) && (Borland.Vcl.Classes.TComponentHelper.get_Owner(this) is Borland.Vcl.Controls.TControl))
    {
      if ((FMDIForm > 1) && (!FHandleMDI))
      {
        Borland.Vcl.Windows.Unit.SetWindowLong(FClientInstance.Handle, GWL_WNDPROC, (int) FClientWndProcOld);
        // Clearing the handle and pointer makes ExistWndProcOld report false, so Init may install
        // again.
        FClientInstance.Handle = 0;
        if (FClientInstance.FObjInstance != null)
          Borland.Vcl.WinUtils.Unit.FreeObjectInstance(FClientInstance.FObjInstance);
        FClientInstance.FObjInstance = null;
        FClientWndProcOld = System.IntPtr.Zero;
      }
      else
        (Borland.Vcl.Classes.TComponentHelper.get_Owner(this) as Borland.Vcl.Controls.TControl).WindowProc = FWndProcOld;
    }
    // Cleared even in the silent path, so CallPrevWndProc stops forwarding to the old method.
    FWndProcOld = null;
    if (FHandleApp && FHooked)
    {
      Borland.Vcl.Forms.Unit.Application.UnhookMainWindow(new Borland.Vcl.Forms.TWindowHook(this.AppWndProc));
      FHooked = false;
    }
    FSilent = false;
    FDestroying = false;
    // Always true; callers may ignore it.
    return true;
  }
  /// <summary>
  /// Forwards to whichever previous procedure is stored; only one of the two is set after a
  /// successful install. For the client window the raw pointer is invoked with CallWindowProc, and
  /// its return goes into Message.Result.
  /// </summary>
  protected internal void CallPrevWndProc(ref Borland.Vcl.Messages.TMessage Message)
  {
    if (FWndProcOld != null)
      FWndProcOld(ref Message);
    if (FClientWndProcOld != System.IntPtr.Zero)
      Message.Result = Borland.Vcl.Windows.Unit.CallWindowProc(FClientWndProcOld, WndHandle, (uint) Message.Msg, Message.WParam, Message.LParam);
  }
  /// <summary>
  /// Default hook accepts the message as handled; descendants override it to see application
  /// main-window messages when HandleApp is set.
  /// </summary>
  protected internal virtual bool AppWndProc(ref Borland.Vcl.Messages.TMessage Message)
  {
    return true;
  }
  protected internal bool ExistWndProcOld()
  {
    if ((FMDIForm > 1) && (!FHandleMDI))
      return FClientWndProcOld != System.IntPtr.Zero;
    else
      return (FWndProcOld != null);
  }
  /// <summary>
  /// Idempotent: it does nothing when disabled or already installed.
  /// </summary>
  protected internal virtual void Init()
  {
    if ((FEnabled) && (!ExistWndProcOld()))
      NewWndProc();
  }
  protected internal virtual void RestoreState()
  {
    RestoreWndProc();
  }
  protected internal override void Loaded()
  {
    base.Loaded();
    // Reduces to: not designing, or DesignEnabled true.
    if ((((int) Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & StateDesigning) == 0) || (((int) Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & StateDesigning) != 0) && (FDesignEnabled))
      Init();
  }
  protected internal virtual void WndProc(ref Borland.Vcl.Messages.TMessage Message)
  {
    if (!FDestroying)
    {
      switch (Message.Msg)
      {
        // An MDI child removes its interceptor on WM_DESTROY instead of forwarding; other owners
        // pass it on.
        case WM_DESTROY:
          if (FMDIForm == 1)
            RestoreWndProc();
          else
            CallPrevWndProc(ref Message);
        break;
        case CM_RECREATEWND:
          // The owner's window is about to be rebuilt; after forwarding, Init reinstalls if the
          // earlier restore left nothing installed.
          CallPrevWndProc(ref Message);
          Init();
        break;
        default:
          CallPrevWndProc(ref Message);
        break;
      }
    }
  }
  protected internal virtual void DesignEnabledChanged()
  {
    // Removes the interceptor at design time when DesignEnabled turns false, after
    // SetDesignEnabled has already done so.
    if ((((int) Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & StateDesigning) != 0) && (!DesignEnabled))
      RestoreWndProc();
  }
  protected internal virtual void EnabledChanged()
  {
  }
  /// <summary>
  /// A setting changed: the owner form is redrawn so the new look shows, when enabled and not at
  /// design time.
  /// </summary>
  protected internal virtual void GetChange(object Sender)
  {
    if (Enabled && (((int) Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & StateDesigning) == 0) && WndOwner != null)
      WndOwner.Invalidate();
  }
  protected internal bool DesignEnabled
  {
    get
    {
      return FDesignEnabled;
    }
    set
    {
      SetDesignEnabled(value);
    }
  }
  protected internal bool Enabled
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
  protected internal bool HandleApp
  {
    get
    {
      return FHandleApp;
    }
    set
    {
      SetHandleApp(value);
    }
  }
  protected internal byte MDIForm
  {
    get
    {
      return FMDIForm;
    }
  }
  protected internal Borland.Vcl.WinUtils.TWndMethod PrevWndProc
  {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    get
    {
      return FWndProcOld;
    }
  }
  /// <summary>
  /// Recomputed on each read, so it follows a recreated window or the MDI client.
  /// </summary>
  protected internal uint WndHandle
  {
    [return:Borland.Vcl.Windows.HWND]
    get
    {
      return GetOwnerHandle();
    }
  }
  protected internal Borland.Vcl.Forms.TForm WndOwner
  {
    get
    {
      return GetOwnerForm();
    }
  }
  public TLMDWndProcComponent(System.ComponentModel.Component aOwner) : base(aOwner)
  {
    FEnabled = true;
    FDesignEnabled = false;
    FSilent = false;
    FHandleMDI = false;
    FHandleApp = false;
    FMDIForm = 0;
    // FormStyle is read once here; a later change of style does not update FMDIForm.
    if (Borland.Vcl.Classes.TComponentHelper.get_Owner(this) is Borland.Vcl.Forms.TForm)
    {
      switch ((Borland.Vcl.Classes.TComponentHelper.get_Owner(this) as Borland.Vcl.Forms.TForm).FormStyle)
      {
        case Borland.Vcl.Forms.TFormStyle.fsMDIChild:
          FMDIForm = 1;
        break;
        case Borland.Vcl.Forms.TFormStyle.fsMDIForm:
          FMDIForm = 2;
        break;
      }
    }
  }
  
  /// <summary>
  /// Guarded by Disposed_, so repeated calls run the cleanup only once; the window procedure is
  /// restored before the wrapper is freed.
  /// </summary>
  public virtual void Dispose()
  {
    if (!Disposed_)
    {
      RestoreWndProc();
      if (FClientInstance != null)
      {
        // FreeAndNil takes an object reference, so the field is passed through a temporary and
        // then reassigned.
        object TempPtr0 =  (object) FClientInstance as object;
        Borland.Vcl.SysUtils.Unit.FreeAndNil(ref TempPtr0);
        FClientInstance = TempPtr0 as Borland.Vcl.Controls.THwndWrapper;
      }
      base.Dispose();
      Disposed_ = true;
    }
  }
  public bool ValidOwner()
  {
    bool Result = false;
    // True only when the owner form already has a window handle and the component is neither
    // loading nor being destroyed.
    if (((Borland.Vcl.Classes.TComponentHelper.get_Owner(this) as Borland.Vcl.Forms.TCustomForm).HandleAllocated()) && (((int) Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & (StateLoading | StateDestroying)) == 0))
      Result = true;
    return Result;
  }
  public void SilentRemove()
  {
    // FSilent makes RestoreWndProc leave the owner's window procedure untouched; setting Enabled
    // to false afterwards keeps Init from installing again.
    FSilent = true;
    RestoreWndProc();
    Enabled = false;
  }
  static TLMDWndProcComponent()
  {
    // Ensures the unit's static initialisation has run before the class is used.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
  }
} // TLMDWndProcComponent
} // ZALNETOR.Vcl.ZALNETORWndProcComponent
