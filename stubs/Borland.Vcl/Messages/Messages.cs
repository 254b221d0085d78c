// Stand-in for Borland.Vcl.Messages: the window message record.
namespace Borland.Vcl.Messages
{
  public partial class Unit
  {
    static Unit() { }
  }

  public struct TMessage
  {
    public int Msg;
    public int WParam;
    public int LParam;
    public int Result;
  }
}
