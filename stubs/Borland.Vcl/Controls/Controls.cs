// Stand-in for Borland.Vcl.Controls: controls.
namespace Borland.Vcl.Controls
{
  public partial class Unit
  {
    static Unit() { }
  }

}
