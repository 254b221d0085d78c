// Stand-in for Borland.Vcl.CheckLst, the VCL unit of that name: its start-up class and the members the library calls.
namespace Borland.Vcl.CheckLst
{
  public partial class Unit
  {
    static Unit() { }
  }
}
