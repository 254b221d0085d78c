// Stand-in for Borland.Vcl.FileCtrl, the VCL unit of that name: its start-up class and the members the library calls.
namespace Borland.Vcl.FileCtrl
{
  public partial class Unit
  {
    static Unit() { }
  }
}
