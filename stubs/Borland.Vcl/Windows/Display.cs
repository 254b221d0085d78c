// Stand-in for Borland.Vcl.Windows: the display, window-state and keyboard functions of the
// Windows API the system-information units call (GetSystemMetrics, CreateDC/GetDeviceCaps/DeleteDC
// on the display, GetKeyState, GetWindowLong, GetWindowRect, IsIconic, IsWindowVisible, IsWindow
// with an unsigned handle). The display is the stand-in's own: TScreen's size, 32 bits per pixel
// (System.Drawing's surfaces), 96 dpi, the classic Windows metrics; windows are the controls of the
// handle table; the lock keys are the keyboard LEDs of /sys/class/leds where the machine has them.
using System;
using System.IO;
using Borland.Vcl.Controls;
using Borland.Vcl.Types;

namespace Borland.Vcl.Windows
{
  public partial class Unit
  {
    /// <summary>
    ///  System metrics: 0/1 the screen size; 4 caption height 19, 5/6 border 1, 7/8 dialog
    ///  frame 3, 11/12 icon 32, 30/31 caption button 18, 32/33 sizing frame 4, 49/50 small icon
    ///  16, 51 small caption 15, 52/53 small caption button 12x15; 0 for others.
    /// </summary>
    public static int GetSystemMetrics(int nIndex)
    {
      switch (nIndex)
      {
        case 0: return Borland.Vcl.Forms.Unit.Screen.Width;
        case 1: return Borland.Vcl.Forms.Unit.Screen.Height;
        case 4: return 19;
        case 5: case 6: return 1;
        case 7: case 8: return 3;
        case 11: case 12: return 32;
        case 30: case 31: return 18;
        case 32: case 33: return 4;
        case 49: case 50: return 16;
        case 51: return 15;
        case 52: return 12;
        case 53: return 15;
        default: return 0;
      }
    }

    static int FNextDC = 0xDC00;

    /// <summary>A device context on the display (any driver name gives the display here).</summary>
    public static uint CreateDC(string lpszDriver, IntPtr lpszDevice, IntPtr lpszOutput, IntPtr lpInitData)
    {
      return (uint)System.Threading.Interlocked.Increment(ref FNextDC);
    }

    /// <summary>
    ///  The display's capabilities: 8/10 size in pixels, 12 bits per pixel 32, 14 planes 1, 38
    ///  raster caps (BitBlt, StretchBlt, DIBs), 88/90 96 dpi; 0 for others.
    /// </summary>
    public static int GetDeviceCaps(uint DC, int Index)
    {
      switch (Index)
      {
        case 8: return Borland.Vcl.Forms.Unit.Screen.Width;
        case 10: return Borland.Vcl.Forms.Unit.Screen.Height;
        case 12: return 32;
        case 14: return 1;
        case 38: return 0x2A89;
        case 88: case 90: return 96;
        default: return 0;
      }
    }

    public static bool DeleteDC(uint DC)
    {
      return DC != 0;
    }

    /// <summary>
    ///  The state of a key: bit 0 toggled (Num, Caps and Scroll Lock from the keyboard LEDs in
    ///  /sys/class/leds), bit 15 pressed (never: no keyboard is read here).
    /// </summary>
    public static short GetKeyState(int nVirtKey)
    {
      string led;
      switch (nVirtKey)
      {
        case 144: led = "numlock"; break;
        case 20: led = "capslock"; break;
        case 145: led = "scrolllock"; break;
        default: return 0;
      }
      try
      {
        if (!Directory.Exists("/sys/class/leds")) return 0;
        foreach (string dir in Directory.GetDirectories("/sys/class/leds", "*::" + led))
        {
          string value = File.ReadAllText(Path.Combine(dir, "brightness")).Trim();
          if (value.Length > 0 && value != "0") return 1;
        }
      }
      catch (IOException) { }
      catch (UnauthorizedAccessException) { }
      return 0;
    }

    /// <summary>
    ///  A window's style (-16): a form is an overlapped window with caption, system menu, sizing
    ///  frame and minimize/maximize boxes, other controls are child windows, or popup windows once
    ///  given WS_POPUP; WS_VISIBLE when shown. The extended style (-20) is 0. An unknown handle
    ///  gives 0.
    /// </summary>
    public static int GetWindowLong(uint hWnd, int nIndex)
    {
      if (nIndex == -4) return GetWindowLong((int)hWnd, nIndex);
      TWinControl c = FindControl((int)hWnd);
      if (c == null || nIndex != -16) return 0;
      int style = c is Borland.Vcl.Forms.TCustomForm ? 0x00CF0000 : c.IsPopup ? unchecked((int)0x80000000) : 0x40000000;
      return c.Showing ? style | 0x10000000 : style;
    }

    /// <summary>A window's bounds in screen coordinates (its position added up through its parents, up to a popup window's).</summary>
    public static bool GetWindowRect(uint hWnd, out TRect lpRect)
    {
      lpRect = default(TRect);
      TWinControl c = FindControl((int)hWnd);
      if (c == null) return false;
      int x = 0, y = 0;
      for (TControl p = c; p != null; p = p is TWinControl w && w.IsPopup ? null : p.Parent)
      {
        x += p.Left;
        y += p.Top;
      }
      lpRect = new TRect(x, y, x + c.Width, y + c.Height);
      return true;
    }

    /// <summary>Nonzero when the window is minimized; the stand-in's windows never are.</summary>
    public static BOOL IsIconic(uint hWnd)
    {
      return false;
    }

    /// <summary>Nonzero when the window and its parents are visible.</summary>
    public static BOOL IsWindowVisible(uint hWnd)
    {
      TWinControl c = FindControl((int)hWnd);
      return c != null && c.Showing;
    }

    public static bool IsWindow(uint hWnd)
    {
      return IsWindow((int)hWnd);
    }
  }
}
