// Stand-in for Borland.Delphi.System.ClassReference: the Self of a class method, a reference to
// a class, which the code casts to ComponentClass to reach TObjectHelper's class functions.
namespace Borland.Delphi.System
{
  public class ClassReference
  {
    internal TClass FClass;

    public ClassReference(TClass AClass) { FClass = AClass; }

    /// <summary>The referenced class as a component class reference (null for none).</summary>
    public static explicit operator ComponentClass(ClassReference Self)
    {
      if (Self == null || Self.FClass == null) return null;
      return Self.FClass as ComponentClass ?? new ComponentClass(Self.FClass.InstanceType());
    }
  }
}
