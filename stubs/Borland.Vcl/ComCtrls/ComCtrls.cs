// Stand-in for Borland.Vcl.ComCtrls, the VCL unit of that name: its start-up class and the members the library calls.
namespace Borland.Vcl.ComCtrls
{
  public partial class Unit
  {
    static Unit() { }
  }
}
