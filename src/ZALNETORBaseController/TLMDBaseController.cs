using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORCustomComponent;

namespace ZALNETOR.Vcl.ZALNETORBaseController
{
  /// <summary>
  ///  The base of the library's non-visual controllers (containers, image lists): a change is
  ///  reported to every registered change link and then through OnChange. Between BeginUpdate and
  ///  the matching EndUpdate no change is reported.
  /// </summary>
  public class TLMDBaseController : TLMDCustomComponent, IDisposable
  {
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class BaseControllerFactory : TLMDCustomComponent.ComponentClassFactory
    {
      public static new BaseControllerFactory Instance;

      public BaseControllerFactory()
      {
        FInstanceTypeHandle = typeof(TLMDBaseController).TypeHandle;
        FClassParent = TLMDCustomComponent.ComponentClassFactory.Instance;
      }

      static BaseControllerFactory()
      {
        Instance = new BaseControllerFactory();
        RuntimeHelpers.RunClassConstructor(typeof(TLMDBaseController).TypeHandle);
      }

      public override object CreateInstance(Component AOwner)
      {
        return new TLMDBaseController(AOwner);
      }
    }

    // The change links told of every change, in the order they registered.
    internal TList FClients;
    internal int FUpdateCount;
    internal TNotifyEvent FOnChange;

    public TLMDBaseController(Component AOwner) : base(AOwner)
    {
      FClients = new TList();
    }

    /// <summary>Unlinks the registered change links, so none keeps a reference to a freed controller.</summary>
    public override void Dispose()
    {
      if (!Disposed_)
      {
        FOnChange = null;
        while (FClients.Count > 0)
          UnRegisterChanges((TLMDChangeLink)FClients[FClients.Count - 1]);
        base.Dispose();
        Disposed_ = true;
      }
    }

    /// <summary>Tells the registered links, then OnChange; nothing while an update is running.</summary>
    protected internal virtual void Change()
    {
      if (FUpdateCount > 0)
        return;
      for (int i = FClients.Count - 1; i >= 0; i--)
        if (i < FClients.Count)
          ((TLMDChangeLink)FClients[i]).Change();
      if (FOnChange != null)
        FOnChange(this);
    }

    /// <summary>Called when a part of the controller changed; reports it as the controller's change.</summary>
    protected internal virtual void GetChange(object Sender)
    {
      Change();
    }

    public void BeginUpdate()
    {
      FUpdateCount++;
    }

    /// <summary>Ends an update; the last one reports a change when aValue is set.</summary>
    public void EndUpdate(bool aValue)
    {
      if (FUpdateCount > 0)
        FUpdateCount--;
      if (FUpdateCount == 0 && aValue)
        Change();
    }

    /// <summary>Has the link told of every change; a link registers with one controller at a time.</summary>
    public void RegisterChanges(TLMDChangeLink Value)
    {
      if (Value == null || FClients.IndexOf(Value) >= 0)
        return;
      if (Value.FSender != null && Value.FSender != this)
        Value.FSender.UnRegisterChanges(Value);
      Value.FSender = this;
      FClients.Add(Value);
    }

    public void UnRegisterChanges(TLMDChangeLink Value)
    {
      if (Value == null)
        return;
      if (FClients.Remove(Value) >= 0 && Value.FSender == this)
        Value.FSender = null;
    }

    public void set_OnChange(TNotifyEvent Value) { FOnChange = Value; }

    static TLMDBaseController()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
    }
  }
}
