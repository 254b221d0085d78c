// Stand-in for Borland.Vcl.ToolWin, the VCL unit of that name: its start-up class and the members the library calls.
namespace Borland.Vcl.ToolWin
{
  public partial class Unit
  {
    static Unit() { }
  }
}
