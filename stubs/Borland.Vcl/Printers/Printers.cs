// Stand-in for Borland.Vcl.Printers, the VCL unit of that name: its start-up class and the members the library calls.
namespace Borland.Vcl.Printers
{
  public partial class Unit
  {
    static Unit() { }
  }
}
