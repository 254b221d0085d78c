// Stand-in for Borland.Vcl.Windows: window handles and messages. Handles are numbers from a table
// that maps each to its control, so SendMessage reaches the control at once and PostMessage queues
// the message for Application.ProcessMessages.
using System.Collections.Generic;
using Borland.Vcl.Controls;

namespace Borland.Vcl.Windows
{
  public partial class Unit
  {
    static readonly Dictionary<int, TWinControl> Handles = new Dictionary<int, TWinControl>();
    static int NextHandle = 0x1000;

    internal static int AllocateHandle(TWinControl control)
    {
      lock (Handles)
      {
        int h = NextHandle += 4;
        Handles[h] = control;
        return h;
      }
    }

    internal static void ReleaseHandle(int handle)
    {
      lock (Handles)
        Handles.Remove(handle);
    }

    /// <summary>The control of a window handle; null when the handle is unknown.</summary>
    public static TWinControl FindControl(int hWnd)
    {
      lock (Handles)
      {
        TWinControl c;
        return Handles.TryGetValue(hWnd, out c) ? c : null;
      }
    }

    public static bool IsWindow(int hWnd) { return FindControl(hWnd) != null; }

    /// <summary>Delivers the message to the handle's control now and returns its result.</summary>
    public static int SendMessage(int hWnd, int Msg, int wParam, int lParam)
    {
      TWinControl c = FindControl(hWnd);
      return c == null ? 0 : c.Perform(Msg, wParam, lParam);
    }

    /// <summary>Queues the message for the next Application.ProcessMessages.</summary>
    public static bool PostMessage(int hWnd, int Msg, int wParam, int lParam)
    {
      if (hWnd != 0 && FindControl(hWnd) == null)
        return false;
      Borland.Vcl.Forms.Unit.Application.Post(hWnd, Msg, wParam, lParam);
      return true;
    }
  }
}
