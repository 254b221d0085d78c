// Stand-in for Borland.Vcl.ExtCtrls: extra controls.
namespace Borland.Vcl.ExtCtrls
{
  public class Unit
  {
    static Unit() { }
  }

}
