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
using ZALNETOR.Vcl.ZALNETORThemes;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORButtonBase;

namespace ZALNETOR.Vcl.ZALNETORWndProcComponent {
public partial class TLMDWndProcComponent : ZALNETOR.Vcl.ZALNETORCustomComponent.TLMDCustomComponent, System.IDisposable
{
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  [System.CLSCompliantAttribute(false)]
  public partial class WndProcComponentFactory : ZALNETOR.Vcl.ZALNETORCustomComponent.TLMDCustomComponent.ComponentClassFactory
  {
    public WndProcComponentFactory()
    {
      FInstanceTypeHandle = typeof(ZALNETOR.Vcl.ZALNETORWndProcComponent.TLMDWndProcComponent).TypeHandle;
      FClassParent = ZALNETOR.Vcl.ZALNETORCustomComponent.TLMDCustomComponent.ComponentClassFactory.aer;
    }
    static WndProcComponentFactory()
    {
      Instance = new ZALNETOR.Vcl.ZALNETORWndProcComponent.TLMDWndProcComponent.WndProcComponentFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORWndProcComponent.TLMDWndProcComponent).TypeHandle);
    }
    public override object CreateInstance(System.ComponentModel.Component aOwner)
    {
      return new ZALNETOR.Vcl.ZALNETORWndProcComponent.TLMDWndProcComponent(aOwner);
    }
  }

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
        // On an MDI parent form that is not set to handle MDI itself, the MDI client window is the
        // one subclassed, so its handle is returned instead of the form's own handle.
        if ((FMDIForm > 1) && (!FHandleMDI))
          Result = ForwardedForm.ClientHandle;
        else
          Result =  (uint) ForwardedForm.Handle;
      }
      catch (System.Exception E)
      {
        object RaisedObject = E is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)E).WrappedException : E;
        Borland.Delphi.System.Unit.__n27183e02080b4dd4d85181a9 = RaisedObject;
        Result = 0;
        Borland.Delphi.System.Unit.__n27183e02080b4dd4d85181a9 = null;
      } // try
    }
    return Result;
  }
  /// <summary>
  /// Installs the message hook only when the owner is a control with a usable handle and no earlier
  /// hook is stored. At design time it also requires DesignEnabled. Returns true only when the hook
  /// is in place.
  /// </summary>
  internal bool NewWndProc()
  {
    bool Result = false;
    if ((Borland.Vcl.Classes.TComponentHelper.get_Owner(this) is Borland.Vcl.Controls.TControl) && (GetOwnerHandle() != 0) && (!ExistWndProcOld()))
    {
      if ((((int) Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & StateDesigning) == 0) || (FDesignEnabled))
      {
        try
        {
          FDestroying = false;
          // The application main-window hook is added before the owner hook. FHooked records this
          // so RestoreWndProc removes it only once.
          if (FHandleApp)
          {
            Borland.Vcl.Forms.Unit.Application.HookMainWindow(new Borland.Vcl.Forms.TWindowHook(this.AppWndProc));
            FHooked = true;
          }
          // The MDI client is not a VCL control, so it is subclassed at the Win32 level. The old
          // window procedure is saved first and the object instance is then installed with
          // SetWindowLong.
          if ((FMDIForm > 1) && (!FHandleMDI))
          {
            // The wrapper is reused on later hooks and freed only in Dispose.
            if (FClientInstance == null)
              FClientInstance = new Borland.Vcl.Controls.THwndWrapper();
            FClientInstance.Handle = GetOwnerHandle();
            FClientWndProcOld = (System.IntPtr) Borland.Vcl.Windows.Unit.GetWindowLong(FClientInstance.Handle, GWL_WNDPROC);
            FClientInstance.FObjInstance = Borland.Vcl.WinUtils.Unit.MakeObjectInstance(new Borland.Vcl.WinUtils.TWndMethod(this.WndProc));
            Borland.Vcl.Windows.Unit.SetWindowLong(FClientInstance.Handle, GWL_WNDPROC, FClientInstance.FObjInstance);
          }
          else
          {
            // For ordinary windows the VCL WindowProc chain is used. The previous method is kept
            // so CallPrevWndProc can forward to it and RestoreWndProc can put it back.
            FWndProcOld = (Borland.Vcl.Classes.TComponentHelper.get_Owner(this) as Borland.Vcl.Controls.TControl).WindowProc;
            (Borland.Vcl.Classes.TComponentHelper.get_Owner(this) as Borland.Vcl.Controls.TControl).WindowProc = new Borland.Vcl.WinUtils.TWndMethod(this.WndProc);
          }
          Result = true;
        }
        catch (System.Exception E)
        {
          Borland.Delphi.System.Unit.__n27183e02080b4dd4d85181a9 = E;
          RestoreWndProc();
          Borland.Delphi.System.Unit.__n27183e02080b4dd4d85181a9 = null;
        } // try
      }
    }
    return Result;
  }
  /// <summary>
  /// Outside design time, enabling hooks the owner at once and disabling unhooks it. At design time
  /// only the flag changes. EnabledChanged is called in both cases.
  /// </summary>
  internal void SetEnabled(bool aValue)
  {
    if (aValue != FEnabled)
    {
      FEnabled = aValue;
      if (((int) Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & StateDesigning) == 0)
        if (FEnabled)
          Init();
        else
          RestoreState();
      EnabledChanged();
    }
  }
  /// <summary>
  /// Mirror of SetEnabled, but it acts only at design time.
  /// </summary>
  internal void SetDesignEnabled(bool aValue)
  {
    if (aValue != FDesignEnabled)
    {
      FDesignEnabled = aValue;
      if (((int) Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & StateDesigning) != 0)
        if (FDesignEnabled)
          Init();
        else
          RestoreState();
      DesignEnabledChanged();
    }
  }
  /// <summary>
  /// HandleApp can change only while designing or loading. At run time a set is ignored, so the
  /// hook type stays fixed once the component is hooked.
  /// </summary>
  internal void SetHandleApp(bool aValue)
  {
    if (((int) Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & (StateDesigning | StateLoading)) != 0)
      FHandleApp = aValue;
  }
  protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.Classes.TOperation Operation)
  {
    base.Notification(AComponent, Operation);
    // Removal of this component itself unhooks the owner before the component goes away.
    if ((Operation == Borland.Vcl.Classes.TOperation.opRemove) && (object.Equals(AComponent, this)))
      RestoreWndProc();
  }
  /// <summary>
  /// Puts back whichever procedure was saved. With FSilent set, the owner's procedure is left as it
  /// is, but the saved state is still cleared.
  /// </summary>
  protected internal bool RestoreWndProc()
  {
    if ((!FSilent) && (ExistWndProcOld()) && (Borland.Vcl.Classes.TComponentHelper.get_Owner(this) is Borland.Vcl.Controls.TControl))
    {
      if ((FMDIForm > 1) && (!FHandleMDI))
      {
        // The saved procedure must be reinstalled before the object instance is freed, or the
        // client window would keep calling freed code.
        Borland.Vcl.Windows.Unit.SetWindowLong(FClientInstance.Handle, GWL_WNDPROC, (int) FClientWndProcOld);
        FClientInstance.Handle = 0;
        if (FClientInstance.FObjInstance != null)
          Borland.Vcl.WinUtils.Unit.FreeObjectInstance(FClientInstance.FObjInstance);
        FClientInstance.FObjInstance = null;
        FClientWndProcOld = System.IntPtr.Zero;
      }
      else
        (Borland.Vcl.Classes.TComponentHelper.get_Owner(this) as Borland.Vcl.Controls.TControl).WindowProc = FWndProcOld;
    }
    // These resets run even when nothing was restored, so after this call ExistWndProcOld is false
    // for the non-MDI path. FSilent is also cleared, so only the next call after SilentRemove sets
    // it is silent.
    FWndProcOld = null;
    if (FHandleApp && FHooked)
    {
      Borland.Vcl.Forms.Unit.Application.UnhookMainWindow(new Borland.Vcl.Forms.TWindowHook(this.AppWndProc));
      FHooked = false;
    }
    FSilent = false;
    FDestroying = false;
    return true;
  }
  /// <summary>
  /// Forwards to the VCL method chain, the raw client procedure, or both when both are stored. In
  /// the raw case the message result is taken from CallWindowProc.
  /// </summary>
  protected internal void CallPrevWndProc(ref Borland.Vcl.Messages.TMessage Message)
  {
    if (FWndProcOld != null)
      FWndProcOld(ref Message);
    if (FClientWndProcOld != System.IntPtr.Zero)
      Message.Result = Borland.Vcl.Windows.Unit.CallWindowProc(FClientWndProcOld, WndHandle, (uint) Message.Msg, Message.WParam, Message.LParam);
  }
  /// <summary>
  /// Default application hook. Returning true marks the message as handled for
  /// Application.HookMainWindow. Descendants override it to filter main-window messages.
  /// </summary>
  protected internal virtual bool AppWndProc(ref Borland.Vcl.Messages.TMessage Message)
  {
    return true;
  }
  /// <summary>
  /// Which saved procedure counts depends on the same MDI test used to install it. If FMDIForm or
  /// FHandleMDI changed between hook and unhook, the wrong field would be checked.
  /// </summary>
  protected internal bool ExistWndProcOld()
  {
    if ((FMDIForm > 1) && (!FHandleMDI))
      return FClientWndProcOld != System.IntPtr.Zero;
    else
      return (FWndProcOld != null);
  }
  /// <summary>
  /// Hooks only when enabled and not already hooked, so repeated calls (Loaded, recreate) are
  /// harmless.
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
    // At run time it always initialises. At design time it does so only when DesignEnabled.
    if ((((int) Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & StateDesigning) == 0) || (((int) Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & StateDesigning) != 0) && (FDesignEnabled))
      Init();
  }
  /// <summary>
  /// Base message handler. While FDestroying is set, every message is dropped and nothing is
  /// forwarded.
  /// </summary>
  protected internal virtual void WndProc(ref Borland.Vcl.Messages.TMessage Message)
  {
    if (!FDestroying)
    {
      switch (Message.Msg)
      {
        case WM_DESTROY:
          // On an MDI child, destruction unhooks instead of forwarding, so the saved method chain
          // is released together with the window.
          if (FMDIForm == 1)
            RestoreWndProc();
          else
            CallPrevWndProc(ref Message);
        break;
        // The window is recreated by the previous handler first, and then Init hooks again if no
        // hook is stored.
        case CM_RECREATEWND:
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
    if ((((int) Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & StateDesigning) != 0) && (!DesignEnabled))
      RestoreWndProc();
  }
  protected internal virtual void EnabledChanged()
  {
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
  /// <summary>
  /// 0 for a non-MDI owner, 1 for an MDI child, 2 for an MDI parent, fixed in the constructor from
  /// the owner's FormStyle.
  /// </summary>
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
  /// <summary>
  /// The MDI kind is read once here. Changing the owner's FormStyle later does not update FMDIForm.
  /// </summary>
  public TLMDWndProcComponent(System.ComponentModel.Component aOwner) : base(aOwner)
  {
    FEnabled = true;
    FDesignEnabled = false;
    FSilent = false;
    FHandleMDI = false;
    FHandleApp = false;
    FMDIForm = 0;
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
  
  public virtual void Dispose()
  {
    if (!Disposed_)
    {
      // Unhook first, then free the client wrapper whose object instance was the installed
      // procedure.
      RestoreWndProc();
      if (FClientInstance != null)
      {
        object TempPtr0 =  (object) FClientInstance as object;
        Borland.Vcl.SysUtils.Unit.FreeAndNil(ref TempPtr0);
        FClientInstance = TempPtr0 as Borland.Vcl.Controls.THwndWrapper;
      }
      base.Dispose();
      Disposed_ = true;
    }
  }
  /// <summary>
  /// The owner is cast as TCustomForm, so this assumes a form owner. It is true only when the form
  /// has a handle and this component is neither loading nor being destroyed.
  /// </summary>
  public bool ValidOwner()
  {
    bool Result = false;
    if (((Borland.Vcl.Classes.TComponentHelper.get_Owner(this) as Borland.Vcl.Forms.TCustomForm).HandleAllocated()) && (((int) Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & (StateLoading | StateDestroying)) == 0))
      Result = true;
    return Result;
  }
  /// <summary>
  /// Clears the hook state without writing the previous procedure back to the owner. Disabling
  /// afterwards keeps Init from hooking again.
  /// </summary>
  public void SilentRemove()
  {
    FSilent = true;
    RestoreWndProc();
    Enabled = false;
  }
  /// <summary>
  /// Forces the Unit class constructor to run before this type is used. The other static
  /// constructors below do the same for their classes.
  /// </summary>
  static TLMDWndProcComponent()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
  }
} // TLMDWndProcComponent
} // ZALNETOR.Vcl.ZALNETORWndProcComponent

namespace ZALNETOR.Vcl.ZALNETOR3DCaption {
public partial class TLMD3DCaption : ZALNETOR.Vcl.ZALNETORObject.TLMDObject
{
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  [System.CLSCompliantAttribute(false)]
  public partial class Caption3DFactory : ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ClassInfo2
  {
    public Caption3DFactory()
    {
      FInstanceTypeHandle = typeof(ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption).TypeHandle;
      FClassParent = ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ClassInfo2.aek;
    }
    static Caption3DFactory()
    {
      Instance = new ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption.Caption3DFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption).TypeHandle);
    }
    public override object CreateInstance()
    {
      return new ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption();
    }
  }

  /// <summary>
  /// Index 0 is LightDepth and 1 is ShadowDepth. An unchanged value returns before Change, so no
  /// redraw notice is sent.
  /// </summary>
  internal void SetDepth(int Index, byte aValue)
  {
    switch (Index)
    {
      case 0:
        if (aValue == FLightDepth)
          return;
        FLightDepth = aValue;
      break;
      case 1:
        if (aValue == FShadowDepth)
          return;
        FShadowDepth = aValue;
      break;
    }
    Change();
  }
  internal void SetDisabledStyle(ZALNETOR.Vcl.ZALNETORGraph.TLMDDisabledStyle aValue)
  {
    if (aValue != FDisabledStyle)
    {
      FDisabledStyle = aValue;
      Change();
    }
  }
  internal void SetColor(int Index, Borland.Vcl.Graphics.TColor aValue)
  {
    switch (Index)
    {
      case 0:
        if (FLightColor == aValue)
          return;
        FLightColor = aValue;
      break;
      case 1:
        if (FShadowColor == aValue)
          return;
        FShadowColor = aValue;
      break;
    }
    Change();
  }
  internal void SetStyle(ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle aValue)
  {
    if (aValue != FStyle)
    {
      FStyle = aValue;
      Change();
    }
  }
  internal void SetOrientation(ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDOrientation aValue)
  {
    if (aValue != FOrientation)
    {
      FOrientation = aValue;
      Change();
    }
  }
  internal void SetTracing(int aValue)
  {
    if (aValue != FTracing)
    {
      FTracing = aValue;
      Change();
    }
  }
  public TLMD3DCaption() : base()
  {
    FDisabledStyle = ZALNETOR.Vcl.ZALNETORGraph.TLMDDisabledStyle.dsAuto;
    FLightDepth = 1;
    FShadowDepth = 1;
    // Defaults must match the DefaultValue attributes on LightColor and ShadowColor, or streaming
    // would store or drop the wrong values.
    FLightColor =  (Borland.Vcl.Graphics.TColor) (-16777196);
    FShadowColor =  (Borland.Vcl.Graphics.TColor) (-16777200);
    FStyle = ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdNone;
    FTracing = 0;
    FOrientation = ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDOrientation.toTopLeft;
  }
  /// <summary>
  /// Fields are copied directly rather than through setters, so exactly one Change fires. Assigning
  /// to itself does nothing.
  /// </summary>
  public override void Assign(System.MarshalByRefObject Source)
  {
    if (!object.Equals(Source, this))
      if (Source is ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption)
      {
        ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption SourceCaption = Source as ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption;
        FDisabledStyle = SourceCaption.DisabledStyle;
        FLightDepth = SourceCaption.LightDepth;
        FShadowDepth = SourceCaption.ShadowDepth;
        FLightColor = SourceCaption.LightColor;
        FShadowColor = SourceCaption.ShadowColor;
        FStyle = SourceCaption.Style;
        FTracing = SourceCaption.Tracing;
        FOrientation = SourceCaption.Orientation;
        Change();
      }
      else
        base.Assign(Source);
  }
  /// <summary>
  /// Summary text shown in braces. tdPColorRaised yields an empty name, so the result is "{}". A
  /// style missing from the switch gives the same result.
  /// </summary>
  public override string GetSetStr()
  {
    string Result = "";
    switch (FStyle)
    {
      case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdNone:
        Result = "Disabled";
      break;
      case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdSunken:
        Result = "sunken";
      break;
      case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdRaised:
        Result = "raised";
      break;
      case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdSunkenShadow:
        Result = "sunken shadow";
      break;
      case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdRaisedShadow:
        Result = "raised shadow";
      break;
      case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdPColorSunken:
        Result = "PColor sunken";
      break;
      case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdPColorRaised:
        Result = "";
      break;
      case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdShadow:
        Result = "shadow";
      break;
      case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdOutline:
        Result = "outline";
      break;
      case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdExtrude:
        Result = "extrude";
      break;
      case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdExtrudeEnh:
        Result = "extrude enh";
      break;
    }
    Result = "{" + Result + "}";
    return Result;
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute((short) ZALNETOR.Vcl.ZALNETORGraph.TLMDDisabledStyle.dsAuto)]
  public ZALNETOR.Vcl.ZALNETORGraph.TLMDDisabledStyle DisabledStyle
  {
    get
    {
      return FDisabledStyle;
    }
    set
    {
      SetDisabledStyle(value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute((short) 1)]
  public byte LightDepth
  {
    get
    {
      return FLightDepth;
    }
    set
    {
      SetDepth(0, value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute((short) 1)]
  public byte ShadowDepth
  {
    get
    {
      return FShadowDepth;
    }
    set
    {
      SetDepth(1, value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute(-16777196)]
  public Borland.Vcl.Graphics.TColor LightColor
  {
    get
    {
      return FLightColor;
    }
    set
    {
      SetColor(0, value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute((short) ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDOrientation.toTopLeft)]
  public ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDOrientation Orientation
  {
    get
    {
      return FOrientation;
    }
    set
    {
      SetOrientation(value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute(-16777200)]
  public Borland.Vcl.Graphics.TColor ShadowColor
  {
    get
    {
      return FShadowColor;
    }
    set
    {
      SetColor(1, value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute((short) ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdNone)]
  public ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle Style
  {
    get
    {
      return FStyle;
    }
    set
    {
      SetStyle(value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute(0)]
  public int Tracing
  {
    get
    {
      return FTracing;
    }
    set
    {
      SetTracing(value);
    }
  }
  static TLMD3DCaption()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
  }
} // TLMD3DCaption
} // ZALNETOR.Vcl.ZALNETOR3DCaption

namespace ZALNETOR.Vcl.ZALNETORGlyphTextLayout {
public partial class TLMDGlyphTextLayout : ZALNETOR.Vcl.ZALNETORObject.TLMDObject
{
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  [System.CLSCompliantAttribute(false)]
  public partial class GlyphTextLayoutFactory : ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ClassInfo2
  {
    public GlyphTextLayoutFactory()
    {
      FInstanceTypeHandle = typeof(ZALNETOR.Vcl.ZALNETORGlyphTextLayout.TLMDGlyphTextLayout).TypeHandle;
      FClassParent = ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ClassInfo2.aek;
    }
    static GlyphTextLayoutFactory()
    {
      Instance = new ZALNETOR.Vcl.ZALNETORGlyphTextLayout.TLMDGlyphTextLayout.GlyphTextLayoutFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGlyphTextLayout.TLMDGlyphTextLayout).TypeHandle);
    }
    public override object CreateInstance()
    {
      return new ZALNETOR.Vcl.ZALNETORGlyphTextLayout.TLMDGlyphTextLayout();
    }
  }

  protected internal void SetAlignment(ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment aValue)
  {
    if (FAlignment != aValue)
    {
      FAlignment = aValue;
      Change();
    }
  }
  protected internal void SetAlignText2Glyph(ZALNETOR.Vcl.ZALNETORGraph.TLMDTextArrange aValue)
  {
    if (FAlignText2Glyph != aValue)
    {
      FAlignText2Glyph = aValue;
      Change();
    }
  }
  protected internal void SetOffset(int index, int aValue)
  {
    switch (index)
    {
      case 0:
        if (aValue == FOffsetX)
          return;
        FOffsetX = aValue;
      break;
      case 1:
        if (aValue == FOffsetY)
          return;
        FOffsetY = aValue;
      break;
    }
    Change();
  }
  protected internal void SetSpacing(int aValue)
  {
    if (aValue != FSpacing)
    {
      FSpacing = aValue;
      Change();
    }
  }
  public TLMDGlyphTextLayout() : base()
  {
    FAlignment = ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment.agTopLeft;
    FAlignText2Glyph = ZALNETOR.Vcl.ZALNETORGraph.TLMDTextArrange.taRight;
    FOffsetX = 0;
    FOffsetY = 0;
    FSpacing = 2;
  }
  public override void Assign(System.MarshalByRefObject Source)
  {
    if (!object.Equals(Source, this))
      if (Source is ZALNETOR.Vcl.ZALNETORGlyphTextLayout.TLMDGlyphTextLayout)
      {
        ZALNETOR.Vcl.ZALNETORGlyphTextLayout.TLMDGlyphTextLayout SourceGlyphTextLayout = Source as ZALNETOR.Vcl.ZALNETORGlyphTextLayout.TLMDGlyphTextLayout;
        FAlignment = SourceGlyphTextLayout.Alignment;
        FAlignText2Glyph = SourceGlyphTextLayout.AlignText2Glyph;
        FOffsetX = SourceGlyphTextLayout.OffsetX;
        FOffsetY = SourceGlyphTextLayout.OffsetY;
        FSpacing = SourceGlyphTextLayout.Spacing;
        Change();
      }
      else
        base.Assign(Source);
  }
  public override string GetSetStr()
  {
    string Result = "";
    return Result;
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment Alignment
  {
    get
    {
      return FAlignment;
    }
    set
    {
      SetAlignment(value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute((short) ZALNETOR.Vcl.ZALNETORGraph.TLMDTextArrange.taRight)]
  public ZALNETOR.Vcl.ZALNETORGraph.TLMDTextArrange AlignText2Glyph
  {
    get
    {
      return FAlignText2Glyph;
    }
    set
    {
      SetAlignText2Glyph(value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute(0)]
  public int OffsetX
  {
    get
    {
      return FOffsetX;
    }
    set
    {
      SetOffset(0, value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute(0)]
  public int OffsetY
  {
    get
    {
      return FOffsetY;
    }
    set
    {
      SetOffset(1, value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute(2)]
  public int Spacing
  {
    get
    {
      return FSpacing;
    }
    set
    {
      SetSpacing(value);
    }
  }
  static TLMDGlyphTextLayout()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
  }
} // TLMDGlyphTextLayout
} // ZALNETOR.Vcl.ZALNETORGlyphTextLayout

namespace ZALNETOR.Vcl.LMDFXCaption {
public partial class TLMDFxCaption : ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption
{
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  [System.CLSCompliantAttribute(false)]
  public partial class FxCaptionFactory : ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption.Caption3DFactory
  {
    public FxCaptionFactory()
    {
      FInstanceTypeHandle = typeof(ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption).TypeHandle;
      FClassParent = ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption.Caption3DFactory.Instance;
    }
    static FxCaptionFactory()
    {
      Instance = new ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption.FxCaptionFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption).TypeHandle);
    }
    public override object CreateInstance()
    {
      return new ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption();
    }
  }

  /// <summary>
  /// The top angle value wraps to the lowest one, so setting MaxValue stores MinValue. This Change
  /// fires even though the stored value may equal the old one.
  /// </summary>
  internal void SetAngle(ZALNETOR.Vcl.ZALNETORGraph.TLMDAngle aValue)
  {
    if (aValue != FAngle)
    {
      FAngle = aValue;
      if (FAngle == (ZALNETOR.Vcl.ZALNETORGraph.TLMDAngle.MaxValue))
        FAngle = ZALNETOR.Vcl.ZALNETORGraph.TLMDAngle.MinValue;
      Change();
    }
  }
  /// <summary>
  /// Index 0 is PosX and 1 is PosY, matching the property getters.
  /// </summary>
  internal void SetPos(int Index, ushort aValue)
  {
    switch (Index)
    {
      case 0:
        if (FPosX == aValue)
          return;
        FPosX = aValue;
      break;
      case 1:
        if (FPosY == aValue)
          return;
        FPosY = aValue;
      break;
    }
    Change();
  }
  public TLMDFxCaption() : base()
  {
    FAngle = ZALNETOR.Vcl.ZALNETORGraph.TLMDAngle.MinValue;
    FPosX = 0;
    FPosY = 0;
  }
  /// <summary>
  /// Copies all inherited caption fields plus position and angle in one step, so only one Change is
  /// raised.
  /// </summary>
  public override void Assign(System.MarshalByRefObject Source)
  {
    if (!object.Equals(Source, this))
      if (Source is ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption)
      {
        ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption SourceCaption = Source as ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption;
        FDisabledStyle = SourceCaption.DisabledStyle;
        FLightDepth = SourceCaption.LightDepth;
        FShadowDepth = SourceCaption.ShadowDepth;
        FLightColor = SourceCaption.LightColor;
        FShadowColor = SourceCaption.ShadowColor;
        FStyle = SourceCaption.Style;
        FPosX = SourceCaption.PosX;
        FPosY = SourceCaption.PosY;
        FAngle = SourceCaption.Angle;
        FTracing = SourceCaption.Tracing;
        FOrientation = SourceCaption.Orientation;
        Change();
      }
      else
        base.Assign(Source);
  }
  /// <summary>
  /// Adds the rotation to the base summary only when the angle is non-zero. The "{Disabled}" result
  /// is replaced with a bare "{". Otherwise the last character of the base text is overwritten with
  /// a comma before the rotation part and a closing brace are appended.
  /// </summary>
  public override string GetSetStr()
  {
    string Result = base.GetSetStr();
    if (((decimal.Zero) != ((decimal) ((ushort) FAngle))))
    {
      if (Borland.Delphi.System.Unit.__n5c13c701d68c16d38d30a747(Result, "{Disabled}") == 0)
        Result = "{";
      else
        Borland.Delphi.System.Unit.__ncafe2d68e7e29d260da0ace1(ref Result, (Result == null ? 0 : Result.Length)-1, System.Convert.ToChar(','));
      Result += " rot: " + Borland.Vcl.SysUtils.Unit.IntToStr(((ushort) FAngle)) + "°}";
    }
    return Result;
  }
  /// <summary>
  /// Both coordinates change inside one update bracket.
  /// </summary>
  public void SetPosXY(ushort X, ushort Y)
  {
    BeginUpdate();
    SetPos(0, X);
    SetPos(1, Y);
    EndUpdate(false);
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute((short) 0)]
  public ZALNETOR.Vcl.ZALNETORGraph.TLMDAngle Angle
  {
    get
    {
      return FAngle;
    }
    set
    {
      SetAngle(value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute((short) 0)]
  public ushort PosX
  {
    get
    {
      return FPosX;
    }
    set
    {
      SetPos(0, value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute((short) 0)]
  public ushort PosY
  {
    get
    {
      return FPosY;
    }
    set
    {
      SetPos(1, value);
    }
  }
  static TLMDFxCaption()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
  }
} // TLMDFxCaption
} // ZALNETOR.Vcl.LMDFXCaption

namespace ZALNETOR.Vcl.ZALNETORButtonLayout {
public partial class TLMDButtonLayout : ZALNETOR.Vcl.ZALNETORGlyphTextLayout.TLMDGlyphTextLayout
{
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  [System.CLSCompliantAttribute(false)]
  public partial class ButtonLayoutFactory : ZALNETOR.Vcl.ZALNETORGlyphTextLayout.TLMDGlyphTextLayout.GlyphTextLayoutFactory
  {
    public ButtonLayoutFactory()
    {
      FInstanceTypeHandle = typeof(ZALNETOR.Vcl.ZALNETORButtonLayout.TLMDButtonLayout).TypeHandle;
      FClassParent = ZALNETOR.Vcl.ZALNETORGlyphTextLayout.TLMDGlyphTextLayout.GlyphTextLayoutFactory.Instance;
    }
    static ButtonLayoutFactory()
    {
      Instance = new ZALNETOR.Vcl.ZALNETORButtonLayout.TLMDButtonLayout.ButtonLayoutFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORButtonLayout.TLMDButtonLayout).TypeHandle);
    }
    public override object CreateInstance()
    {
      return new ZALNETOR.Vcl.ZALNETORButtonLayout.TLMDButtonLayout();
    }
  }

  protected internal void SetArrow(bool aValue)
  {
    if (FArrow != aValue)
    {
      FArrow = aValue;
      Change();
    }
  }
  protected internal void SetArrowColor(Borland.Vcl.Graphics.TColor aValue)
  {
    if (FArrowColor != aValue)
    {
      FArrowColor = aValue;
      Change();
    }
  }
  protected internal void SetArrowPosition(ZALNETOR.Vcl.ZALNETORButtonBase.TLMDArrowPosition aValue)
  {
    if (FArrowPosition != aValue)
    {
      FArrowPosition = aValue;
      Change();
    }
  }
  protected internal void SetArrowSize(ZALNETOR.Vcl.ZALNETORGraph.TLMDDDArrowSize aValue)
  {
    if (FArrowSize != aValue)
    {
      FArrowSize = aValue;
      Change();
    }
  }
  /// <summary>
  /// Index 0 is the only slot (ArrowIndent). Any other index still calls Change without storing
  /// anything.
  /// </summary>
  protected internal void SetInteger(int Index, int aValue)
  {
    switch (Index)
    {
      case 0:
        if (aValue == FArrowIndent)
          return;
        FArrowIndent = aValue;
      break;
    }
    Change();
  }
  /// <summary>
  /// The button default alignment is agCenter, overriding the base agTopLeft. The DefaultValue on
  /// the redeclared Alignment property matches it.
  /// </summary>
  public TLMDButtonLayout() : base()
  {
    FAlignment = ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment.agCenter;
    FArrow = false;
    FArrowColor =  (Borland.Vcl.Graphics.TColor) 0;
    FArrowIndent = 3;
    FArrowPosition = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDArrowPosition.apRightText;
    FArrowSize = ZALNETOR.Vcl.ZALNETORGraph.TLMDDDArrowSize.asMiddle;
  }
  /// <summary>
  /// Inherited values go through property setters and arrow values go straight to fields.
  /// Everything sits inside BeginUpdate/EndUpdate(true), so the setters' Change calls are grouped.
  /// </summary>
  public override void Assign(System.MarshalByRefObject Source)
  {
    if (!object.Equals(Source, this))
      if (Source is ZALNETOR.Vcl.ZALNETORButtonLayout.TLMDButtonLayout)
      {
        ZALNETOR.Vcl.ZALNETORButtonLayout.TLMDButtonLayout SourceButtonLayout = Source as ZALNETOR.Vcl.ZALNETORButtonLayout.TLMDButtonLayout;
        BeginUpdate();
        Alignment = SourceButtonLayout.Alignment;
        AlignText2Glyph = SourceButtonLayout.AlignText2Glyph;
        OffsetX = SourceButtonLayout.OffsetX;
        OffsetY = SourceButtonLayout.OffsetY;
        Spacing = SourceButtonLayout.Spacing;
        FArrow = SourceButtonLayout.Arrow;
        FArrowIndent = SourceButtonLayout.ArrowIndent;
        FArrowPosition = SourceButtonLayout.ArrowPosition;
        FArrowColor = SourceButtonLayout.ArrowColor;
        FArrowSize = SourceButtonLayout.ArrowSize;
        EndUpdate(true);
      }
      else
        base.Assign(Source);
  }
  /// <summary>
  /// Redeclared only to give Alignment the agCenter default for streaming. Storage stays in the
  /// base class.
  /// </summary>
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute((short) ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment.agCenter)]
  public new ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment Alignment
  {
    get
    {
      return base.Alignment;
    }
    set
    {
      base.Alignment = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute((short) 0)]
  public bool Arrow
  {
    get
    {
      return FArrow;
    }
    set
    {
      SetArrow(value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute(0)]
  public Borland.Vcl.Graphics.TColor ArrowColor
  {
    get
    {
      return FArrowColor;
    }
    set
    {
      SetArrowColor(value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute(3)]
  public int ArrowIndent
  {
    get
    {
      return FArrowIndent;
    }
    set
    {
      SetInteger(0, value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute((short) ZALNETOR.Vcl.ZALNETORButtonBase.TLMDArrowPosition.apRightText)]
  public ZALNETOR.Vcl.ZALNETORButtonBase.TLMDArrowPosition ArrowPosition
  {
    get
    {
      return FArrowPosition;
    }
    set
    {
      SetArrowPosition(value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute((short) ZALNETOR.Vcl.ZALNETORGraph.TLMDDDArrowSize.asMiddle)]
  public ZALNETOR.Vcl.ZALNETORGraph.TLMDDDArrowSize ArrowSize
  {
    get
    {
      return FArrowSize;
    }
    set
    {
      SetArrowSize(value);
    }
  }
  static TLMDButtonLayout()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
  }
} // TLMDButtonLayout
} // ZALNETOR.Vcl.ZALNETORButtonLayout
