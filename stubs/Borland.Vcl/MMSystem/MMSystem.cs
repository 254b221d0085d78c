// Stand-in for Borland.Vcl.MMSystem, the VCL unit of that name: its start-up class and the members the library calls.
namespace Borland.Vcl.MMSystem
{
  public partial class Unit
  {
    static Unit() { }
  }
}
