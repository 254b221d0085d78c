// Stand-in for Borland.Vcl.Mask, the VCL unit of that name: its start-up class and the members the library calls.
namespace Borland.Vcl.Mask
{
  public partial class Unit
  {
    static Unit() { }
  }
}
