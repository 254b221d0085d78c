// Stand-in for Borland.Vcl.ActnList, the VCL unit of that name: its start-up class and the members the library calls.
namespace Borland.Vcl.ActnList
{
  public partial class Unit
  {
    static Unit() { }
  }
}
