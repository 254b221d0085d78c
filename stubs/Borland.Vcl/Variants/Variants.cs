// Stand-in for Borland.Vcl.Variants: variants.
namespace Borland.Vcl.Variants
{
  public class Unit
  {
    static Unit() { }
  }

}
