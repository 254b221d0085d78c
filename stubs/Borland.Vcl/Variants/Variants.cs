// Stand-in for Borland.Vcl.Variants: variants.
namespace Borland.Vcl.Variants
{
  public partial class Unit
  {
    static Unit() { }
  }

}
