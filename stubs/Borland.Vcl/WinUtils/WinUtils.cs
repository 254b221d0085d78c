// Stand-in for Borland.Vcl.WinUtils, the VCL unit of that name: its start-up class and the members the library calls.
namespace Borland.Vcl.WinUtils
{
  public partial class Unit
  {
    static Unit() { }
  }
}
