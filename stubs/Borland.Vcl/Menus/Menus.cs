// Stand-in for Borland.Vcl.Menus: menu items.
namespace Borland.Vcl.Menus
{
  public partial class Unit
  {
    static Unit() { }
  }

  public class TMenuItem { }
}
