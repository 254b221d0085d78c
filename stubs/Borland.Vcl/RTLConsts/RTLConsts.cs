// Stand-in for Borland.Vcl.RTLConsts, the VCL unit of that name: its start-up class and the members the library calls.
namespace Borland.Vcl.RTLConsts
{
  public partial class Unit
  {
    static Unit() { }
  }
}
