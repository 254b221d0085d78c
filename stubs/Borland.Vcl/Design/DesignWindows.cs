// Stand-in for Borland.Vcl.Design.DesignWindows, part of the IDE's designer API (the IDE is a host
// program that is not rebuilt): a design window, a form of the IDE that follows the designers.
// Every open design window is told by each designer (TFormDesigner) of what happens there.
using System.Collections.Generic;
using System.ComponentModel;
using Borland.Delphi.System;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Forms;
using Borland.Vcl.Messages;

namespace Borland.Vcl.Design.DesignWindows
{
  public partial class Unit
  {
    static Unit() { }
  }

  /// <summary>A form of the IDE told of the designers' changes; Designer is the designer it works with.</summary>
  public class TDesignWindow : TForm
  {
    static readonly List<TDesignWindow> Windows = new List<TDesignWindow>();

    public TDesignWindow(Component AOwner) : base(AOwner) { Windows.Add(this); }
    public TDesignWindow(Component AOwner, int Dummy, CreateFlags Flags) : base(AOwner, Dummy, Flags) { Windows.Add(this); }

    /// <summary>The open design windows, as a designer tells them of a change.</summary>
    internal static TDesignWindow[] Open() { return Windows.ToArray(); }

    public new IDesigner Designer { get; set; }

    public override void Destroy()
    {
      Windows.Remove(this);
      base.Destroy();
    }

    public override void WMActivate(ref TWMActivate Message)
    {
      base.WMActivate(ref Message);
      if (Message.Active != 0) Activated();
    }

    /// <summary>Called when the window becomes active.</summary>
    protected virtual void Activated() { }

    protected virtual string UniqueName(Component Component)
    {
      return Designer?.UniqueName(Component.GetType().Name);
    }

    /// <summary>An edit command of the IDE (delete, select all); false when the window does not do it.</summary>
    public virtual bool EditAction(TEditAction Action) { return false; }
    public virtual TEditState GetEditState() { return 0; }

    public virtual void ItemInserted(IDesigner ADesigner, System.MarshalByRefObject Item) { }
    public virtual void ItemDeleted(IDesigner ADesigner, System.MarshalByRefObject Item) { }
    public virtual void ItemsModified(IDesigner ADesigner) { }
    public virtual void SelectionChanged(IDesigner ADesigner, IDesignerSelections ASelection) { }
    public virtual void DesignerOpened(IDesigner ADesigner, bool AResurrecting) { }
    public virtual void DesignerClosed(IDesigner ADesigner, bool AGoingDormant) { }
  }
}
