// Stand-in for Borland.Vcl.ShlObj, the VCL unit of that name: its start-up class and the members the library calls.
namespace Borland.Vcl.ShlObj
{
  public partial class Unit
  {
    static Unit() { }
  }
}
