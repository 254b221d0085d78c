// Stand-in for Borland.Vcl.Classes' control-related types: text alignment, bidirectional mode, and
// the basic action with its links (an action's state flows into the controls linked to it).
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Borland.Vcl.Classes
{
  public enum TAlignment { taLeftJustify, taRightJustify, taCenter }

  public enum TBiDiMode { bdLeftToRight, bdRightToLeft, bdRightToLeftNoAlign, bdRightToLeftReadingOnly }

  /// <summary>A command that controls and menu items can share; Execute runs OnExecute.</summary>
  public class TBasicAction : TComponent
  {
    internal readonly List<TBasicActionLink> FClients = new List<TBasicActionLink>();

    public TBasicAction(Component AOwner) : base(AOwner) { }

    public TNotifyEvent OnExecute { get; set; }
    public TNotifyEvent OnUpdate { get; set; }
    public TNotifyEvent OnChange { get; set; }
    public Component ActionComponent { get; set; }

    /// <summary>Runs OnExecute; false when there is none.</summary>
    public virtual bool Execute()
    {
      if (OnExecute == null) return false;
      OnExecute(this);
      return true;
    }

    public virtual bool Update()
    {
      if (OnUpdate == null) return false;
      OnUpdate(this);
      return true;
    }

    /// <summary>Tells the linked clients that the action changed.</summary>
    protected internal virtual void Change()
    {
      OnChange?.Invoke(this);
      foreach (TBasicActionLink l in FClients.ToArray()) l.Change();
    }

    public override void Destroy()
    {
      foreach (TBasicActionLink l in FClients.ToArray()) l.Action = null;
      base.Destroy();
    }
  }

  /// <summary>The link from a client (a control, a menu item) to an action.</summary>
  public class TBasicActionLink
  {
    TBasicAction FAction;

    public TBasicActionLink(object AClient) { }

    public TNotifyEvent OnChange { get; set; }

    public TBasicAction Action
    {
      get { return FAction; }
      set
      {
        if (FAction == value) return;
        FAction?.FClients.Remove(this);
        FAction = value;
        FAction?.FClients.Add(this);
      }
    }

    protected internal virtual void Change() { OnChange?.Invoke(FAction); }

    public virtual bool Execute(Component AComponent)
    {
      if (FAction == null) return false;
      FAction.ActionComponent = AComponent;
      try { return FAction.Execute(); }
      finally { if (FAction != null) FAction.ActionComponent = null; }
    }

    public virtual bool Update() { return FAction != null && FAction.Update(); }
  }

  /// <summary>An action link that says which of the client's properties follow the action.</summary>
  public class TActionLink : TBasicActionLink
  {
    public TActionLink(object AClient) : base(AClient) { }

    protected internal virtual bool IsCaptionLinked() { return Action != null; }
    protected internal virtual bool IsCheckedLinked() { return Action != null; }
    protected internal virtual bool IsEnabledLinked() { return Action != null; }
    protected internal virtual bool IsHelpContextLinked() { return Action != null; }
    protected internal virtual bool IsHintLinked() { return Action != null; }
    protected internal virtual bool IsImageIndexLinked() { return Action != null; }
    protected internal virtual bool IsShortCutLinked() { return Action != null; }
    protected internal virtual bool IsVisibleLinked() { return Action != null; }
    protected internal virtual bool IsOnExecuteLinked() { return Action != null; }

    // What the client takes over from the action; each client's link says how.
    protected internal virtual void SetCaption(string Value) { }
    protected internal virtual void SetChecked(bool Value) { }
    protected internal virtual void SetEnabled(bool Value) { }
    protected internal virtual void SetHelpContext(THelpContext Value) { }
    protected internal virtual void SetHint(string Value) { }
    protected internal virtual void SetImageIndex(int Value) { }
    protected internal virtual void SetVisible(bool Value) { }
    protected internal virtual void SetOnExecute(TNotifyEvent Value) { }
  }
}
