// Stand-in for Borland.Vcl.Buttons, the VCL unit of that name: its start-up class and the members the library calls.
namespace Borland.Vcl.Buttons
{
  public partial class Unit
  {
    static Unit() { }
  }
}
