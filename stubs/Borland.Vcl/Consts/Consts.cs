// Stand-in for Borland.Vcl.Consts, the VCL unit of that name: its start-up class and the members the library calls.
namespace Borland.Vcl.Consts
{
  public partial class Unit
  {
    static Unit() { }
  }
}
