// Stand-in for Borland.Vcl.Classes.TThread: a thread object over System.Threading.Thread. Execute
// runs on its own thread once the thread is resumed; Synchronize runs a method on the application's
// message loop (Application.ProcessMessages) and waits for it, or calls it at once on the main
// thread; OnTerminate is called the same way after Execute; FreeOnTerminate frees the object then.
using System;
using System.Threading;
using Borland.Delphi.System;

namespace Borland.Vcl.Classes
{
  public delegate void TThreadMethod();

  public abstract class TThread : IDisposable
  {
    readonly Thread FThread;
    bool FStarted;
    volatile bool FTerminated;
    volatile bool FFinished;
    bool FFreeOnTerminate;
    TThreadPriority FPriority = TThreadPriority.tpNormal;
    TNotifyEvent FOnTerminate;

    /// <summary>A thread that starts at once, or when Resume is called if CreateSuspended.</summary>
    protected TThread(bool CreateSuspended)
    {
      FThread = new Thread(Run) { IsBackground = true, Name = GetType().Name };
      if (!CreateSuspended)
        Resume();
    }

    /// <summary>The thread's work.</summary>
    protected abstract void Execute();

    void Run()
    {
      try
      {
        Execute();
      }
      catch (Exception)
      {
        // An exception ends the thread, as in the framework; it is not passed on.
      }
      finally
      {
        FFinished = true;
        if (FOnTerminate != null)
          Synchronize(() => { if (FOnTerminate != null) FOnTerminate(this); });
        if (FFreeOnTerminate)
          this.Free();
      }
    }

    /// <summary>Starts a suspended thread.</summary>
    public void Resume()
    {
      lock (FThread)
      {
        if (FStarted) return;
        FStarted = true;
      }
      FThread.Start();
    }

    /// <summary>Asks the thread to end (Terminated becomes true); it does not wait.</summary>
    public void Terminate()
    {
      FTerminated = true;
    }

    protected bool Terminated { get { return FTerminated; } }

    /// <summary>
    ///  Runs Method in the main thread: at once when called there, else through the
    ///  application's message queue, waiting until the message loop has run it.
    /// </summary>
    public void Synchronize(TThreadMethod Method)
    {
      if (Thread.CurrentThread == Borland.Delphi.System.Unit.MainThread())
      {
        Method();
        return;
      }
      Exception error = null;
      using (ManualResetEvent done = new ManualResetEvent(false))
      {
        Borland.Vcl.Forms.Unit.Application.Post(() =>
        {
          try { Method(); }
          catch (Exception e) { error = e; }
          finally { done.Set(); }
        });
        done.WaitOne();
      }
      if (error != null)
        throw error;
    }

    public bool FreeOnTerminate
    {
      get { return FFreeOnTerminate; }
      set { FFreeOnTerminate = value; }
    }

    public TThreadPriority Priority
    {
      get { return FPriority; }
      set
      {
        FPriority = value;
        ThreadPriority p;
        switch (value)
        {
          case TThreadPriority.tpIdle: case TThreadPriority.tpLowest: p = ThreadPriority.Lowest; break;
          case TThreadPriority.tpLower: p = ThreadPriority.BelowNormal; break;
          case TThreadPriority.tpHigher: p = ThreadPriority.AboveNormal; break;
          case TThreadPriority.tpHighest: case TThreadPriority.tpTimeCritical: p = ThreadPriority.Highest; break;
          default: p = ThreadPriority.Normal; break;
        }
        try { FThread.Priority = p; }
        catch (ThreadStateException) { }
      }
    }

    public TNotifyEvent OnTerminate
    {
      get { return FOnTerminate; }
      set { FOnTerminate = value; }
    }

    /// <summary>
    ///  Ends the thread: asks it to terminate and waits for it, delivering the application's
    ///  messages meanwhile so a Synchronize call it waits on can run (a thread freeing itself is
    ///  not waited for).
    /// </summary>
    public virtual void Destroy()
    {
      if (FStarted && !FFinished && Thread.CurrentThread != FThread)
      {
        Terminate();
        while (!FThread.Join(10))
          Borland.Vcl.Forms.Unit.Application.ProcessMessages();
      }
    }

    public void Dispose()
    {
      Destroy();
    }
  }
}
