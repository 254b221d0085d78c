// Stand-in for Borland.Vcl.Design.DesignConst, part of the IDE's designer API (the IDE is a host
// program that is not rebuilt): the designer's constants, of which the code names only the unit.
namespace Borland.Vcl.Design.DesignConst
{
  public partial class Unit
  {
    static Unit() { }
  }
}
