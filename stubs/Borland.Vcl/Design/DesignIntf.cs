// Stand-in for Borland.Vcl.Design.DesignIntf, part of the IDE's designer API (the IDE is a host
// program that is not rebuilt): the designer and selection interfaces, the component-editor and
// property-editor registries, which keep what they are given and can be read back, and the
// enums the editors use. TFormDesigner (Designer.cs) is the designer over a form being designed.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.TypInfo;

namespace Borland.Vcl.Design.DesignIntf
{
  public partial class Unit
  {
    static Unit() { }

    static readonly Dictionary<Type, TBaseComponentEditor.ComponentEditorClass> ComponentEditors = new Dictionary<Type, TBaseComponentEditor.ComponentEditorClass>();

    class PropertyEditorEntry
    {
      public Type PropertyType, ComponentClass;
      public string PropertyName;
      public TClass EditorClass;
    }

    static readonly List<PropertyEditorEntry> PropertyEditors = new List<PropertyEditorEntry>();

    /// <summary>Makes ComponentEditor the editor of ComponentClass and its descendants (a later registration replaces an earlier one).</summary>
    public static void RegisterComponentEditor(ComponentClass ComponentClass, TBaseComponentEditor.ComponentEditorClass ComponentEditor)
    {
      ComponentEditors[ComponentClass.InstanceType()] = ComponentEditor;
    }

    /// <summary>
    ///  Makes EditorClass the editor of the properties of PropertyType (or a class derived from it),
    ///  limited to ComponentClass and its descendants unless it is null, and to the property
    ///  PropertyName unless it is empty.
    /// </summary>
    public static void RegisterPropertyEditor(Type PropertyType, ComponentClass ComponentClass, string PropertyName, TClass EditorClass)
    {
      PropertyEditors.Add(new PropertyEditorEntry { PropertyType = PropertyType, ComponentClass = ComponentClass?.InstanceType(), PropertyName = PropertyName ?? "", EditorClass = EditorClass });
    }

    /// <summary>The editor registered for the component class's nearest registered class; null when none is.</summary>
    public static TBaseComponentEditor.ComponentEditorClass FindComponentEditor(Type ComponentType)
    {
      for (Type t = ComponentType; t != null; t = t.BaseType)
        if (ComponentEditors.TryGetValue(t, out TBaseComponentEditor.ComponentEditorClass editor))
          return editor;
      return null;
    }

    /// <summary>How many steps Ancestor is above AClass (0: the same class); -1 when it is not one of its classes.</summary>
    static int Distance(Type Ancestor, Type AClass)
    {
      int d = 0;
      for (Type t = AClass; t != null; t = t.BaseType, d++)
        if (t == Ancestor) return d;
      return -1;
    }

    /// <summary>
    ///  The editor of the property PropertyName, of type PropertyType, on a ComponentType: the most
    ///  specific matching registration, that is the nearest property type, then one naming the
    ///  property over one that does not, then the nearest component class over none; the later of
    ///  two equal ones. Null when none matches.
    /// </summary>
    public static TClass FindPropertyEditor(Type PropertyType, Type ComponentType, string PropertyName)
    {
      PropertyEditorEntry best = null;
      int bestType = 0, bestName = 0, bestClass = 0;
      foreach (PropertyEditorEntry e in PropertyEditors)
      {
        int typeDistance = Distance(e.PropertyType, PropertyType);
        int classDistance = e.ComponentClass == null ? int.MaxValue : Distance(e.ComponentClass, ComponentType);
        bool named = e.PropertyName.Length > 0;
        if (typeDistance < 0 || classDistance < 0 || named && !string.Equals(e.PropertyName, PropertyName, StringComparison.OrdinalIgnoreCase))
          continue;
        int nameRank = named ? 0 : 1;
        if (best == null || typeDistance < bestType || typeDistance == bestType && (nameRank < bestName || nameRank == bestName && classDistance <= bestClass))
        {
          best = e;
          bestType = typeDistance;
          bestName = nameRank;
          bestClass = classDistance;
        }
      }
      return best?.EditorClass;
    }

    /// <summary>A new, empty list of selected components.</summary>
    public static IDesignerSelections CreateSelectionList()
    {
      return new TDesignerSelections();
    }
  }

  /// <summary>A list of selected components.</summary>
  public interface IDesignerSelections
  {
    void Add(Component Item);
    int GetCount();
    object Get(int Index);
  }

  class TDesignerSelections : IDesignerSelections
  {
    readonly List<Component> FItems = new List<Component>();
    public void Add(Component Item) { FItems.Add(Item); }
    public int GetCount() { return FItems.Count; }
    public object Get(int Index) { return FItems[Index]; }
  }

  /// <summary>The designer of a form: what the editors ask of it and tell it.</summary>
  public interface IDesigner60
  {
    /// <summary>The form (or other root) being designed.</summary>
    Component GetRoot();
    /// <summary>Tells the designer that the designed components have changed.</summary>
    void Modified();
    /// <summary>A name, BaseName followed by a number, that no component of the root has.</summary>
    string UniqueName(string BaseName);
    void SelectComponent(Component Instance);
    void SetSelections(IDesignerSelections List);
  }

  public interface IDesigner : IDesigner60
  {
    /// <summary>The root's component of that name; null when there is none.</summary>
    Component GetComponent(string Name);
    /// <summary>Calls Proc with the name of each of the root's components of the class TypeData describes.</summary>
    void GetComponentNames(TTypeData TypeData, TGetStrProc Proc);
  }

  /// <summary>A property of a component, as a component editor is offered it.</summary>
  public interface IProperty
  {
    string GetName();
    void Edit();
  }

  /// <summary>A component editor: its verbs (the designer's context menu) and its Edit (a double click).</summary>
  public interface IComponentEditor
  {
    int GetVerbCount();
    string GetVerb(int Index);
    void ExecuteVerb(int Index);
    void Edit();
  }

  /// <summary>The base of the component editors.</summary>
  public class TBaseComponentEditor
  {
    /// <summary>A reference to a component editor class; an editor's factory derives from it and sets its class.</summary>
    public class ComponentEditorClass : TClass
    {
    }
  }

  [Flags]
  public enum TPropertyAttributes
  {
    paValueList = 1 << 0,
    paSubProperties = 1 << 1,
    paDialog = 1 << 2,
    paMultiSelect = 1 << 3,
    paAutoUpdate = 1 << 4,
    // Bit 5 is the sorted value list's, which the code does not use; its numbers (14, 141) count on it.
    paReadOnly = 1 << 6,
    paRevertable = 1 << 7
  }

  public enum TEditAction { eaDelete, eaSelectAll }

  [Flags]
  public enum TEditState { esCanDelete = 1 }
}
