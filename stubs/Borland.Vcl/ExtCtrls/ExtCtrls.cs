// Stand-in for Borland.Vcl.ExtCtrls: extra controls.
namespace Borland.Vcl.ExtCtrls
{
  public partial class Unit
  {
    static Unit() { }
  }

}
