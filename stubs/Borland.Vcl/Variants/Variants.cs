// Stand-in for Borland.Vcl.Variants: its start-up class, the conversions to and from a Variant
// that the code calls, and the Variant attribute, which marks an object-typed member (a property,
// its getter's result or its setter's value) as a Delphi Variant.
namespace Borland.Vcl.Variants
{
  public partial class Unit
  {
    static Unit() { }
  }

  /// <summary>Conversions to and from a Variant.</summary>
  public static class VariantHelper
  {
    /// <summary>An int as a Variant and back: the variant members the code converts (Tag) hold ints here, so the number is kept.</summary>
    public static int op_Implicit(int Value) { return Value; }
  }

  /// <summary>Marks an object-typed member as holding a Variant.</summary>
  [global::System.AttributeUsage(global::System.AttributeTargets.All)]
  public class VariantAttribute : global::System.Attribute { }
}
