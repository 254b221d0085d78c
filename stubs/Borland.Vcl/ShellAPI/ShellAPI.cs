// Stand-in for Borland.Vcl.ShellAPI, the VCL unit of that name: its start-up class and the members the library calls.
namespace Borland.Vcl.ShellAPI
{
  public partial class Unit
  {
    static Unit() { }
  }
}
