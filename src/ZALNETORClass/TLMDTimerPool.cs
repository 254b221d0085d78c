using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORCustomComponent;

namespace ZALNETOR.Vcl.ZALNETORClass
{
  /// <summary>
  ///  A pool of timers in one component: each timer is added with its interval and gets an
  ///  ident; every tick of any of them fires OnTimer with that ident and its count of ticks.
  /// </summary>
  public class TLMDTimerPool : TLMDCustomComponent
  {
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class TimerPoolFactory : TLMDCustomComponent.ComponentClassFactory
    {
      public static new TimerPoolFactory Instance = new TimerPoolFactory();

      public TimerPoolFactory()
      {
        FInstanceTypeHandle = typeof(TLMDTimerPool).TypeHandle;
        FClassParent = TLMDCustomComponent.ComponentClassFactory.Instance;
      }

      public override object CreateInstance(Component AOwner)
      {
        return new TLMDTimerPool(AOwner);
      }
    }

    private readonly TList FItems = new TList();
    private ushort FNextIdent;
    private bool FUseGlobalTimer;
    private TLMDTimerPoolEvent FOnTimer;

    public TLMDTimerPool(Component AOwner) : base(AOwner)
    {
    }

    /// <summary>Adds a timer and returns its ident.</summary>
    public ushort Add(ushort Interval, bool Enabled)
    {
      var item = (TLMDTimerItem)TLMDTimerItem.TimerItemFactory.Default.CreateInstance(this, FItems, FNextIdent++);
      item.Interval = Interval;
      item.Enabled = Enabled;
      return item.Ident;
    }

    /// <summary>The timer of that ident; null when there is none.</summary>
    public TLMDTimerItem ItemByIdent(ushort Ident)
    {
      for (int i = 0; i < FItems.Count; i++)
        if (((TLMDTimerItem)FItems[i]).Ident == Ident)
          return (TLMDTimerItem)FItems[i];
      return null;
    }

    /// <summary>Removes the timer of that ident.</summary>
    public void Remove(ushort Ident)
    {
      TLMDTimerItem item = ItemByIdent(Ident);
      if (item != null)
        item.Free();
    }

    public int Count { get { return FItems.Count; } }

    /// <summary>Whether new timers take slots of the shared global timer.</summary>
    public bool UseGlobalTimer
    {
      get { return FUseGlobalTimer; }
      set { FUseGlobalTimer = value; }
    }

    public event TLMDTimerPoolEvent OnTimer
    {
      add { FOnTimer = value; }
      remove { if (FOnTimer == value) FOnTimer = null; }
    }

    internal void DoTimer(ushort Ident, int Counter)
    {
      if (FOnTimer != null)
        FOnTimer(this, Ident, Counter);
    }

    public override void Destroy()
    {
      while (FItems.Count > 0)
        ((TLMDTimerItem)FItems[0]).Free();
      base.Destroy();
    }
  }
}
