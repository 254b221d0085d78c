// Stand-in for Borland.Vcl.TypInfo: run-time type information over .NET reflection. A class's
// published properties are its public, readable, non-indexed instance properties that are not
// marked [Browsable(false)]; a property is stored unless a stored_<Name>() method says false.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Borland.Vcl.TypInfo
{
  public enum TTypeKind
  {
    tkUnknown, tkInteger, tkChar, tkEnumeration, tkFloat, tkString, tkSet, tkClass, tkMethod,
    tkWChar, tkLString, tkWString, tkVariant, tkArray, tkRecord, tkInterface, tkInt64, tkDynArray
  }

  [Flags]
  public enum TTypeKinds
  {
    tkUnknown = 1 << 0, tkInteger = 1 << 1, tkChar = 1 << 2, tkEnumeration = 1 << 3, tkFloat = 1 << 4,
    tkString = 1 << 5, tkSet = 1 << 6, tkClass = 1 << 7, tkMethod = 1 << 8, tkWChar = 1 << 9,
    tkLString = 1 << 10, tkWString = 1 << 11, tkVariant = 1 << 12, tkArray = 1 << 13, tkRecord = 1 << 14,
    tkInterface = 1 << 15, tkInt64 = 1 << 16, tkDynArray = 1 << 17
  }

  /// <summary>The data of a class type: its published properties.</summary>
  public class TTypeData
  {
    internal readonly Type FType;
    internal TTypeData(Type type) { FType = type; }
    public int PropCount() { return Unit.GetPropInfos(FType).Length; }
  }

  public static class TTypeInfoHelper
  {
    public static TTypeKind TypeKind(Type t)
    {
      if (t == null) return TTypeKind.tkUnknown;
      if (t.IsEnum) return Attribute.IsDefined(t, typeof(FlagsAttribute)) ? TTypeKind.tkSet : TTypeKind.tkEnumeration;
      if (t == typeof(bool)) return TTypeKind.tkEnumeration;
      if (t == typeof(char)) return TTypeKind.tkChar;
      if (t == typeof(int) || t == typeof(short) || t == typeof(byte) || t == typeof(sbyte) || t == typeof(ushort) || t == typeof(uint)) return TTypeKind.tkInteger;
      if (t == typeof(long) || t == typeof(ulong)) return TTypeKind.tkInt64;
      if (t == typeof(double) || t == typeof(float) || t == typeof(decimal) || t.Name == "TDateTime") return TTypeKind.tkFloat;
      if (t == typeof(string)) return TTypeKind.tkLString;
      if (typeof(Delegate).IsAssignableFrom(t)) return TTypeKind.tkMethod;
      if (t.IsInterface) return TTypeKind.tkInterface;
      if (t.IsArray) return TTypeKind.tkDynArray;
      if (t.IsClass) return TTypeKind.tkClass;
      return TTypeKind.tkRecord;
    }

    public static TTypeKind Kind(Type t) { return TypeKind(t); }
  }

  public static class TPropInfoHelper
  {
    public static Type TypeInfo(MemberInfo PropInfo)
    {
      return (PropInfo as PropertyInfo)?.PropertyType;
    }

    public static Type PropType(MemberInfo PropInfo) { return TypeInfo(PropInfo); }
  }

  public partial class Unit
  {
    static Unit() { }

    static PropertyInfo Prop(MemberInfo m) { return (PropertyInfo)m; }

    public static TTypeData GetTypeData(Type TypeInfo)
    {
      return new TTypeData(TypeInfo);
    }

    /// <summary>The published properties of the class.</summary>
    public static MemberInfo[] GetPropInfos(Type TypeInfo)
    {
      var list = new List<MemberInfo>();
      foreach (PropertyInfo p in TypeInfo.GetProperties(BindingFlags.Instance | BindingFlags.Public))
      {
        if (!p.CanRead || p.GetIndexParameters().Length > 0) continue;
        var b = (BrowsableAttribute)Attribute.GetCustomAttribute(p, typeof(BrowsableAttribute));
        if (b != null && !b.Browsable) continue;
        list.Add(p);
      }
      return list.ToArray();
    }

    public static MemberInfo GetPropInfo(Type TypeInfo, string PropName)
    {
      foreach (MemberInfo m in GetPropInfos(TypeInfo))
        if (string.Equals(m.Name, PropName, StringComparison.OrdinalIgnoreCase))
          return m;
      return null;
    }

    public static MemberInfo GetPropInfo(object Instance, string PropName, TTypeKinds AKinds)
    {
      MemberInfo m = GetPropInfo(Instance.GetType(), PropName);
      if (m != null && AKinds != 0 && ((int)AKinds & (1 << (int)TTypeInfoHelper.TypeKind(Prop(m).PropertyType))) == 0)
        return null;
      return m;
    }

    public static bool CanWrite(MemberInfo PropInfo) { return Prop(PropInfo).CanWrite; }

    /// <summary>Whether the property's value is stored: its stored_Name() method, else true.</summary>
    public static bool IsStoredProp(object Instance, MemberInfo PropInfo)
    {
      // Here the only test is a parameterless stored_<Name> method, public or not, and with none
      // the property counts as stored; Delphi's IsStoredProp instead reads the property's stored
      // specifier, which may also be a constant or a field.
      MethodInfo stored = Instance.GetType().GetMethod("stored_" + PropInfo.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
      return stored == null || (bool)stored.Invoke(Instance, null);
    }

    /// <summary>The property's [DefaultValue] as an ordinal; int.MinValue (no default) when it has none.</summary>
    public static int GetOrdPropDefault(MemberInfo PropInfo)
    {
      var d = (DefaultValueAttribute)Attribute.GetCustomAttribute(PropInfo, typeof(DefaultValueAttribute));
      if (d == null || d.Value == null) return int.MinValue;
      return d.Value is bool b ? (b ? 1 : 0) : Convert.ToInt32(d.Value);
    }

    public static int GetOrdProp(object Instance, MemberInfo PropInfo)
    {
      object v = Prop(PropInfo).GetValue(Instance, null);
      if (v is bool b) return b ? 1 : 0;
      if (v is char c) return c;
      return Convert.ToInt32(v);
    }

    public static void SetOrdProp(object Instance, MemberInfo PropInfo, int Value)
    {
      PropertyInfo p = Prop(PropInfo);
      Type t = p.PropertyType;
      object v = t.IsEnum ? Enum.ToObject(t, Value) : t == typeof(bool) ? (object)(Value != 0) : t == typeof(char) ? (object)(char)Value : Convert.ChangeType(Value, t);
      p.SetValue(Instance, v, null);
    }

    public static double GetFloatProp(object Instance, MemberInfo PropInfo)
    {
      return Convert.ToDouble(Prop(PropInfo).GetValue(Instance, null));
    }

    public static void SetFloatProp(object Instance, MemberInfo PropInfo, double Value)
    {
      PropertyInfo p = Prop(PropInfo);
      p.SetValue(Instance, Convert.ChangeType(Value, p.PropertyType), null);
    }

    public static string GetStrProp(object Instance, MemberInfo PropInfo)
    {
      return (string)Prop(PropInfo).GetValue(Instance, null) ?? "";
    }

    public static void SetStrProp(object Instance, MemberInfo PropInfo, string Value)
    {
      Prop(PropInfo).SetValue(Instance, Value, null);
    }

    public static object GetObjectProp(object Instance, MemberInfo PropInfo, Borland.Delphi.System.TClass MinClass)
    {
      object v = Prop(PropInfo).GetValue(Instance, null);
      return MinClass == null || MinClass.InstanceType().IsInstanceOfType(v) ? v : null;
    }

    public static Delegate GetMethodProp(object Instance, string PropName)
    {
      // A PropName that names no published property makes this throw a NullReferenceException,
      // unlike Delphi's GetMethodProp, which raises EPropertyError.
      return (Delegate)Prop(GetPropInfo(Instance.GetType(), PropName)).GetValue(Instance, null);
    }

    /// <summary>The name of the enum value of that ordinal; "" when the type has none.</summary>
    public static string GetEnumName(Type TypeInfo, int Value)
    {
      return Enum.GetName(TypeInfo, Enum.ToObject(TypeInfo, Value)) ?? "";
    }

    /// <summary>The ordinal of the enum value of that name; -1 when there is none.</summary>
    public static int GetEnumValue(Type TypeInfo, string Name)
    {
      foreach (string n in Enum.GetNames(TypeInfo))
        if (string.Equals(n, Name, StringComparison.OrdinalIgnoreCase))
          return Convert.ToInt32(Enum.Parse(TypeInfo, n));
      return -1;
    }
  }
}
