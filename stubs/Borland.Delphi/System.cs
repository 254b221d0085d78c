// Stand-in for Borland.Delphi.System, the Delphi-for-.NET runtime unit: the unit's start-up class,
// the attributes the compiler puts on resource strings, sets and subranges, and TObject.Free.
using System;

namespace Borland.Delphi.System
{
  public class Unit
  {
    static Unit() { }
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

  /// <summary>The members that Delphi's TObject adds to every .NET object.</summary>
  public static class TObjectHelper
  {
    /// <summary>Destroys the object: disposes it when it is disposable; null is ignored.</summary>
    public static void Free(this object self)
    {
      if (self is IDisposable d)
        d.Dispose();
    }
  }

  /// <summary>The bounds of a signed subrange type.</summary>
  [AttributeUsage(AttributeTargets.All)]
  public class TSignedSubrangeAttribute : Attribute
  {
    public TSignedSubrangeAttribute(long low, long high, Type baseType) { Low = low; High = high; BaseType = baseType; }
    public long Low, High;
    public Type BaseType;
  }

  /// <summary>A text file variable.</summary>
  public class Text { }
}
