// Stand-in for Borland.Vcl.Windows: the window functions of the Windows API the library calls
// beyond those of Handles.cs, Display.cs and WindowManager.cs: walking and moving windows
// (GetWindow, GetClassName, SetWindowPos, IsZoomed, InvalidateRect), window procedures
// (GetWindowLong / SetWindowLong with GWL_WNDPROC, CallWindowProc, the TFNWndProc type), the window
// style (GWL_STYLE: WS_POPUP makes a popup window, placed in screen coordinates), focus and
// capture (SetFocus, GetCapture), the message queue (PeekMessage, RegisterWindowMessage), the caret,
// the mouse cursor, icons (LoadIcon, DestroyIcon), libraries (LoadLibrary, FreeLibrary), HiWord,
// SmallPointToPoint, and the window, key, scroll and hit-test constants. Windows are the controls
// of the handle table: a window procedure is the control's WindowProc, so a procedure set with
// SetWindowLong gets the messages sent to the control. There is no other program, screen or
// keyboard here: the caret and the cursor are recorded state, and no Windows library loads.
using System;
using System.Collections.Generic;
using System.Text;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Vcl.Types;
using Borland.Vcl.WinUtils;
using SD = System.Drawing;

namespace Borland.Vcl.Windows
{
  /// <summary>A window procedure: gets a window's messages and returns the result.</summary>
  public delegate int TFNWndProc(int hWnd, uint Msg, int wParam, int lParam);

  /// <summary>A message of the queue (PeekMessage).</summary>
  public struct tagMSG
  {
    [HWND] public int hwnd;
    public uint message;
    public int wParam;
    public int lParam;
    public uint time;
    public TPoint pt;
  }

  public partial class Unit
  {
    // Window styles and extended styles.
    public const uint WS_OVERLAPPED = 0, WS_POPUP = 0x80000000, WS_CHILD = 0x40000000, WS_MINIMIZE = 0x20000000,
      WS_VISIBLE = 0x10000000, WS_DISABLED = 0x08000000, WS_CLIPSIBLINGS = 0x04000000, WS_CLIPCHILDREN = 0x02000000,
      WS_MAXIMIZE = 0x01000000, WS_CAPTION = 0x00C00000, WS_BORDER = 0x00800000, WS_DLGFRAME = 0x00400000,
      WS_VSCROLL = 0x00200000, WS_HSCROLL = 0x00100000, WS_SYSMENU = 0x00080000, WS_THICKFRAME = 0x00040000,
      WS_GROUP = 0x00020000, WS_TABSTOP = 0x00010000, WS_MINIMIZEBOX = 0x00020000, WS_MAXIMIZEBOX = 0x00010000;
    public const uint WS_EX_DLGMODALFRAME = 0x1, WS_EX_TOPMOST = 0x8, WS_EX_TRANSPARENT = 0x20,
      WS_EX_TOOLWINDOW = 0x80, WS_EX_WINDOWEDGE = 0x100, WS_EX_CLIENTEDGE = 0x200, WS_EX_STATICEDGE = 0x20000,
      WS_EX_APPWINDOW = 0x40000, WS_EX_LAYERED = 0x80000;

    // Window class styles.
    public const uint CS_VREDRAW = 0x1, CS_HREDRAW = 0x2, CS_DBLCLKS = 0x8, CS_OWNDC = 0x20, CS_CLASSDC = 0x40,
      CS_PARENTDC = 0x80, CS_NOCLOSE = 0x200, CS_SAVEBITS = 0x800;

    // Window longs.
    public const int GWL_WNDPROC = -4, GWL_HINSTANCE = -6, GWL_HWNDPARENT = -8, GWL_ID = -12, GWL_STYLE = -16,
      GWL_EXSTYLE = -20, GWL_USERDATA = -21;

    // GetWindow relations.
    public const int GW_HWNDFIRST = 0, GW_HWNDLAST = 1, GW_HWNDNEXT = 2, GW_HWNDPREV = 3, GW_OWNER = 4, GW_CHILD = 5;

    // SetWindowPos places and flags.
    public const int HWND_TOP = 0;
    public const int SWP_NOSIZE = 0x1, SWP_NOMOVE = 0x2, SWP_NOZORDER = 0x4, SWP_NOREDRAW = 0x8,
      SWP_NOACTIVATE = 0x10, SWP_FRAMECHANGED = 0x20, SWP_SHOWWINDOW = 0x40, SWP_HIDEWINDOW = 0x80;

    // Virtual keys.
    public const int VK_LBUTTON = 0x01, VK_RBUTTON = 0x02, VK_CANCEL = 0x03, VK_MBUTTON = 0x04, VK_BACK = 0x08,
      VK_TAB = 0x09, VK_CLEAR = 0x0C, VK_RETURN = 0x0D, VK_SHIFT = 0x10, VK_CONTROL = 0x11, VK_MENU = 0x12,
      VK_PAUSE = 0x13, VK_CAPITAL = 0x14, VK_ESCAPE = 0x1B, VK_SPACE = 0x20, VK_PRIOR = 0x21, VK_NEXT = 0x22,
      VK_END = 0x23, VK_HOME = 0x24, VK_LEFT = 0x25, VK_UP = 0x26, VK_RIGHT = 0x27, VK_DOWN = 0x28,
      VK_SELECT = 0x29, VK_PRINT = 0x2A, VK_EXECUTE = 0x2B, VK_SNAPSHOT = 0x2C, VK_INSERT = 0x2D,
      VK_DELETE = 0x2E, VK_HELP = 0x2F, VK_LWIN = 0x5B, VK_RWIN = 0x5C, VK_APPS = 0x5D, VK_NUMPAD0 = 0x60,
      VK_NUMPAD1 = 0x61, VK_NUMPAD2 = 0x62, VK_NUMPAD3 = 0x63, VK_NUMPAD4 = 0x64, VK_NUMPAD5 = 0x65,
      VK_NUMPAD6 = 0x66, VK_NUMPAD7 = 0x67, VK_NUMPAD8 = 0x68, VK_NUMPAD9 = 0x69, VK_MULTIPLY = 0x6A,
      VK_ADD = 0x6B, VK_SEPARATOR = 0x6C, VK_SUBTRACT = 0x6D, VK_DECIMAL = 0x6E, VK_DIVIDE = 0x6F,
      VK_F1 = 0x70, VK_F2 = 0x71, VK_F3 = 0x72, VK_F4 = 0x73, VK_F5 = 0x74, VK_F6 = 0x75, VK_F7 = 0x76,
      VK_F8 = 0x77, VK_F9 = 0x78, VK_F10 = 0x79, VK_F11 = 0x7A, VK_F12 = 0x7B, VK_NUMLOCK = 0x90,
      VK_SCROLL = 0x91, VK_LSHIFT = 0xA0, VK_RSHIFT = 0xA1, VK_LCONTROL = 0xA2, VK_RCONTROL = 0xA3,
      VK_LMENU = 0xA4, VK_RMENU = 0xA5;

    // Scroll bar codes and bars.
    public const int SB_LINEUP = 0, SB_LINELEFT = 0, SB_LINEDOWN = 1, SB_LINERIGHT = 1, SB_PAGEUP = 2,
      SB_PAGELEFT = 2, SB_PAGEDOWN = 3, SB_PAGERIGHT = 3, SB_THUMBPOSITION = 4, SB_THUMBTRACK = 5, SB_TOP = 6,
      SB_LEFT = 6, SB_BOTTOM = 7, SB_RIGHT = 7, SB_ENDSCROLL = 8;
    public const int SB_HORZ = 0, SB_VERT = 1, SB_CTL = 2, SB_BOTH = 3;

    // WM_NCHITTEST results.
    public const int HTERROR = -2, HTTRANSPARENT = -1, HTNOWHERE = 0, HTCLIENT = 1, HTCAPTION = 2,
      HTSYSMENU = 3, HTGROWBOX = 4, HTSIZE = 4, HTMENU = 5, HTHSCROLL = 6, HTVSCROLL = 7, HTMINBUTTON = 8,
      HTREDUCE = 8, HTMAXBUTTON = 9, HTZOOM = 9, HTLEFT = 10, HTRIGHT = 11, HTTOP = 12, HTTOPLEFT = 13,
      HTTOPRIGHT = 14, HTBOTTOM = 15, HTBOTTOMLEFT = 16, HTBOTTOMRIGHT = 17, HTBORDER = 18, HTCLOSE = 20,
      HTHELP = 21;

    // WM_GETDLGCODE results.
    public const int DLGC_WANTARROWS = 0x1, DLGC_WANTTAB = 0x2, DLGC_WANTALLKEYS = 0x4, DLGC_WANTMESSAGE = 0x4,
      DLGC_HASSETSEL = 0x8, DLGC_DEFPUSHBUTTON = 0x10, DLGC_UNDEFPUSHBUTTON = 0x20, DLGC_RADIOBUTTON = 0x40,
      DLGC_WANTCHARS = 0x80, DLGC_STATIC = 0x100, DLGC_BUTTON = 0x2000;

    // PeekMessage options.
    public const int PM_NOREMOVE = 0, PM_REMOVE = 1, PM_NOYIELD = 2;

    // Result codes.
    public const int S_OK = 0, S_FALSE = 1;

    // Clipboard formats.
    public const int CF_TEXT = 1, CF_BITMAP = 2, CF_OEMTEXT = 7, CF_DIB = 8, CF_UNICODETEXT = 13, CF_HDROP = 15;

    // Standard icons (LoadIcon).
    public const int IDI_APPLICATION = 32512, IDI_HAND = 32513, IDI_ERROR = 32513, IDI_QUESTION = 32514,
      IDI_EXCLAMATION = 32515, IDI_WARNING = 32515, IDI_ASTERISK = 32516, IDI_INFORMATION = 32516,
      IDI_WINLOGO = 32517;

    // ---- Walking and moving windows -----------------------------------------------------------

    /// <summary>The windows (controls with a handle) beside a window: its parent's windowed children, or the top-level windows.</summary>
    static List<TWinControl> SiblingWindows(TWinControl Window)
    {
      var list = new List<TWinControl>();
      TWinControl parent = Window.Parent;
      if (parent != null)
      {
        for (int i = 0; i < parent.ControlCount; i++)
          if (parent.get_Controls(i) is TWinControl w && w.HandleAllocated())
            list.Add(w);
      }
      else
      {
        var handles = new List<int>();
        lock (Handles) handles.AddRange(Handles.Keys);
        handles.Sort();
        foreach (int h in handles)
        {
          TWinControl w = FindControl(h);
          if (w != null && w.Parent == null) list.Add(w);
        }
      }
      return list;
    }

    /// <summary>
    ///  A window related to the window: GW_CHILD its first windowed child, GW_HWNDNEXT /
    ///  GW_HWNDPREV / GW_HWNDFIRST / GW_HWNDLAST its siblings (in the order of its parent's
    ///  controls), GW_OWNER its parent form's window. 0 when there is none.
    /// </summary>
    public static uint GetWindow(uint hWnd, uint uCmd)
    {
      TWinControl c = FindControl((int)hWnd);
      if (c == null) return 0;
      List<TWinControl> list;
      int i;
      switch ((int)uCmd)
      {
        case GW_CHILD:
          for (int k = 0; k < c.ControlCount; k++)
            if (c.get_Controls(k) is TWinControl w && w.HandleAllocated())
              return (uint)w.Handle;
          return 0;
        case GW_HWNDFIRST:
          list = SiblingWindows(c);
          return list.Count > 0 ? (uint)list[0].Handle : 0;
        case GW_HWNDLAST:
          list = SiblingWindows(c);
          return list.Count > 0 ? (uint)list[list.Count - 1].Handle : 0;
        case GW_HWNDNEXT:
          list = SiblingWindows(c);
          i = list.IndexOf(c);
          return i >= 0 && i + 1 < list.Count ? (uint)list[i + 1].Handle : 0;
        case GW_HWNDPREV:
          list = SiblingWindows(c);
          i = list.IndexOf(c);
          return i > 0 ? (uint)list[i - 1].Handle : 0;
        case GW_OWNER:
          return c.Parent == null && c.Owner is TWinControl o && o.HandleAllocated() ? (uint)o.Handle : 0;
        default:
          return 0;
      }
    }

    public static uint GetWindow(int hWnd, uint uCmd)
    {
      return GetWindow((uint)hWnd, uCmd);
    }

    /// <summary>The window's class name (the control's class name), cut to nMaxCount - 1 characters; returns its length.</summary>
    public static int GetClassName(uint hWnd, StringBuilder lpClassName, int nMaxCount)
    {
      TWinControl c = FindControl((int)hWnd);
      if (c == null || lpClassName == null || nMaxCount <= 0) return 0;
      string name = c.GetType().Name;
      if (name.Length > nMaxCount - 1) name = name.Substring(0, nMaxCount - 1);
      lpClassName.Length = 0;
      lpClassName.Append(name);
      return name.Length;
    }

    /// <summary>
    ///  Moves (unless SWP_NOMOVE) and sizes (unless SWP_NOSIZE) the window within its parent (on
    ///  the screen for a popup window), and shows or hides it (SWP_SHOWWINDOW, SWP_HIDEWINDOW). The
    ///  Z order is not kept here.
    /// </summary>
    public static BOOL SetWindowPos(uint hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags)
    {
      TWinControl c = FindControl((int)hWnd);
      if (c == null) return false;
      int left = c.Left, top = c.Top, width = c.Width, height = c.Height;
      if ((uFlags & SWP_NOMOVE) == 0) { left = X; top = Y; }
      if ((uFlags & SWP_NOSIZE) == 0) { width = cx; height = cy; }
      if (left != c.Left || top != c.Top || width != c.Width || height != c.Height)
        c.SetBounds(left, top, width, height);
      if ((uFlags & SWP_SHOWWINDOW) != 0) c.Visible = true;
      if ((uFlags & SWP_HIDEWINDOW) != 0) c.Visible = false;
      return true;
    }

    /// <summary>True when the window is a maximized form.</summary>
    public static BOOL IsZoomed(int hWnd)
    {
      return FindControl(hWnd) is Borland.Vcl.Forms.TCustomForm f && f.WindowState == Borland.Vcl.Forms.TWindowState.wsMaximized;
    }

    /// <summary>True when the window is a minimized form.</summary>
    public static BOOL IsIconic(int hWnd)
    {
      return FindControl(hWnd) is Borland.Vcl.Forms.TCustomForm f && f.WindowState == Borland.Vcl.Forms.TWindowState.wsMinimized;
    }

    public static bool GetWindowRect(int hWnd, out TRect lpRect)
    {
      return GetWindowRect((uint)hWnd, out lpRect);
    }

    /// <summary>Has the window repainted (the whole of it; the rectangle is not needed here). Window 0 is all windows.</summary>
    public static BOOL InvalidateRect(int hWnd, IntPtr lpRect, LongBool bErase)
    {
      if (hWnd == 0)
      {
        var handles = new List<int>();
        lock (Handles) handles.AddRange(Handles.Keys);
        foreach (int h in handles) FindControl(h)?.Invalidate();
        return true;
      }
      TWinControl c = FindControl(hWnd);
      if (c == null) return false;
      c.Invalidate();
      return true;
    }

    public static BOOL InvalidateRect(uint hWnd, IntPtr lpRect, LongBool bErase)
    {
      return InvalidateRect((int)hWnd, lpRect, bErase);
    }

    // ---- Window procedures --------------------------------------------------------------------

    /// <summary>
    ///  Window procedures by number: GetWindowLong(GWL_WNDPROC) gives the number of a window's
    ///  procedure (a TWndMethod, the control's WindowProc, or a TFNWndProc set by SetWindowLong),
    ///  which SetWindowLong and CallWindowProc take back.
    /// </summary>
    static readonly Dictionary<int, Delegate> FProcs = new Dictionary<int, Delegate>();
    static readonly Dictionary<Delegate, int> FProcNumbers = new Dictionary<Delegate, int>();
    static int FNextProc = 0x7F0000;

    /// <summary>The TWndMethod put in a control's WindowProc for each TFNWndProc.</summary>
    static readonly Dictionary<TWndMethod, TFNWndProc> FProcOfMethod = new Dictionary<TWndMethod, TFNWndProc>();

    static int NumberOf(Delegate Proc)
    {
      lock (FProcs)
      {
        int n;
        if (!FProcNumbers.TryGetValue(Proc, out n))
        {
          n = FNextProc += 16;
          FProcNumbers[Proc] = n;
          FProcs[n] = Proc;
        }
        return n;
      }
    }

    static Delegate ProcOfNumber(int Number)
    {
      lock (FProcs)
      {
        Delegate d;
        return FProcs.TryGetValue(Number, out d) ? d : null;
      }
    }

    /// <summary>The number of the window's current procedure.</summary>
    static int CurrentProc(TWinControl c)
    {
      TWndMethod current = c.WindowProc;
      TFNWndProc proc;
      lock (FProcs)
        if (FProcOfMethod.TryGetValue(current, out proc))
          return NumberOf(proc);
      return NumberOf(current);
    }

    /// <summary>
    ///  A message method of a delegate taking a message by reference (a TWndMethod, or another
    ///  delegate type of that shape); null for other delegates.
    /// </summary>
    static TWndMethod AsWndMethod(Delegate Proc)
    {
      if (Proc is TWndMethod) return (TWndMethod)Proc;
      System.Reflection.ParameterInfo[] ps = Proc.Method.GetParameters();
      if (ps.Length != 1 || ps[0].ParameterType != typeof(TMessage).MakeByRefType()) return null;
      return (ref TMessage Message) =>
      {
        var args = new object[] { Message };
        Proc.DynamicInvoke(args);
        Message = (TMessage)args[0];
      };
    }

    /// <summary>Makes a window procedure (a TFNWndProc or a message method) the control's WindowProc.</summary>
    static void SetProc(TWinControl c, int hWnd, Delegate Proc)
    {
      TWndMethod asMethod = AsWndMethod(Proc);
      if (asMethod != null)
      {
        c.WindowProc = asMethod;
        return;
      }
      var proc = Proc as TFNWndProc;
      if (proc == null) return;
      TWndMethod method = (ref TMessage Message) =>
        Message.Result = proc(hWnd, unchecked((uint)Message.Msg), Message.WParam, Message.LParam);
      lock (FProcs) FProcOfMethod[method] = proc;
      c.WindowProc = method;
    }

    /// <summary>A window long: GWL_WNDPROC the number of the window's procedure; the others as GetWindowLong of an unsigned handle.</summary>
    public static int GetWindowLong(int hWnd, int nIndex)
    {
      if (nIndex != GWL_WNDPROC) return GetWindowLong((uint)hWnd, nIndex);
      TWinControl c = FindControl(hWnd);
      return c == null ? 0 : CurrentProc(c);
    }

    /// <summary>GWL_WNDPROC: makes the procedure the window's, so that the messages sent to it reach the procedure; returns the number of the previous one.</summary>
    public static int SetWindowLong(int hWnd, int nIndex, TFNWndProc dwNewLong)
    {
      TWinControl c = FindControl(hWnd);
      if (c == null || nIndex != GWL_WNDPROC || dwNewLong == null) return 0;
      int old = CurrentProc(c);
      NumberOf(dwNewLong);
      SetProc(c, hWnd, dwNewLong);
      return old;
    }

    /// <summary>
    ///  GWL_WNDPROC: puts back the procedure of that number (from GetWindowLong or SetWindowLong);
    ///  GWL_STYLE: takes the window's child or popup style from the value (WS_POPUP makes it a
    ///  popup window), the bits that GetWindowLong tells apart. Returns the previous value.
    /// </summary>
    public static int SetWindowLong(int hWnd, int nIndex, int dwNewLong)
    {
      TWinControl c = FindControl(hWnd);
      if (c != null && nIndex == GWL_STYLE)
      {
        int oldStyle = GetWindowLong(hWnd, nIndex);
        TCreateParams p = c.WindowCreateParams;
        p.Style = (p.Style & ~(WS_POPUP | WS_CHILD)) | (unchecked((uint)dwNewLong) & (WS_POPUP | WS_CHILD));
        c.WindowCreateParams = p;
        return oldStyle;
      }
      if (c == null || nIndex != GWL_WNDPROC) return 0;
      Delegate proc = ProcOfNumber(dwNewLong);
      if (proc == null) return 0;
      int old = CurrentProc(c);
      SetProc(c, hWnd, proc);
      return old;
    }

    public static int SetWindowLong(uint hWnd, int nIndex, int dwNewLong)
    {
      return SetWindowLong((int)hWnd, nIndex, dwNewLong);
    }

    public static int SetWindowLong(uint hWnd, int nIndex, TFNWndProc dwNewLong)
    {
      return SetWindowLong((int)hWnd, nIndex, dwNewLong);
    }

    /// <summary>GWL_WNDPROC with the procedure as a pointer: the number of a procedure (see WindowProcNumber).</summary>
    public static int SetWindowLong(int hWnd, int nIndex, IntPtr dwNewLong)
    {
      return SetWindowLong(hWnd, nIndex, unchecked((int)dwNewLong.ToInt64()));
    }

    public static int SetWindowLong(uint hWnd, int nIndex, IntPtr dwNewLong)
    {
      return SetWindowLong((int)hWnd, nIndex, dwNewLong);
    }

    /// <summary>
    ///  The number standing for a window procedure (a TFNWndProc, or a delegate taking a TMessage
    ///  by reference), as GetWindowLong(GWL_WNDPROC) gives them: what a procedure pointer is
    ///  here. MakeObjectInstance can hand these out as its IntPtr.
    /// </summary>
    internal static int WindowProcNumber(Delegate Proc)
    {
      return NumberOf(Proc);
    }

    /// <summary>Hands a message to the window procedure of that number and returns its result.</summary>
    public static int CallWindowProc(IntPtr lpPrevWndFunc, int hWnd, uint Msg, int wParam, int lParam)
    {
      Delegate proc = ProcOfNumber(unchecked((int)lpPrevWndFunc.ToInt64()));
      if (proc is TFNWndProc)
        return ((TFNWndProc)proc)(hWnd, Msg, wParam, lParam);
      TWndMethod method = proc == null ? null : AsWndMethod(proc);
      if (method != null)
      {
        var message = new TMessage(unchecked((int)Msg), wParam, lParam);
        method(ref message);
        return message.Result;
      }
      return 0;
    }

    public static int CallWindowProc(IntPtr lpPrevWndFunc, uint hWnd, uint Msg, int wParam, int lParam)
    {
      return CallWindowProc(lpPrevWndFunc, (int)hWnd, Msg, wParam, lParam);
    }

    // ---- Messages -----------------------------------------------------------------------------

    public static int SendMessage(int hWnd, uint Msg, int wParam, int lParam)
    {
      return SendMessage(hWnd, unchecked((int)Msg), wParam, lParam);
    }

    public static bool PostMessage(int hWnd, uint Msg, int wParam, int lParam)
    {
      return PostMessage(hWnd, unchecked((int)Msg), wParam, lParam);
    }

    public static int SendMessage(uint hWnd, int Msg, int wParam, int lParam)
    {
      return SendMessage((int)hWnd, Msg, wParam, lParam);
    }

    public static int SendMessage(uint hWnd, uint Msg, int wParam, int lParam)
    {
      return SendMessage((int)hWnd, unchecked((int)Msg), wParam, lParam);
    }

    public static bool PostMessage(uint hWnd, int Msg, int wParam, int lParam)
    {
      return PostMessage((int)hWnd, Msg, wParam, lParam);
    }

    /// <summary>
    ///  Looks for a queued message in the range for the window. The queue here holds work to run,
    ///  not messages (input is sent, never queued), so there is none to find: false.
    /// </summary>
    public static BOOL PeekMessage(out tagMSG lpMsg, int hWnd, uint wMsgFilterMin, uint wMsgFilterMax, uint wRemoveMsg)
    {
      lpMsg = default(tagMSG);
      return false;
    }

    static readonly Dictionary<string, uint> FRegisteredMessages = new Dictionary<string, uint>(StringComparer.OrdinalIgnoreCase);

    /// <summary>A message number of its own for the name (0xC000 on), the same for the same name.</summary>
    public static uint RegisterWindowMessage(string lpString)
    {
      if (string.IsNullOrEmpty(lpString)) return 0;
      lock (FRegisteredMessages)
      {
        uint id;
        if (!FRegisteredMessages.TryGetValue(lpString, out id))
          FRegisteredMessages[lpString] = id = 0xC000 + (uint)FRegisteredMessages.Count;
        return id;
      }
    }

    // ---- Focus and capture --------------------------------------------------------------------

    /// <summary>Gives the window the keyboard focus (WM_KILLFOCUS to the old one, WM_SETFOCUS to it); returns the window that had it.</summary>
    public static int SetFocus(int hWnd)
    {
      TWinControl old = TWinControl.FocusedWindow();
      int oldHandle = old != null && old.HandleAllocated() ? old.Handle : 0;
      if (hWnd == 0)
      {
        TWinControl.SetWindowFocus(null);
        return oldHandle;
      }
      TWinControl c = FindControl(hWnd);
      if (c == null) return 0;
      TWinControl.SetWindowFocus(c);
      return oldHandle;
    }

    /// <summary>The window that has the mouse captured (a graphic control's parent window); 0 when none has.</summary>
    public static int GetCapture()
    {
      TControl c = TControl.GetCaptureControl();
      while (c != null && !(c is TWinControl)) c = c.Parent;
      return c != null && ((TWinControl)c).HandleAllocated() ? ((TWinControl)c).Handle : 0;
    }

    // ---- Caret --------------------------------------------------------------------------------

    static int FCaretWindow;
    static uint FCaretBitmap;
    static int FCaretWidth, FCaretHeight, FCaretHideCount;
    static TPoint FCaretPos;
    static uint FCaretBlinkTime = 530;

    /// <summary>The window owning the caret (0 when there is none) and whether it is shown.</summary>
    internal static int CaretWindow { get { return FCaretWindow; } }
    internal static bool CaretVisible { get { return FCaretWindow != 0 && FCaretHideCount == 0; } }
    internal static TPoint CaretPos { get { return FCaretPos; } }
    internal static TPoint CaretSize { get { return new TPoint(FCaretWidth, FCaretHeight); } }

    /// <summary>Gives the window a caret (a bitmap's shape, or nWidth x nHeight); it starts hidden.</summary>
    public static BOOL CreateCaret(int hWnd, uint hBitmap, int nWidth, int nHeight)
    {
      if (FindControl(hWnd) == null) return false;
      FCaretWindow = hWnd;
      FCaretBitmap = hBitmap;
      TBitmap bmp = hBitmap > 1 ? GdiObjects.Find(hBitmap) as TBitmap : null;
      FCaretWidth = bmp != null ? bmp.Width : nWidth == 0 ? 1 : nWidth;
      FCaretHeight = bmp != null ? bmp.Height : nHeight == 0 ? 1 : nHeight;
      FCaretHideCount = 1;
      return true;
    }

    public static BOOL DestroyCaret()
    {
      bool had = FCaretWindow != 0;
      FCaretWindow = 0;
      FCaretBitmap = 0;
      FCaretHideCount = 0;
      return had;
    }

    /// <summary>Shows the caret (after as many ShowCaret as HideCaret calls).</summary>
    public static BOOL ShowCaret(int hWnd)
    {
      if (FCaretWindow == 0 || (hWnd != 0 && hWnd != FCaretWindow)) return false;
      if (FCaretHideCount > 0) FCaretHideCount--;
      return true;
    }

    public static BOOL HideCaret(int hWnd)
    {
      if (FCaretWindow == 0 || (hWnd != 0 && hWnd != FCaretWindow)) return false;
      FCaretHideCount++;
      return true;
    }

    public static BOOL SetCaretPos(int X, int Y)
    {
      if (FCaretWindow == 0) return false;
      FCaretPos = new TPoint(X, Y);
      return true;
    }

    /// <summary>The caret blink time in milliseconds (530 unless set).</summary>
    public static uint GetCaretBlinkTime()
    {
      return FCaretBlinkTime;
    }

    public static BOOL SetCaretBlinkTime(uint uMSeconds)
    {
      FCaretBlinkTime = uMSeconds;
      return true;
    }

    // ---- Mouse cursor -------------------------------------------------------------------------

    static TPoint FCursorPos;
    static TRect? FCursorClip;

    /// <summary>The cursor position on the screen (where SetCursorPos put it; the screen's top left at first).</summary>
    public static BOOL GetCursorPos(out TPoint lpPoint)
    {
      lpPoint = FCursorPos;
      return true;
    }

    /// <summary>Moves the cursor, kept within the screen and the ClipCursor rectangle.</summary>
    public static BOOL SetCursorPos(int X, int Y)
    {
      TRect limit = FCursorClip ?? new TRect(0, 0, Borland.Vcl.Forms.Unit.Screen.Width, Borland.Vcl.Forms.Unit.Screen.Height);
      FCursorPos = new TPoint(Math.Max(limit.Left, Math.Min(X, limit.Right - 1)), Math.Max(limit.Top, Math.Min(Y, limit.Bottom - 1)));
      return true;
    }

    /// <summary>Keeps the cursor within the rectangle (screen coordinates).</summary>
    public static BOOL ClipCursor(ref TRect lpRect)
    {
      FCursorClip = lpRect;
      return SetCursorPos(FCursorPos.X, FCursorPos.Y);
    }

    /// <summary>With IntPtr.Zero, lets the cursor move over the whole screen again.</summary>
    public static BOOL ClipCursor(IntPtr lpRect)
    {
      if (lpRect != IntPtr.Zero)
      {
        TRect r = (TRect)System.Runtime.InteropServices.Marshal.PtrToStructure(lpRect, typeof(TRect));
        return ClipCursor(ref r);
      }
      FCursorClip = null;
      return true;
    }

    /// <summary>The rectangle ClipCursor keeps the cursor in; null when it is free.</summary>
    internal static TRect? CursorClip { get { return FCursorClip; } }

    // ---- Icons --------------------------------------------------------------------------------

    static readonly Dictionary<int, uint> FStandardIcons = new Dictionary<int, uint>();

    /// <summary>
    ///  A standard icon (IDI_*, hInstance 0): 32 x 32 pictures of the application, stop (a red
    ///  disc with a white cross), question, exclamation, information and Windows logo icons; the
    ///  handle is shared and need not be destroyed. 0 for an icon of a module's resources (none
    ///  are loaded here).
    /// </summary>
    public static uint LoadIcon(int hInstance, int lpIconName)
    {
      if (hInstance != 0 || lpIconName < IDI_APPLICATION || lpIconName > IDI_WINLOGO) return 0;
      lock (FStandardIcons)
      {
        uint h;
        if (!FStandardIcons.TryGetValue(lpIconName, out h))
          FStandardIcons[lpIconName] = h = GdiObjects.Add(DrawStandardIcon(lpIconName));
        return h;
      }
    }

    static SD.Bitmap DrawStandardIcon(int Id)
    {
      var bmp = new SD.Bitmap(32, 32, SD.Imaging.PixelFormat.Format32bppArgb);
      using (SD.Graphics g = SD.Graphics.FromImage(bmp))
      {
        g.SmoothingMode = SD.Drawing2D.SmoothingMode.AntiAlias;
        g.Clear(SD.Color.Transparent);
        switch (Id)
        {
          case IDI_HAND:
            g.FillEllipse(SD.Brushes.Red, 1, 1, 29, 29);
            g.DrawEllipse(SD.Pens.DarkRed, 1, 1, 29, 29);
            using (var pen = new SD.Pen(SD.Color.White, 4))
            {
              g.DrawLine(pen, 10, 10, 21, 21);
              g.DrawLine(pen, 21, 10, 10, 21);
            }
            break;
          case IDI_QUESTION:
            g.FillEllipse(SD.Brushes.White, 1, 1, 29, 29);
            g.DrawEllipse(SD.Pens.Blue, 1, 1, 29, 29);
            using (var pen = new SD.Pen(SD.Color.Blue, 3))
            {
              g.DrawArc(pen, 10, 6, 11, 10, 180, 260);
              g.DrawLine(pen, 16, 16, 16, 20);
            }
            g.FillRectangle(SD.Brushes.Blue, 14, 23, 4, 4);
            break;
          case IDI_EXCLAMATION:
            g.FillPolygon(SD.Brushes.Yellow, new[] { new SD.Point(16, 1), new SD.Point(31, 29), new SD.Point(1, 29) });
            g.DrawPolygon(SD.Pens.Black, new[] { new SD.Point(16, 1), new SD.Point(31, 29), new SD.Point(1, 29) });
            g.FillRectangle(SD.Brushes.Black, 14, 9, 4, 12);
            g.FillRectangle(SD.Brushes.Black, 14, 23, 4, 4);
            break;
          case IDI_ASTERISK:
            g.FillEllipse(SD.Brushes.White, 1, 1, 29, 29);
            g.DrawEllipse(SD.Pens.Blue, 1, 1, 29, 29);
            g.FillRectangle(SD.Brushes.Blue, 14, 6, 4, 4);
            g.FillRectangle(SD.Brushes.Blue, 14, 12, 4, 13);
            break;
          case IDI_WINLOGO:
            g.FillRectangle(SD.Brushes.Red, 3, 3, 12, 12);
            g.FillRectangle(SD.Brushes.Green, 17, 3, 12, 12);
            g.FillRectangle(SD.Brushes.Blue, 3, 17, 12, 12);
            g.FillRectangle(SD.Brushes.Yellow, 17, 17, 12, 12);
            break;
          default:
            g.FillRectangle(SD.Brushes.White, 2, 4, 28, 24);
            g.FillRectangle(SD.Brushes.Navy, 2, 4, 28, 6);
            g.DrawRectangle(SD.Pens.Black, 2, 4, 27, 23);
            break;
        }
      }
      return bmp;
    }

    /// <summary>Destroys an icon made from an image; the standard icons and TIcon handles stay. False for an unknown handle.</summary>
    public static BOOL DestroyIcon(uint hIcon)
    {
      object obj = GdiObjects.Find(hIcon);
      if (obj == null) return false;
      lock (FStandardIcons)
        if (FStandardIcons.ContainsValue(hIcon)) return true;
      if (obj is TIcon) return true;
      if (obj is SD.Icon || obj is SD.Bitmap)
      {
        GdiObjects.Remove(hIcon);
        ((IDisposable)obj).Dispose();
        return true;
      }
      return false;
    }

    // ---- Libraries ----------------------------------------------------------------------------

    /// <summary>Loads a Windows library: there are none here, so 0 (as for a library that is not installed).</summary>
    public static int LoadLibrary(string lpLibFileName)
    {
      return 0;
    }

    /// <summary>Frees a library LoadLibrary loaded: none is, so false.</summary>
    public static BOOL FreeLibrary(int hLibModule)
    {
      return false;
    }

    // ---- Values -------------------------------------------------------------------------------

    /// <summary>The high 16 bits of a value.</summary>
    public static ushort HiWord(uint L)
    {
      return (ushort)(L >> 16);
    }

    /// <summary>A point of a point packed in 16-bit coordinates.</summary>
    public static TPoint SmallPointToPoint(TSmallPoint P)
    {
      return new TPoint(P.x, P.y);
    }
  }
}
