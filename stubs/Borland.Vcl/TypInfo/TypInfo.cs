// Stand-in for Borland.Vcl.TypInfo, the VCL unit of that name: its start-up class and the members the library calls.
namespace Borland.Vcl.TypInfo
{
  public partial class Unit
  {
    static Unit() { }
  }
}
