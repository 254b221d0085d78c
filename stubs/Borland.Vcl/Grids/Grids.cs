// Stand-in for Borland.Vcl.Grids, the VCL unit of that name: its start-up class and the members the library calls.
namespace Borland.Vcl.Grids
{
  public partial class Unit
  {
    static Unit() { }
  }
}
