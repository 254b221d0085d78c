// Stand-in for Borland.Vcl.Controls: controls.
namespace Borland.Vcl.Controls
{
  public class Unit
  {
    static Unit() { }
  }

}
