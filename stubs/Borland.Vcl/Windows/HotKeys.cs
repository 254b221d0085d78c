// Stand-in for Borland.Vcl.Windows: system-wide hot keys. There is no keyboard or window manager
// here: RegisterHotKey records the window, id, modifiers and key in HotKeys and reports success,
// UnregisterHotKey removes the record. A caller plays the system by sending WM_HOTKEY (wParam: the
// id) to the recorded window.
using System.Collections.Generic;

namespace Borland.Vcl.Windows
{
  /// <summary>A hot key as RegisterHotKey recorded it.</summary>
  public struct THotKeyRegistration
  {
    public int Wnd, ID;
    public uint Modifiers, Key;
  }

  public partial class Unit
  {
    /// <summary>The hot keys registered now, in order.</summary>
    public static readonly List<THotKeyRegistration> HotKeys = new List<THotKeyRegistration>();

    /// <summary>Registers a hot key for the window under the id; fails when the window already has that id.</summary>
    public static bool RegisterHotKey(int hWnd, int id, uint fsModifiers, uint vk)
    {
      lock (HotKeys)
      {
        if (HotKeys.Exists(h => h.Wnd == hWnd && h.ID == id)) return false;
        HotKeys.Add(new THotKeyRegistration { Wnd = hWnd, ID = id, Modifiers = fsModifiers, Key = vk });
        return true;
      }
    }

    public static bool UnregisterHotKey(int hWnd, int id)
    {
      lock (HotKeys) return HotKeys.RemoveAll(h => h.Wnd == hWnd && h.ID == id) > 0;
    }
  }
}
