// Stand-in for Borland.Vcl.UxTheme, the VCL unit of that name: its start-up class and the members the library calls.
namespace Borland.Vcl.UxTheme
{
  public partial class Unit
  {
    static Unit() { }
  }
}
