/*
 * Calls OnTimer every Interval milliseconds, either from a TTimer on the message loop or from a
 * background thread that times the interval with a Stopwatch and posts WM_TIMER to a hidden
 * window, so the handler runs on the thread that pumps that window's messages. Interval, Enabled,
 * UseThread and set_OnTimer all go through UpdateTimer, which stops whatever runs and restarts
 * only when enabled, Interval is non-zero and a handler is set. The thread and the message handler
 * share FPending, and Destroy stops the thread before freeing the window.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.ExtCtrls;

namespace ZALNETOR.Vcl.ZALNETORTimer
{
  /// <summary>
  ///  A timer for short intervals. Without UseThread it ticks from the message loop; with
  ///  UseThread a thread of the given priority measures the interval on the high-resolution
  ///  counter and queues each tick to the message loop, so OnTimer always runs on the
  ///  thread that delivers the messages.
  /// </summary>
  public class TLMDHiTimer : TComponent
  {
    public class HiTimerFactory : Borland.Delphi.System.ComponentClass
    {
        public static HiTimerFactory Instance;

        public HiTimerFactory()
        {
            FInstanceTypeHandle = typeof(TLMDHiTimer).TypeHandle;
        }

        static HiTimerFactory()
        {
            Instance = new HiTimerFactory();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDHiTimer).TypeHandle);
        }

        public override object CreateInstance(System.ComponentModel.Component AOwner)
        {
            return new TLMDHiTimer(AOwner);
        }
    }

    private ushort FInterval = 1000;
    private bool FEnabled;
    private bool FUseThread;
    private TThreadPriority FThreadPriority = TThreadPriority.tpNormal;
    private TNotifyEvent FOnTimer;
    private TTimer FTimer;
    private Thread FThread;
    /// <summary>
    /// Read by the worker loop on every pass and cleared by Stop before Join, so the loop ends
    /// within about one 5 ms sleep.
    /// </summary>
    private volatile bool FRunning;
    /// <summary>
    /// 1 while a posted WM_TIMER has not yet reached Tick; Run sets it and Tick clears it, both
    /// with Interlocked.Exchange.
    /// </summary>
    private int FPending;
    private int FWindow;

    public TLMDHiTimer(Component AOwner) : base(AOwner)
    {
    }

    public ushort Interval
    {
      get { return FInterval; }
      set { if (FInterval != value) { FInterval = value; UpdateTimer(); } }
    }

    public bool Enabled
    {
      get { return FEnabled; }
      set { if (FEnabled != value) { FEnabled = value; UpdateTimer(); } }
    }

    public bool UseThread
    {
      get { return FUseThread; }
      set { if (FUseThread != value) { FUseThread = value; UpdateTimer(); } }
    }

    public TThreadPriority ThreadPriority
    {
      get { return FThreadPriority; }
      // A running thread takes the new priority at once, without a restart.
      set { FThreadPriority = value; if (FThread != null) FThread.Priority = Priority(value); }
    }

    public void set_OnTimer(TNotifyEvent Value)
    {
      FOnTimer = Value;
      UpdateTimer();
    }

    /// <summary>
    /// tpIdle and tpLowest both map to Lowest, and tpHighest and tpTimeCritical both map to
    /// Highest.
    /// </summary>
    private static System.Threading.ThreadPriority Priority(TThreadPriority p)
    {
      switch (p)
      {
        case TThreadPriority.tpIdle:
        case TThreadPriority.tpLowest: return System.Threading.ThreadPriority.Lowest;
        case TThreadPriority.tpLower: return System.Threading.ThreadPriority.BelowNormal;
        case TThreadPriority.tpHigher: return System.Threading.ThreadPriority.AboveNormal;
        case TThreadPriority.tpHighest:
        case TThreadPriority.tpTimeCritical: return System.Threading.ThreadPriority.Highest;
        default: return System.Threading.ThreadPriority.Normal;
      }
    }

    private void WndProc(ref Borland.Vcl.Messages.TMessage Message)
    {
      if (Message.Msg == Borland.Vcl.Messages.Unit.WM_TIMER)
        Tick();
    }

    private void Tick()
    {
      // Cleared before OnTimer runs, so the thread can queue the next tick while the handler is
      // still busy.
      Interlocked.Exchange(ref FPending, 0);
      if (FEnabled && FOnTimer != null)
        FOnTimer(this);
    }

    private void Run()
    {
      var clock = Stopwatch.StartNew();
      // next is a deadline counted from the start, so ticks do not drift: with a 10 ms interval
      // and a pass at 13 ms, next becomes 20, not 23.
      long next = FInterval;
      while (FRunning)
      {
        long wait = next - clock.ElapsedMilliseconds;
        if (wait > 0)
          Thread.Sleep((int)Math.Min(wait, 5));
        else
        {
          // When the loop falls behind by several intervals, it advances next without sleeping but
          // posts only while nothing is pending, so missed ticks are dropped rather than queued.
          next += Math.Max((ushort)1, FInterval);
          // One tick at a time waits in the queue; the loop does not pile them up.
          if (Interlocked.Exchange(ref FPending, 1) == 0)
            Borland.Vcl.Windows.Unit.PostMessage(FWindow, Borland.Vcl.Messages.Unit.WM_TIMER, 0, 0);
        }
      }
    }

    private void UpdateTimer()
    {
      Stop();
      if (!FEnabled || FInterval == 0 || FOnTimer == null)
        return;
      if (FUseThread)
      {
        // Allocated once and kept across restarts; Destroy frees it.
        if (FWindow == 0)
          FWindow = Borland.Vcl.Classes.Unit.AllocateHWnd(WndProc);
        FRunning = true;
        FThread = new Thread(Run);
        FThread.IsBackground = true;
        FThread.Priority = Priority(FThreadPriority);
        FThread.Start();
      }
      else
      {
        FTimer = new TTimer(null);
        FTimer.Interval = FInterval;
        FTimer.OnTimer = delegate { Tick(); };
      }
    }

    private void Stop()
    {
      if (FThread != null)
      {
        FRunning = false;
        // A message posted just before the stop still reaches Tick, which calls OnTimer only while
        // Enabled and the handler are set.
        FThread.Join();
        FThread = null;
      }
      if (FTimer != null)
      {
        FTimer.Free();
        FTimer = null;
      }
    }

    public override void Destroy()
    {
      // Stopping first ensures the thread no longer posts to the window being freed.
      Stop();
      if (FWindow != 0)
        Borland.Vcl.Classes.Unit.DeallocateHWnd(FWindow);
      base.Destroy();
    }
  }
}
