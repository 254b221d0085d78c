// Stand-in for Borland.Vcl.ExtCtrls: the timer component (it fires from Application's message loop).
using System.ComponentModel;
using Borland.Vcl.Classes;

namespace Borland.Vcl.ExtCtrls
{
  public partial class Unit
  {
    static Unit() { }
  }

  /// <summary>Fires OnTimer every Interval milliseconds while Enabled, from Application.ProcessMessages.</summary>
  public class TTimer : TComponent
  {
    int FInterval = 1000;
    bool FEnabled = true;
    TNotifyEvent FOnTimer;

    public TTimer(Component AOwner) : base(AOwner) { }

    public int Interval { get { return FInterval; } set { if (FInterval != value) { FInterval = value; UpdateTimer(); } } }
    public bool Enabled { get { return FEnabled; } set { if (FEnabled != value) { FEnabled = value; UpdateTimer(); } } }
    public TNotifyEvent OnTimer { get { return FOnTimer; } set { FOnTimer = value; UpdateTimer(); } }

    void UpdateTimer()
    {
      Borland.Vcl.Forms.Unit.Application.RemoveTimer(this);
      if (FEnabled && FInterval > 0 && FOnTimer != null)
        Borland.Vcl.Forms.Unit.Application.AddTimer(this, FInterval, () => FOnTimer?.Invoke(this));
    }

    public override void Destroy()
    {
      Borland.Vcl.Forms.Unit.Application.RemoveTimer(this);
      base.Destroy();
    }
  }
}
