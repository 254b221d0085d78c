// Stand-in for Borland.Vcl.StdCtrls: standard controls.
namespace Borland.Vcl.StdCtrls
{
  public partial class Unit
  {
    static Unit() { }
  }

}
