// Stand-in for Borland.Vcl.Forms: forms, the application object with its message queue and timers,
// and the screen. A form class whose view (<Class>.dfm) is embedded in its assembly is built from
// it by its constructor; ShowModal delivers queued messages until ModalResult is set, and returns
// mrCancel when nothing is left to deliver (nobody answered the dialog).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Messages;

namespace Borland.Vcl.Forms
{
  public partial class Unit
  {
    public static readonly TApplication Application;
    public static readonly TScreen Screen;

    static Unit()
    {
      Application = new TApplication();
      Screen = new TScreen();
    }
  }

  public enum TCloseAction { caNone, caHide, caFree, caMinimize }
  public delegate void TCloseEvent(object Sender, ref TCloseAction Action);
  public delegate void TCloseQueryEvent(object Sender, ref bool CanClose);

  /// <summary>A form: a top-level window, built from its form file where it has one.</summary>
  public class TCustomForm : TWinControl
  {
    int FModalResult;
    bool FCreated;

    public TNotifyEvent OnCreate;
    public TNotifyEvent OnDestroy;
    public TNotifyEvent OnShow;
    public TNotifyEvent OnHide;
    public TNotifyEvent OnActivate;
    public TNotifyEvent OnDeactivate;
    public TCloseEvent OnClose;
    public TCloseQueryEvent OnCloseQuery;

    /// <summary>Creates the form and reads its form file, if its class has one.</summary>
    public TCustomForm(Component AOwner) : this(AOwner, true) { }

    protected TCustomForm(Component AOwner, bool ReadView) : base(AOwner)
    {
      Visible = false;
      Unit.Screen.AddForm(this);
      if (ReadView)
        TFormReader.ReadView(this);
      DoCreate();
    }

    /// <summary>Creates a form without reading a form file.</summary>
    public static TForm CreateNew(Component AOwner)
    {
      return new TForm(AOwner, false);
    }

    void DoCreate()
    {
      if (!FCreated)
      {
        FCreated = true;
        OnCreate?.Invoke(this);
      }
    }

    public int ModalResult
    {
      get { return FModalResult; }
      set { FModalResult = value; }
    }

    /// <summary>Shows the form and makes it the active form.</summary>
    public new void Show()
    {
      Visible = true;
      OnShow?.Invoke(this);
      Unit.Screen.SetActiveForm(this);
    }

    /// <summary>
    ///  Shows the form modally: delivers queued messages until ModalResult is set;
    ///  mrCancel when nothing is left to deliver.
    /// </summary>
    public int ShowModal()
    {
      FModalResult = 0;
      Show();
      try
      {
        while (FModalResult == 0)
          if (!Unit.Application.HandleMessage())
          {
            FModalResult = Borland.Vcl.Controls.Unit.mrCancel;
            break;
          }
      }
      finally
      {
        Visible = false;
        OnHide?.Invoke(this);
        Unit.Screen.SetActiveForm(null);
      }
      return FModalResult;
    }

    /// <summary>Closes the form: asks OnCloseQuery, then OnClose decides whether it hides or is freed.</summary>
    public void Close()
    {
      bool canClose = true;
      OnCloseQuery?.Invoke(this, ref canClose);
      if (!canClose) return;
      TCloseAction action = TCloseAction.caHide;
      OnClose?.Invoke(this, ref action);
      if (action == TCloseAction.caNone) return;
      if (FModalResult == 0) FModalResult = Borland.Vcl.Controls.Unit.mrCancel;
      Visible = false;
      if (Unit.Screen.ActiveForm == this) Unit.Screen.SetActiveForm(null);
      if (action == TCloseAction.caFree) Release();
    }

    /// <summary>Frees the form once the queued messages are delivered.</summary>
    public void Release()
    {
      Unit.Application.Post(() => ((IDisposable)this).Dispose());
    }

    public override void Destroy()
    {
      if ((ComponentState & TComponentState.csDestroying) == 0)
        OnDestroy?.Invoke(this);
      Unit.Screen.RemoveForm(this);
      base.Destroy();
    }
  }

  public class TForm : TCustomForm
  {
    public TForm(Component AOwner) : base(AOwner) { }
    internal TForm(Component AOwner, bool ReadView) : base(AOwner, ReadView) { }
  }

  /// <summary>The screen: the forms and the active form.</summary>
  public class TScreen : TComponent
  {
    readonly List<TCustomForm> FForms = new List<TCustomForm>();
    TCustomForm FActiveForm;
    public TNotifyEvent OnActiveFormChange;
    public short Cursor;

    public TScreen() : base(null) { }

    public int FormCount { get { return FForms.Count; } }
    public TCustomForm get_Forms(int Index) { return FForms[Index]; }
    public TCustomForm ActiveForm { get { return FActiveForm; } }
    public int Width { get { return 1024; } }
    public int Height { get { return 768; } }

    internal void AddForm(TCustomForm f) { FForms.Add(f); }

    internal void RemoveForm(TCustomForm f)
    {
      FForms.Remove(f);
      if (FActiveForm == f) SetActiveForm(null);
    }

    internal void SetActiveForm(TCustomForm f)
    {
      if (FActiveForm == f) return;
      FActiveForm = f;
      if (f != null) f.OnActivate?.Invoke(f);
      OnActiveFormChange?.Invoke(this);
    }
  }

  /// <summary>
  ///  The application: its message queue (PostMessage and Post put work in it,
  ///  ProcessMessages delivers it on the calling thread) and its timers.
  /// </summary>
  public class TApplication : TComponent
  {
    readonly Queue<Action> FQueue = new Queue<Action>();
    readonly List<TimerEntry> FTimers = new List<TimerEntry>();
    readonly Stopwatch FClock = Stopwatch.StartNew();
    TWinControl FWindow;
    public string Title = "";
    public bool Terminated;
    public TCustomForm MainForm;
    public bool ShowHint = true;
    public bool ShowMainForm = true;

    class TimerEntry
    {
      public object Owner;
      public int Interval;
      public long Due;
      public Action Fire;
    }

    public TApplication() : base(null) { }

    /// <summary>The application's own window handle.</summary>
    public int Handle
    {
      get
      {
        if (FWindow == null) FWindow = new TWinControl(null);
        return FWindow.Handle;
      }
    }

    public string ExeName
    {
      get { return Path.GetFullPath((Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).Location); }
    }

    internal void Post(Action work)
    {
      lock (FQueue) FQueue.Enqueue(work);
    }

    internal void Post(int hWnd, int Msg, int wParam, int lParam)
    {
      Post(() =>
      {
        if (hWnd != 0) Borland.Vcl.Windows.Unit.SendMessage(hWnd, Msg, wParam, lParam);
      });
    }

    /// <summary>Starts calling fire every interval milliseconds from the message loop.</summary>
    public void AddTimer(object Owner, int Interval, Action Fire)
    {
      RemoveTimer(Owner);
      lock (FTimers)
        FTimers.Add(new TimerEntry { Owner = Owner, Interval = global::System.Math.Max(1, Interval), Due = FClock.ElapsedMilliseconds + global::System.Math.Max(1, Interval), Fire = Fire });
    }

    public void RemoveTimer(object Owner)
    {
      lock (FTimers) FTimers.RemoveAll(t => t.Owner == Owner);
    }

    /// <summary>Delivers one queued message or one due timer; false when there is nothing to do.</summary>
    public bool HandleMessage()
    {
      Action work = null;
      lock (FQueue)
        if (FQueue.Count > 0) work = FQueue.Dequeue();
      if (work == null)
      {
        TimerEntry due = null;
        lock (FTimers)
          foreach (TimerEntry t in FTimers)
            if (t.Due <= FClock.ElapsedMilliseconds && (due == null || t.Due < due.Due)) due = t;
        if (due != null)
        {
          due.Due = FClock.ElapsedMilliseconds + due.Interval;
          work = due.Fire;
        }
      }
      if (work == null) return false;
      work();
      return true;
    }

    /// <summary>Delivers the queued messages and the due timers.</summary>
    public void ProcessMessages()
    {
      int guard = 10000;
      while (guard-- > 0 && HandleMessage()) { }
    }

    public void Terminate() { Terminated = true; }
  }

  /// <summary>
  ///  Reads a form file: `object Name: TClass`, `Prop = value`, nested objects and `end`.
  ///  Each component is created by class name, its properties set, its events bound to the
  ///  form's methods by name, and the form's field of that name set.
  /// </summary>
  public static class TFormReader
  {
    /// <summary>Reads the form file embedded for the form's class, if any.</summary>
    public static void ReadView(TCustomForm Form)
    {
      Type t = Form.GetType();
      Assembly a = t.Assembly;
      string wanted = t.Name + ".dfm";
      foreach (string res in a.GetManifestResourceNames())
        if (res == wanted || res.EndsWith("." + wanted, StringComparison.Ordinal))
        {
          using (var r = new StreamReader(a.GetManifestResourceStream(res)))
            new TReader(r.ReadToEnd()).ReadRootComponent(Form);
          return;
        }
    }
  }
}
