// Stand-in for Borland.Vcl.Messages: the window message record (a class, as in Delphi for .NET),
// the message crackers that read and write its fields under their own names, and message ids.
namespace Borland.Vcl.Messages
{
  public partial class Unit
  {
    static Unit() { }

    public const int WM_NULL = 0x0000, WM_DESTROY = 0x0002, WM_SIZE = 0x0005, WM_SETFOCUS = 0x0007,
      WM_KILLFOCUS = 0x0008, WM_ENABLE = 0x000A, WM_SETTEXT = 0x000C, WM_GETTEXT = 0x000D, WM_PAINT = 0x000F,
      WM_CLOSE = 0x0010, WM_QUIT = 0x0012, WM_ERASEBKGND = 0x0014, WM_SHOWWINDOW = 0x0018,
      WM_ACTIVATEAPP = 0x001C, WM_TIMER = 0x0113, WM_KEYDOWN = 0x0100, WM_KEYUP = 0x0101, WM_CHAR = 0x0102,
      WM_COMMAND = 0x0111, WM_SYSCOMMAND = 0x0112, WM_MOUSEMOVE = 0x0200, WM_LBUTTONDOWN = 0x0201,
      WM_LBUTTONUP = 0x0202, WM_LBUTTONDBLCLK = 0x0203, WM_RBUTTONDOWN = 0x0204, WM_RBUTTONUP = 0x0205,
      WM_MBUTTONDOWN = 0x0207, WM_MBUTTONUP = 0x0208, WM_DROPFILES = 0x0233, WM_HOTKEY = 0x0312,
      WM_USER = 0x0400;
  }

  /// <summary>A window message: its id, two parameters and the result.</summary>
  public class TMessage
  {
    public int Msg;
    public int WParam;
    public int LParam;
    public int Result;

    public TMessage() { }

    public TMessage(int msg, int wParam, int lParam)
    {
      Msg = msg;
      WParam = wParam;
      LParam = lParam;
    }
  }

  /// <summary>A message cracker: a view of a TMessage under the field names of one message.</summary>
  public class TWMNoParams
  {
    protected readonly TMessage FMessage;

    public TWMNoParams(TMessage Message) { FMessage = Message; }

    public int Msg { get { return FMessage.Msg; } set { FMessage.Msg = value; } }
    public int Result { get { return FMessage.Result; } set { FMessage.Result = value; } }
    public TMessage OriginalMessage { get { return FMessage; } }
  }
}
