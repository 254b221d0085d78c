// Stand-in for Borland.Delphi.System, the Delphi-for-.NET runtime unit: the unit's start-up class
// and routines, class references (TClass), the attributes the compiler puts on resource strings,
// sets, subranges and aliases, and the members TObject adds to every .NET object (TObjectHelper).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ZALNETOR.Vcl")]

namespace Borland.Delphi.System
{
  public partial class Unit
  {
    static Unit() { }
  }

  /// <summary>
  ///  A class reference (metaclass). The library's factories derive from it and set
  ///  FInstanceTypeHandle (and FClassParent) in their constructors.
  /// </summary>
  public class TClass
  {
    protected RuntimeTypeHandle FInstanceTypeHandle;
    protected TClass FClassParent;
    static readonly List<TClass> Known = new List<TClass>();

    public TClass()
    {
      lock (Known)
        Known.Add(this);
    }

    internal TClass(Type type) : this()
    {
      FInstanceTypeHandle = type.TypeHandle;
    }

    public Type InstanceType()
    {
      return Type.GetTypeFromHandle(FInstanceTypeHandle);
    }

    public TClass ClassParent
    {
      get
      {
        if (FClassParent != null)
          return FClassParent;
        Type t = InstanceType();
        return t == null || t.BaseType == null ? null : ClassOf(t.BaseType);
      }
    }

    /// <summary>Creates an object of the referenced class.</summary>
    public virtual object CreateInstance()
    {
      return Activator.CreateInstance(InstanceType(), true);
    }

    /// <summary>The class reference of a type: its own factory where it has one.</summary>
    public static TClass ClassOf(Type type)
    {
      lock (Known)
        foreach (TClass c in Known)
          if (c.FInstanceTypeHandle.Equals(type.TypeHandle) && c.GetType().DeclaringType == type)
            return c;
      foreach (Type nested in type.GetNestedTypes(BindingFlags.Public | BindingFlags.NonPublic))
        if (typeof(TClass).IsAssignableFrom(nested) && !nested.IsAbstract && nested.GetConstructor(Type.EmptyTypes) != null)
        {
          RuntimeHelpers.RunClassConstructor(nested.TypeHandle);
          lock (Known)
            foreach (TClass c in Known)
              if (c.GetType() == nested)
                return c;
          return (TClass)Activator.CreateInstance(nested, true);
        }
      lock (Known)
        foreach (TClass c in Known)
          if (c.FInstanceTypeHandle.Equals(type.TypeHandle))
            return c;
      return typeof(global::System.ComponentModel.Component).IsAssignableFrom(type) ? new ComponentClass(type) : new TClass(type);
    }
  }

  /// <summary>A class reference to a component class.</summary>
  public class ComponentClass : TClass
  {
    public ComponentClass() { }
    internal ComponentClass(Type type) : base(type) { }

    /// <summary>Creates a component of the referenced class with the given owner.</summary>
    public virtual object CreateInstance(global::System.ComponentModel.Component AOwner)
    {
      return Activator.CreateInstance(InstanceType(), new object[] { AOwner });
    }
  }

  /// <summary>Marks a constant as the key of a resource string.</summary>
  [AttributeUsage(AttributeTargets.All)]
  public class TResourceKeyStringAttribute : Attribute { }

  /// <summary>Names the element type of a set type.</summary>
  [AttributeUsage(AttributeTargets.All)]
  public class TSetElementTypeAttribute : Attribute
  {
    public TSetElementTypeAttribute(Type elementType) { ElementType = elementType; }
    public Type ElementType;
  }

  /// <summary>Marks a subrange type.</summary>
  [AttributeUsage(AttributeTargets.All)]
  public class TSubrangeAttribute : Attribute { }

  /// <summary>The bounds of an unsigned subrange type.</summary>
  [AttributeUsage(AttributeTargets.All)]
  public class TUnsignedSubrangeAttribute : Attribute
  {
    public TUnsignedSubrangeAttribute(ulong low, ulong high, Type baseType) { Low = low; High = high; BaseType = baseType; }
    public ulong Low, High;
    public Type BaseType;
  }

  /// <summary>The bounds of a signed subrange type.</summary>
  [AttributeUsage(AttributeTargets.All)]
  public class TSignedSubrangeAttribute : Attribute
  {
    public TSignedSubrangeAttribute(long low, long high, Type baseType) { Low = low; High = high; BaseType = baseType; }
    public long Low, High;
    public Type BaseType;
  }

  /// <summary>Names the Delphi type that a .NET type stands for.</summary>
  [AttributeUsage(AttributeTargets.All)]
  public class TAliasTypeAttribute : Attribute
  {
    public TAliasTypeAttribute(Type aliasOf) { AliasOf = aliasOf; }
    public Type AliasOf;
  }

  /// <summary>A text file variable.</summary>
  public class Text { }

  /// <summary>The members that Delphi's TObject adds to every .NET object.</summary>
  public static class TObjectHelper
  {
    /// <summary>Destroys the object: disposes it when it is disposable; null is ignored.</summary>
    public static void Free(this object self)
    {
      if (self is IDisposable d)
        d.Dispose();
    }

    /// <summary>Calls the object's handler of the message, else its DefaultHandler.</summary>
    public static void Dispatch(object self, ref Borland.Vcl.Messages.TMessage Message)
    {
      if (!MessageDispatcher.Dispatch(self, Message) && self is Borland.Vcl.Controls.TControl c)
        c.DefaultHandler(ref Message);
    }

    public static string ClassName(object self)
    {
      return self is TClass c ? c.InstanceType().Name : self.GetType().Name;
    }
  }
}

namespace Borland.Delphi.System
{
  /// <summary>Marks a method as the handler of the window message with this id.</summary>
  [AttributeUsage(AttributeTargets.Method)]
  public class MessageMethodAttribute : Attribute
  {
    public MessageMethodAttribute(int id) { ID = id; }
    public int ID;
  }

  /// <summary>Finds and calls message handlers, as TObject.Dispatch does.</summary>
  public static class MessageDispatcher
  {
    static readonly Dictionary<KeyValuePair<Type, int>, MethodInfo> Cache = new Dictionary<KeyValuePair<Type, int>, MethodInfo>();

    /// <summary>The handler of message id in type t, searching from t up to its bases; null if none.</summary>
    public static MethodInfo Find(Type t, int id)
    {
      var key = new KeyValuePair<Type, int>(t, id);
      lock (Cache)
      {
        MethodInfo found;
        if (Cache.TryGetValue(key, out found))
          return found;
        for (Type c = t; c != null && found == null; c = c.BaseType)
          foreach (MethodInfo m in c.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
          {
            var a = (MessageMethodAttribute)Attribute.GetCustomAttribute(m, typeof(MessageMethodAttribute), false);
            if (a != null && a.ID == id && m.GetParameters().Length == 1)
            {
              found = m;
              break;
            }
          }
        Cache[key] = found;
        return found;
      }
    }

    /// <summary>
    ///  Calls the handler of the message's id (a TMessage parameter gets the message itself, a
    ///  cracker parameter a cracker over it); returns false when the object has none.
    /// </summary>
    public static bool Dispatch(object self, Borland.Vcl.Messages.TMessage message)
    {
      MethodInfo m = Find(self.GetType(), message.Msg);
      if (m == null)
        return false;
      Type p = m.GetParameters()[0].ParameterType;
      if (p.IsByRef) p = p.GetElementType();
      object arg = p.IsInstanceOfType(message) ? message : Activator.CreateInstance(p, message);
      try
      {
        m.Invoke(self, new object[] { arg });
      }
      catch (TargetInvocationException e)
      {
        global::System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
      }
      return true;
    }
  }
}
