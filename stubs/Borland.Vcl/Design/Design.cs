// Stand-in for Borland.Vcl.Design: the IDE designer's API.
namespace Borland.Vcl.Design
{
  public partial class Unit
  {
    static Unit() { }
  }

}
