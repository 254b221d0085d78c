// Stand-in for the IDE's designer of a form, part of the IDE's designer API (the IDE is a host
// program that is not rebuilt). The IDE's part (the example, the tests) creates one for a form:
// it marks the form as designed and becomes its Designer. It records Modified, keeps the
// selection, names and finds the form's components, and tells the design windows what happens.
using System;
using System.ComponentModel;
using Borland.Vcl.Classes;
using Borland.Vcl.Design.DesignWindows;
using Borland.Vcl.Forms;
using Borland.Vcl.TypInfo;

namespace Borland.Vcl.Design.DesignIntf
{
  /// <summary>The designer of one form.</summary>
  public class TFormDesigner : IDesigner, IDesignerHook
  {
    readonly TCustomForm FRoot;
    IDesignerSelections FSelections = new TDesignerSelections();

    /// <summary>How many times the designer was told of a change (Modified).</summary>
    public int ModifiedCount;

    /// <summary>Designs Root: marks it and its components as designed and becomes its Designer.</summary>
    public TFormDesigner(TCustomForm Root)
    {
      FRoot = Root;
      Root.SetDesigning(true);
      Root.Designer = this;
      foreach (TDesignWindow w in TDesignWindow.Open()) w.DesignerOpened(this, false);
    }

    /// <summary>The selected components.</summary>
    public IDesignerSelections Selections { get { return FSelections; } }

    /// <summary>Stops designing the form: the design windows are told, and the form has no designer.</summary>
    public void Close()
    {
      foreach (TDesignWindow w in TDesignWindow.Open()) w.DesignerClosed(this, false);
      if (FRoot.Designer == this) FRoot.Designer = null;
    }

    public Component GetRoot() { return FRoot; }

    public void Modified()
    {
      ModifiedCount++;
      foreach (TDesignWindow w in TDesignWindow.Open()) w.ItemsModified(this);
    }

    public string UniqueName(string BaseName)
    {
      for (int i = 1; ; i++)
      {
        string name = BaseName + i;
        if (GetComponent(name) == null && !string.Equals(FRoot.Name, name, StringComparison.OrdinalIgnoreCase))
          return name;
      }
    }

    public void SelectComponent(Component Instance)
    {
      IDesignerSelections list = new TDesignerSelections();
      if (Instance != null) list.Add(Instance);
      SetSelections(list);
    }

    public void SetSelections(IDesignerSelections List)
    {
      FSelections = List;
      foreach (TDesignWindow w in TDesignWindow.Open()) w.SelectionChanged(this, List);
    }

    public Component GetComponent(string Name)
    {
      for (int i = 0; i < FRoot.ComponentCount; i++)
        if (string.Equals(TComponentHelper.get_Name(FRoot.get_Components(i)), Name, StringComparison.OrdinalIgnoreCase))
          return FRoot.get_Components(i);
      return null;
    }

    public void GetComponentNames(TTypeData TypeData, TGetStrProc Proc)
    {
      for (int i = 0; i < FRoot.ComponentCount; i++)
      {
        Component c = FRoot.get_Components(i);
        if (TypeData.FType.IsInstanceOfType(c) && TComponentHelper.get_Name(c) != "")
          Proc(TComponentHelper.get_Name(c));
      }
    }

    /// <summary>A component put on or taken off the designed form: the design windows are told.</summary>
    public void Notification(Component AComponent, TOperation Operation)
    {
      if (TComponentHelper.get_Owner(AComponent) != FRoot || (FRoot.ComponentState & TComponentState.csDestroying) != 0)
        return;
      foreach (TDesignWindow w in TDesignWindow.Open())
        if (Operation == TOperation.opInsert) w.ItemInserted(this, AComponent);
        else w.ItemDeleted(this, AComponent);
    }
  }
}
