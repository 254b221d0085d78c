// Stand-in for Borland.Vcl.Registry, the VCL unit of that name: its start-up class and the members the library calls.
namespace Borland.Vcl.Registry
{
  public partial class Unit
  {
    static Unit() { }
  }
}
