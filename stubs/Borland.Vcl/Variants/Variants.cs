// Stand-in for Borland.Vcl.Variants: its start-up class and the Variant attribute, which marks an
// object-typed member (a property, its getter's result or its setter's value) as a Delphi Variant.
namespace Borland.Vcl.Variants
{
  public partial class Unit
  {
    static Unit() { }
  }

  /// <summary>Marks an object-typed member as holding a Variant.</summary>
  [global::System.AttributeUsage(global::System.AttributeTargets.All)]
  public class VariantAttribute : global::System.Attribute { }
}
