// Stand-in for Borland.Vcl.StdCtrls: standard controls.
namespace Borland.Vcl.StdCtrls
{
  public class Unit
  {
    static Unit() { }
  }

}
