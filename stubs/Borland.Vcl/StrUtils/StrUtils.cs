// Stand-in for Borland.Vcl.StrUtils, the VCL unit of that name: its start-up class and the members the library calls.
namespace Borland.Vcl.StrUtils
{
  public partial class Unit
  {
    static Unit() { }
  }
}
