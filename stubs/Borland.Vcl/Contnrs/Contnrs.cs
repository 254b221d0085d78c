// Stand-in for Borland.Vcl.Contnrs, the VCL unit of that name: its start-up class and the members the library calls.
namespace Borland.Vcl.Contnrs
{
  public partial class Unit
  {
    static Unit() { }
  }
}
