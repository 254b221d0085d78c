// Stand-in for Borland.Vcl.ActnList's actions: an action with a caption, checked and enabled state,
// hint, image and visibility that its linked controls follow, and the action list that holds the
// actions and their images.
using System.Collections.Generic;
using System.ComponentModel;
using Borland.Vcl.Classes;
using Borland.Vcl.ImgList;

namespace Borland.Vcl.ActnList
{
  /// <summary>An action that belongs to an action list.</summary>
  public class TContainedAction : TBasicAction
  {
    TCustomActionList FActionList;
    public string Category = "";

    public TContainedAction(Component AOwner) : base(AOwner) { }

    public TCustomActionList ActionList
    {
      get { return FActionList; }
      set
      {
        if (FActionList == value) return;
        FActionList?.FActions.Remove(this);
        FActionList = value;
        value?.FActions.Add(this);
      }
    }

    public int Index { get { return FActionList == null ? -1 : FActionList.FActions.IndexOf(this); } }
  }

  /// <summary>An action whose caption, checked and enabled state, hint, image and visibility its clients take over.</summary>
  public class TCustomAction : TContainedAction
  {
    string FCaption = "", FHint = "";
    bool FChecked, FEnabled = true, FVisible = true;
    int FImageIndex = -1;
    THelpContext FHelpContext;
    public bool AutoCheck;
    public int GroupIndex;
    public ushort ShortCut;

    public TCustomAction(Component AOwner) : base(AOwner) { }

    IEnumerable<TActionLink> Links()
    {
      foreach (TBasicActionLink l in FClients.ToArray())
        if (l is TActionLink a) yield return a;
    }

    public string Caption { get { return FCaption; } set { if (FCaption != value) { FCaption = value ?? ""; foreach (TActionLink l in Links()) l.SetCaption(FCaption); Change(); } } }
    public string Hint { get { return FHint; } set { if (FHint != value) { FHint = value ?? ""; foreach (TActionLink l in Links()) l.SetHint(FHint); Change(); } } }
    public bool Enabled { get { return FEnabled; } set { if (FEnabled != value) { FEnabled = value; foreach (TActionLink l in Links()) l.SetEnabled(value); Change(); } } }
    public bool Visible { get { return FVisible; } set { if (FVisible != value) { FVisible = value; foreach (TActionLink l in Links()) l.SetVisible(value); Change(); } } }
    public int ImageIndex { get { return FImageIndex; } set { if (FImageIndex != value) { FImageIndex = value; foreach (TActionLink l in Links()) l.SetImageIndex(value); Change(); } } }
    public THelpContext HelpContext { get { return FHelpContext; } set { FHelpContext = value; foreach (TActionLink l in Links()) l.SetHelpContext(value); } }

    /// <summary>Checked; checking an action of a group unchecks the others of its group.</summary>
    public bool Checked
    {
      get { return FChecked; }
      set
      {
        if (FChecked == value) return;
        FChecked = value;
        if (value && GroupIndex > 0 && ActionList != null)
          foreach (TContainedAction a in ActionList.FActions.ToArray())
            if (a is TCustomAction c && c != this && c.GroupIndex == GroupIndex) c.Checked = false;
        foreach (TActionLink l in Links()) l.SetChecked(value);
        Change();
      }
    }

    public override bool Execute()
    {
      if (!FEnabled) return false;
      if (AutoCheck) Checked = !Checked;
      return base.Execute();
    }
  }

  /// <summary>A list of actions and the images they show.</summary>
  public class TCustomActionList : TComponent
  {
    internal readonly List<TContainedAction> FActions = new List<TContainedAction>();
    public TCustomImageList Images;

    public TCustomActionList(Component AOwner) : base(AOwner) { }

    public int ActionCount { get { return FActions.Count; } }
    public TContainedAction get_Actions(int Index) { return FActions[Index]; }
  }
}
