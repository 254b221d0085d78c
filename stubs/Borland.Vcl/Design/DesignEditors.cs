// Stand-in for Borland.Vcl.Design.DesignEditors, part of the IDE's designer API (the IDE is a host
// program that is not rebuilt): the component editors (TComponentEditor, TDefaultEditor), the
// property editors over reflection (TPropertyEditor and its kinds), and the lookups by which the
// IDE gets the editor registered for a component or a property.
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.TypInfo;

namespace Borland.Vcl.Design.DesignEditors
{
  public partial class Unit
  {
    static Unit() { }

    /// <summary>A new editor of the class registered for the component's nearest registered class; a TDefaultEditor when none is.</summary>
    public static IComponentEditor GetComponentEditor(Component Component, IDesigner Designer)
    {
      TClass editor = DesignIntf.Unit.FindComponentEditor(Component.GetType());
      if (editor == null) return new TDefaultEditor(Component, Designer);
      return (IComponentEditor)Activator.CreateInstance(editor.InstanceType(), Component, Designer);
    }

    /// <summary>
    ///  A new editor of the component's published property PropName: the one registered for it,
    ///  else the plain editor of its kind. Null when the component has no such property.
    /// </summary>
    public static TPropertyEditor GetPropertyEditor(Component Component, string PropName, IDesigner Designer)
    {
      var p = (PropertyInfo)TypInfo.Unit.GetPropInfo(Component.GetType(), PropName);
      if (p == null) return null;
      Type t = p.PropertyType;
      // A string the code marks as one of its string types is of that type: TCaption, or an attribute class
      // registered as a property type (the library's own, such as TLMDAboutVar).
      Type marked = p.GetCustomAttributes(true).Concat(p.GetMethod.ReturnParameter.GetCustomAttributes(false))
        .Select(a => a is TCaptionAttribute ? typeof(TCaption) : a.GetType())
        .FirstOrDefault(a => a == typeof(TCaption) || DesignIntf.Unit.FindPropertyEditor(a, Component.GetType(), p.Name) != null);
      Type editor = DesignIntf.Unit.FindPropertyEditor(marked ?? t, Component.GetType(), p.Name)?.InstanceType()
        ?? (t.IsEnum ? typeof(TEnumProperty) : t == typeof(string) ? typeof(TStringProperty) : typeof(Component).IsAssignableFrom(t) ? typeof(TComponentProperty)
          : t.IsClass ? typeof(TClassProperty) : typeof(TPropertyEditor));
      var result = (TPropertyEditor)Activator.CreateInstance(editor, Designer, 1);
      result.FComponents[0] = Component;
      result.FPropInfo = p;
      return result;
    }
  }

  /// <summary>A component editor: the designer's verbs for a component, and its Edit.</summary>
  public class TComponentEditor : TBaseComponentEditor, IComponentEditor
  {
    readonly Component FComponent;
    readonly IDesigner FDesigner;

    public TComponentEditor(Component AComponent, IDesigner ADesigner)
    {
      FComponent = AComponent;
      FDesigner = ADesigner;
    }

    public Component Component { get { return FComponent; } }
    public IDesigner Designer { get { return FDesigner; } }

    /// <summary>What a double click does: the first verb, if there is one.</summary>
    public virtual void Edit()
    {
      if (GetVerbCount() > 0) ExecuteVerb(0);
    }

    public virtual void ExecuteVerb(int Index) { }
    public virtual string GetVerb(int Index) { return ""; }
    public virtual int GetVerbCount() { return 0; }
  }

  /// <summary>The editor of a component with no editor of its own; Edit offers it each published property.</summary>
  public class TDefaultEditor : TComponentEditor
  {
    public TDefaultEditor(Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner) { }

    /// <summary>Offers each published property, with its registered editor, to EditProperty until one clears Continue.</summary>
    public override void Edit()
    {
      bool Continue = true;
      foreach (MemberInfo p in TypInfo.Unit.GetPropInfos(Component.GetType()))
      {
        EditProperty(Unit.GetPropertyEditor(Component, p.Name, Designer), ref Continue);
        if (!Continue) break;
      }
    }

    /// <summary>Given each property by Edit; does nothing here.</summary>
    protected virtual void EditProperty(IProperty Prop, ref bool Continue) { }
  }

  /// <summary>A property editor: a property of the selected components, its value read and written by reflection.</summary>
  public class TPropertyEditor : IProperty
  {
    readonly IDesigner FDesigner;
    internal readonly object[] FComponents;
    internal PropertyInfo FPropInfo;

    public TPropertyEditor(IDesigner ADesigner, int APropCount)
    {
      FDesigner = ADesigner;
      FComponents = new object[APropCount];
    }

    public IDesigner Designer { get { return FDesigner; } }

    /// <summary>The Index-th selected component.</summary>
    public object GetComponent(int Index) { return FComponents[Index]; }

    public string GetName() { return FPropInfo.Name; }

    internal Type PropType() { return FPropInfo.PropertyType; }

    /// <summary>Sets the value on every selected component, then tells the designer.</summary>
    void SetValues(object Value)
    {
      foreach (object c in FComponents) FPropInfo.SetValue(c, Value, null);
      FDesigner?.Modified();
    }

    public object GetObjValue() { return FPropInfo.GetValue(FComponents[0], null); }
    public void SetObjValue(object Value) { SetValues(Value); }
    public string GetStrValue() { return TypInfo.Unit.GetStrProp(FComponents[0], FPropInfo); }
    public void SetStrValue(string Value) { SetValues(Value); }
    public int GetOrdValue() { return TypInfo.Unit.GetOrdProp(FComponents[0], FPropInfo); }

    public void SetOrdValue(int Value)
    {
      foreach (object c in FComponents) TypInfo.Unit.SetOrdProp(c, FPropInfo, Value);
      FDesigner?.Modified();
    }

    /// <summary>What the property's dialog button does; nothing here.</summary>
    public virtual void Edit() { }
    public virtual TPropertyAttributes GetAttributes() { return TPropertyAttributes.paRevertable; }
    /// <summary>The value as the inspector shows it.</summary>
    public virtual string GetValue() { return Convert.ToString(GetObjValue()) ?? ""; }
    /// <summary>The choices of a value list; none here.</summary>
    public virtual void GetValues(TGetStrProc Proc) { }
    /// <summary>Writes a value typed in the inspector; nothing here.</summary>
    public virtual void SetValue(string Value) { }
  }

  /// <summary>The editor of an object-typed property: shown as (class name), edited through its sub-properties.</summary>
  public class TClassProperty : TPropertyEditor
  {
    public TClassProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
    public override TPropertyAttributes GetAttributes() { return TPropertyAttributes.paMultiSelect | TPropertyAttributes.paSubProperties | TPropertyAttributes.paReadOnly; }
    public override string GetValue() { object v = GetObjValue(); return v == null ? "" : "(" + v.GetType().Name + ")"; }
  }

  /// <summary>The editor of a string property.</summary>
  public class TStringProperty : TPropertyEditor
  {
    public TStringProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
    public override TPropertyAttributes GetAttributes() { return TPropertyAttributes.paMultiSelect | TPropertyAttributes.paRevertable; }
    public override string GetValue() { return GetStrValue(); }
    public override void SetValue(string Value) { SetStrValue(Value); }
  }

  /// <summary>The editor of a property referring to a component: chosen by name among the root's components of its type.</summary>
  public class TComponentProperty : TPropertyEditor
  {
    public TComponentProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
    public override TPropertyAttributes GetAttributes() { return TPropertyAttributes.paMultiSelect | TPropertyAttributes.paValueList; }
    public override string GetValue() { return TComponentHelper.get_Name(GetObjValue() as Component); }
    public override void GetValues(TGetStrProc Proc) { Designer.GetComponentNames(TypInfo.Unit.GetTypeData(PropType()), Proc); }

    /// <summary>Refers to the root's component of that name (to none for an empty name).</summary>
    public override void SetValue(string Value)
    {
      Component c = Value == "" ? null : Designer.GetComponent(Value);
      if (Value != "" && !PropType().IsInstanceOfType(c))
        throw new Borland.Vcl.SysUtils.EConvertError("Invalid property value");
      SetObjValue(c);
    }
  }

  /// <summary>The editor of an enumerated property: one of its type's names.</summary>
  public class TEnumProperty : TPropertyEditor
  {
    public TEnumProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
    public override TPropertyAttributes GetAttributes() { return TPropertyAttributes.paMultiSelect | TPropertyAttributes.paValueList | TPropertyAttributes.paRevertable; }
    public override string GetValue() { return GetObjValue().ToString(); }
    public override void GetValues(TGetStrProc Proc) { foreach (string n in Enum.GetNames(PropType())) Proc(n); }

    public override void SetValue(string Value)
    {
      int v = TypInfo.Unit.GetEnumValue(PropType(), Value);
      if (v < 0) throw new Borland.Vcl.SysUtils.EConvertError("Invalid property value");
      SetOrdValue(v);
    }
  }
}
