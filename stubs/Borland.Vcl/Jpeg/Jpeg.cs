// Stand-in for Borland.Vcl.Jpeg, the VCL unit of that name: its start-up class.
namespace Borland.Vcl.Jpeg
{
  public partial class Unit
  {
    static Unit() { }
  }
}
