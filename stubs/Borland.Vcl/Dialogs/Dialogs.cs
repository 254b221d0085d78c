// Stand-in for Borland.Vcl.Dialogs: dialogs.
namespace Borland.Vcl.Dialogs
{
  public partial class Unit
  {
    static Unit() { }
  }

  public class TColorDialog { }
}
