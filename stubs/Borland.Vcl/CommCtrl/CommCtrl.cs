// Stand-in for Borland.Vcl.CommCtrl, the VCL unit of that name: its start-up class and the members the library calls.
namespace Borland.Vcl.CommCtrl
{
  public partial class Unit
  {
    static Unit() { }
  }
}
