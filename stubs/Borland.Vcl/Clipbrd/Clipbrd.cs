// Stand-in for Borland.Vcl.Clipbrd, the VCL unit of that name: its start-up class and the members the library calls.
namespace Borland.Vcl.Clipbrd
{
  public partial class Unit
  {
    static Unit() { }
  }
}
