/*
 * Runs a handler periodically in one of two ways: with a private TTimer of its own, or by holding
 * a slot in a static table that one shared TTimer walks on each tick. Every change of Enabled,
 * Interval, GlobalMode or the handler goes through UpdateTimer, which first calls Stop to give up
 * any timer or slot held, then sets up again only if the timer should run.
 */
using System;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.ExtCtrls;

namespace ZALNETOR.Vcl.ZALNETORClass
{
  /// <summary>
  ///  A timer the library's controls use: it calls its handler every Interval milliseconds
  ///  while Enabled, from the message loop. In global mode it takes one of the slots of the
  ///  shared global timer (Unit.TimerField), which ticks every ZALNETOR_DEFINTERVAL ms,
  ///  instead of a timer of its own.
  /// </summary>
  public class TLMDTimer : IDisposable
  {
    private static TTimer GlobalTimer;
    /// <summary>
    /// Slot i is held while Unit.TimerField[i] is true, and the instance stored here is the one
    /// GlobalTick advances.
    /// </summary>
    private static readonly TLMDTimer[] Slots = new TLMDTimer[250];

    private ushort FInterval;
    private bool FEnabled;
    private bool FGlobalMode;
    private TNotifyEvent FOnTimer;
    private TTimer FTimer;
    /// <summary>
    /// Index of the held slot, or -1 when no slot is held.
    /// </summary>
    private int FSlot = -1;
    /// <summary>
    /// Milliseconds counted since the last fire in global mode.
    /// </summary>
    private int FElapsed;

    public TLMDTimer(ushort Interval, TNotifyEvent OnTimer, bool Enabled, bool GlobalMode)
    {
      FInterval = Interval;
      FOnTimer = OnTimer;
      FGlobalMode = GlobalMode;
      FEnabled = Enabled;
      UpdateTimer();
    }

    public bool Enabled
    {
      get { return FEnabled; }
      set { if (FEnabled != value) { FEnabled = value; UpdateTimer(); } }
    }

    public ushort Interval
    {
      get { return FInterval; }
      set { if (FInterval != value) { FInterval = value; UpdateTimer(); } }
    }

    public bool GlobalMode
    {
      get { return FGlobalMode; }
      set { if (FGlobalMode != value) { Stop(); FGlobalMode = value; UpdateTimer(); } }
    }

    public void set_OnTimer(TNotifyEvent Value)
    {
      FOnTimer = Value;
      UpdateTimer();
    }

    private void Fire()
    {
      if (FOnTimer != null)
        FOnTimer(this);
    }

    private void UpdateTimer()
    {
      Stop();
      // A disabled timer, a zero Interval or no handler leaves it stopped.
      if (!FEnabled || FInterval == 0 || FOnTimer == null)
        return;
      if (!FGlobalMode)
      {
        FTimer = new TTimer(null);
        FTimer.Interval = FInterval;
        // Wrapping Fire makes the handler receive this object as Sender, and the handler current
        // at tick time is the one called.
        FTimer.OnTimer = delegate { Fire(); };
        return;
      }
      // Takes the first free slot; when every slot is taken, FSlot stays -1 and the timer does not
      // run.
      for (int i = 0; i < Slots.Length; i++)
        if (!Unit.TimerField[i])
        {
          Unit.TimerField[i] = true;
          Slots[i] = this;
          FSlot = i;
          FElapsed = 0;
          break;
        }
      // One shared timer serves all slots and is created when the first slot is taken.
      if (FSlot >= 0 && GlobalTimer == null)
      {
        GlobalTimer = new TTimer(null);
        GlobalTimer.Interval = Unit.ZALNETOR_DEFINTERVAL;
        GlobalTimer.OnTimer = GlobalTick;
      }
    }

    private static void GlobalTick(object Sender)
    {
      for (int i = 0; i < Slots.Length; i++)
      {
        TLMDTimer t = Slots[i];
        if (t == null) continue;
        // An Interval that is not a multiple of the shared period fires on the first tick after it
        // is passed, and the reset to zero drops the overshoot.
        t.FElapsed += Unit.ZALNETOR_DEFINTERVAL;
        if (t.FElapsed >= t.FInterval)
        {
          t.FElapsed = 0;
          t.Fire();
        }
      }
    }

    private void Stop()
    {
      if (FTimer != null)
      {
        FTimer.Free();
        FTimer = null;
      }
      if (FSlot >= 0)
      {
        Slots[FSlot] = null;
        Unit.TimerField[FSlot] = false;
        FSlot = -1;
      }
    }

    public void Dispose()
    {
      Stop();
    }
  }
}
