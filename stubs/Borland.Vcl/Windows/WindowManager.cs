// Stand-in for Borland.Vcl.Windows: finding and activating top-level windows. Only this program's
// windows (the stand-in's handle table) can be found; showing and activating a window is recorded
// and reports success.
using System.Collections.Generic;
using Borland.Vcl.Controls;

namespace Borland.Vcl.Windows
{
  public partial class Unit
  {
    public const int SW_HIDE = 0, SW_SHOWNORMAL = 1, SW_SHOWMINIMIZED = 2, SW_SHOWMAXIMIZED = 3, SW_SHOW = 5, SW_RESTORE = 9;

    /// <summary>The windows activated so far, in order.</summary>
    public static readonly List<int> ActivatedWindows = new List<int>();

    /// <summary>A form of this program with that caption; 0 when there is none.</summary>
    public static int FindWindow(string lpClassName, string lpWindowName)
    {
      foreach (int h in new List<int>(Handles.Keys))
      {
        TWinControl c = FindControl(h);
        if (c is Borland.Vcl.Forms.TCustomForm && (lpWindowName == null || c.Caption == lpWindowName)
            && (lpClassName == null || c.GetType().Name == lpClassName))
          return h;
      }
      return 0;
    }

    /// <summary>Shows or hides the window (SW_HIDE hides, the others show it).</summary>
    public static bool ShowWindow(int hWnd, int nCmdShow)
    {
      TWinControl c = FindControl(hWnd);
      if (c == null) return false;
      bool was = c.Visible;
      c.Visible = nCmdShow != SW_HIDE;
      return was;
    }

    /// <summary>Makes the window the active one; recorded.</summary>
    public static bool SetForegroundWindow(int hWnd)
    {
      lock (ActivatedWindows) ActivatedWindows.Add(hWnd);
      return FindControl(hWnd) != null;
    }
  }
}
