// Stand-in for Borland.Vcl.Math, the VCL unit of that name: its start-up class and the members the library calls.
namespace Borland.Vcl.Math
{
  public partial class Unit
  {
    static Unit() { }
  }
}
