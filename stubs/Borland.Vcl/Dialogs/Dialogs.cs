// Stand-in for Borland.Vcl.Dialogs: dialogs.
namespace Borland.Vcl.Dialogs
{
  public class Unit
  {
    static Unit() { }
  }

  public class TColorDialog { }
}
