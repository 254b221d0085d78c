// Stand-in for Borland.Vcl.ExtDlgs, the VCL unit of that name: its start-up class and the members the library calls.
namespace Borland.Vcl.ExtDlgs
{
  public partial class Unit
  {
    static Unit() { }
  }
}
