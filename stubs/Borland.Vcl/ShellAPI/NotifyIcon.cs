// Stand-in for Borland.Vcl.ShellAPI's notification area (Shell_NotifyIcon, its record and the
// NIM_* / NIF_* constants). There is no taskbar here, so the icons a program puts there are kept
// in TrayIcons (by window and id), as the shell would show them; the calls report success like
// the shell's, failing only to modify or delete an icon that is not there.
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Borland.Vcl.ShellAPI
{
  public partial class Unit
  {
    public const int NIM_ADD = 0, NIM_MODIFY = 1, NIM_DELETE = 2;
    public const int NIF_MESSAGE = 1, NIF_ICON = 2, NIF_TIP = 4;

    /// <summary>The icons now in the notification area, in the order they were added.</summary>
    public static readonly List<_NOTIFYICONDATA> TrayIcons = new List<_NOTIFYICONDATA>();

    /// <summary>Adds, modifies or deletes the icon of (Wnd, uID); the flags say which fields a modification takes.</summary>
    public static bool Shell_NotifyIcon(uint dwMessage, ref _NOTIFYICONDATA lpData)
    {
      lock (TrayIcons)
      {
        _NOTIFYICONDATA key = lpData;
        int i = TrayIcons.FindIndex(d => d.Wnd == key.Wnd && d.uID == key.uID);
        switch (dwMessage)
        {
          case NIM_ADD:
            if (i >= 0) return false;
            TrayIcons.Add(lpData);
            return true;
          case NIM_MODIFY:
            if (i < 0) return false;
            _NOTIFYICONDATA d = TrayIcons[i];
            if ((lpData.uFlags & NIF_MESSAGE) != 0) d.uCallbackMessage = lpData.uCallbackMessage;
            if ((lpData.uFlags & NIF_ICON) != 0) d.hIcon = lpData.hIcon;
            if ((lpData.uFlags & NIF_TIP) != 0) d.szTip = lpData.szTip;
            TrayIcons[i] = d;
            return true;
          case NIM_DELETE:
            if (i < 0) return false;
            TrayIcons.RemoveAt(i);
            return true;
        }
        return false;
      }
    }
  }

  /// <summary>The record Shell_NotifyIcon takes.</summary>
  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
  public struct _NOTIFYICONDATA
  {
    public uint cbSize;
    public int Wnd;
    public uint uID;
    public uint uFlags;
    public uint uCallbackMessage;
    public uint hIcon;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
    public string szTip;
  }
}
