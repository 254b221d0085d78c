// Stand-in for Borland.Vcl.Forms: forms and the application.
namespace Borland.Vcl.Forms
{
  public partial class Unit
  {
    static Unit() { }
  }

  public class TForm { }
}
