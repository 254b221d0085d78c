// Stand-in for Borland.Vcl.Messages: the window message record (a class, as in Delphi for .NET),
// the message crackers that read and write its fields under their own names, and message ids
// (window, edit, list box, combo box and button messages and notification codes).
using Borland.Delphi.System;
using Borland.Vcl.Types;

namespace Borland.Vcl.Messages
{
  public partial class Unit
  {
    static Unit() { }

    public const int WM_NULL = 0x0000, WM_CREATE = 0x0001, WM_DESTROY = 0x0002, WM_MOVE = 0x0003, WM_SIZE = 0x0005,
      WM_ACTIVATE = 0x0006, WM_SETFOCUS = 0x0007, WM_KILLFOCUS = 0x0008, WM_ENABLE = 0x000A, WM_SETREDRAW = 0x000B,
      WM_SETTEXT = 0x000C, WM_GETTEXT = 0x000D, WM_GETTEXTLENGTH = 0x000E, WM_PAINT = 0x000F, WM_CLOSE = 0x0010,
      WM_QUIT = 0x0012, WM_ERASEBKGND = 0x0014, WM_SYSCOLORCHANGE = 0x0015, WM_SHOWWINDOW = 0x0018,
      WM_WININICHANGE = 0x001A, WM_ACTIVATEAPP = 0x001C, WM_FONTCHANGE = 0x001D, WM_CANCELMODE = 0x001F,
      WM_SETCURSOR = 0x0020, WM_MOUSEACTIVATE = 0x0021, WM_GETMINMAXINFO = 0x0024, WM_DRAWITEM = 0x002B,
      WM_MEASUREITEM = 0x002C, WM_SETFONT = 0x0030, WM_GETFONT = 0x0031, WM_WINDOWPOSCHANGING = 0x0046,
      WM_WINDOWPOSCHANGED = 0x0047, WM_NOTIFY = 0x004E, WM_CONTEXTMENU = 0x007B, WM_GETICON = 0x007F,
      WM_SETICON = 0x0080, WM_NCCREATE = 0x0081, WM_NCDESTROY = 0x0082, WM_NCCALCSIZE = 0x0083,
      WM_NCHITTEST = 0x0084, WM_NCPAINT = 0x0085, WM_NCACTIVATE = 0x0086, WM_GETDLGCODE = 0x0087,
      WM_NCMOUSEMOVE = 0x00A0, WM_NCLBUTTONDOWN = 0x00A1, WM_NCLBUTTONUP = 0x00A2, WM_NCLBUTTONDBLCLK = 0x00A3,
      WM_NCRBUTTONDOWN = 0x00A4, WM_NCRBUTTONUP = 0x00A5, WM_KEYFIRST = 0x0100, WM_KEYDOWN = 0x0100,
      WM_KEYUP = 0x0101, WM_CHAR = 0x0102, WM_SYSKEYDOWN = 0x0104, WM_SYSKEYUP = 0x0105, WM_SYSCHAR = 0x0106,
      WM_KEYLAST = 0x0108, WM_INITDIALOG = 0x0110, WM_COMMAND = 0x0111, WM_SYSCOMMAND = 0x0112, WM_TIMER = 0x0113,
      WM_HSCROLL = 0x0114, WM_VSCROLL = 0x0115, WM_INITMENUPOPUP = 0x0117, WM_MENUSELECT = 0x011F,
      WM_ENTERIDLE = 0x0121, WM_CTLCOLOREDIT = 0x0133, WM_CTLCOLORLISTBOX = 0x0134, WM_CTLCOLORBTN = 0x0135,
      WM_CTLCOLORSTATIC = 0x0138, WM_MOUSEFIRST = 0x0200, WM_MOUSEMOVE = 0x0200, WM_LBUTTONDOWN = 0x0201,
      WM_LBUTTONUP = 0x0202, WM_LBUTTONDBLCLK = 0x0203, WM_RBUTTONDOWN = 0x0204, WM_RBUTTONUP = 0x0205,
      WM_RBUTTONDBLCLK = 0x0206, WM_MBUTTONDOWN = 0x0207, WM_MBUTTONUP = 0x0208, WM_MBUTTONDBLCLK = 0x0209,
      WM_MOUSEWHEEL = 0x020A, WM_MOUSELAST = 0x020A, WM_PARENTNOTIFY = 0x0210, WM_ENTERMENULOOP = 0x0211,
      WM_EXITMENULOOP = 0x0212, WM_SIZING = 0x0214, WM_CAPTURECHANGED = 0x0215, WM_MOVING = 0x0216,
      WM_MDIACTIVATE = 0x0222, WM_ENTERSIZEMOVE = 0x0231, WM_EXITSIZEMOVE = 0x0232, WM_DROPFILES = 0x0233,
      WM_MOUSEHOVER = 0x02A1, WM_MOUSELEAVE = 0x02A3, WM_CUT = 0x0300, WM_COPY = 0x0301, WM_PASTE = 0x0302,
      WM_CLEAR = 0x0303, WM_UNDO = 0x0304, WM_PALETTEISCHANGING = 0x0310, WM_PALETTECHANGED = 0x0311,
      WM_HOTKEY = 0x0312, WM_PRINT = 0x0317, WM_PRINTCLIENT = 0x0318, WM_THEMECHANGED = 0x031A, WM_USER = 0x0400,
      WM_APP = 0x8000;

    // Edit control messages.
    public const int EM_GETSEL = 0x00B0, EM_SETSEL = 0x00B1, EM_GETRECT = 0x00B2, EM_SETRECT = 0x00B3,
      EM_SETRECTNP = 0x00B4, EM_SCROLL = 0x00B5, EM_LINESCROLL = 0x00B6, EM_SCROLLCARET = 0x00B7,
      EM_GETMODIFY = 0x00B8, EM_SETMODIFY = 0x00B9, EM_GETLINECOUNT = 0x00BA, EM_LINEINDEX = 0x00BB,
      EM_SETHANDLE = 0x00BC, EM_GETHANDLE = 0x00BD, EM_GETTHUMB = 0x00BE, EM_LINELENGTH = 0x00C1,
      EM_REPLACESEL = 0x00C2, EM_GETLINE = 0x00C4, EM_LIMITTEXT = 0x00C5, EM_CANUNDO = 0x00C6, EM_UNDO = 0x00C7,
      EM_FMTLINES = 0x00C8, EM_LINEFROMCHAR = 0x00C9, EM_SETTABSTOPS = 0x00CB, EM_SETPASSWORDCHAR = 0x00CC,
      EM_EMPTYUNDOBUFFER = 0x00CD, EM_GETFIRSTVISIBLELINE = 0x00CE, EM_SETREADONLY = 0x00CF,
      EM_GETPASSWORDCHAR = 0x00D2, EM_SETMARGINS = 0x00D3, EM_GETMARGINS = 0x00D4, EM_GETLIMITTEXT = 0x00D5,
      EM_POSFROMCHAR = 0x00D6, EM_CHARFROMPOS = 0x00D7;
    public const int EN_SETFOCUS = 0x0100, EN_KILLFOCUS = 0x0200, EN_CHANGE = 0x0300, EN_UPDATE = 0x0400;

    // Button messages and notifications.
    public const int BM_GETCHECK = 0x00F0, BM_SETCHECK = 0x00F1, BM_GETSTATE = 0x00F2, BM_SETSTATE = 0x00F3,
      BM_SETSTYLE = 0x00F4, BM_CLICK = 0x00F5;
    public const int BN_CLICKED = 0, BN_DOUBLECLICKED = 5;

    // List box messages and notifications.
    public const int LB_ADDSTRING = 0x0180, LB_INSERTSTRING = 0x0181, LB_DELETESTRING = 0x0182,
      LB_RESETCONTENT = 0x0184, LB_SETSEL = 0x0185, LB_SETCURSEL = 0x0186, LB_GETSEL = 0x0187,
      LB_GETCURSEL = 0x0188, LB_GETTEXT = 0x0189, LB_GETTEXTLEN = 0x018A, LB_GETCOUNT = 0x018B,
      LB_GETTOPINDEX = 0x018E, LB_GETSELCOUNT = 0x0190, LB_SETTOPINDEX = 0x0197, LB_GETITEMRECT = 0x0198,
      LB_SETITEMHEIGHT = 0x01A0, LB_GETITEMHEIGHT = 0x01A1, LB_ITEMFROMPOINT = 0x01A9, LB_SETHORIZONTALEXTENT = 0x0194;
    public const int LBN_SELCHANGE = 1, LBN_DBLCLK = 2;

    // Combo box messages and notifications.
    public const int CB_GETEDITSEL = 0x0140, CB_LIMITTEXT = 0x0141, CB_SETEDITSEL = 0x0142, CB_ADDSTRING = 0x0143,
      CB_DELETESTRING = 0x0144, CB_GETCOUNT = 0x0146, CB_GETCURSEL = 0x0147, CB_GETLBTEXT = 0x0148,
      CB_INSERTSTRING = 0x014A, CB_RESETCONTENT = 0x014B, CB_SETCURSEL = 0x014E, CB_SHOWDROPDOWN = 0x014F,
      CB_SETITEMHEIGHT = 0x0153, CB_GETITEMHEIGHT = 0x0154, CB_GETDROPPEDSTATE = 0x0157,
      CB_GETDROPPEDWIDTH = 0x015F, CB_SETDROPPEDWIDTH = 0x0160;
    public const int CBN_SELCHANGE = 1, CBN_DBLCLK = 2, CBN_SETFOCUS = 3, CBN_KILLFOCUS = 4, CBN_EDITCHANGE = 5,
      CBN_EDITUPDATE = 6, CBN_DROPDOWN = 7, CBN_CLOSEUP = 8, CBN_SELENDOK = 9, CBN_SELENDCANCEL = 10;

    /// <summary>Sends a message whose LParam points at a record (Data) to the window; returns its result.</summary>
    public static int SendStructMessage([Borland.Vcl.Windows.HWND] uint Handle, uint Msg, int WParam, object Data)
    {
      // The message reaches only a handle that FindControl maps to a control, and it is performed
      // there with Data passed along as an object. Any other handle gives 0 and nothing is sent.
      // The library instead marshals the record into memory for LParam and sends it through
      // Windows to any window.
      var c = Borland.Vcl.Windows.Unit.FindControl((int)Handle);
      return c == null ? 0 : c.PerformWithData(unchecked((int)Msg), WParam, Data);
    }

    /// <summary>Sends a message whose LParam points at a text; returns its result.</summary>
    public static int SendTextMessage([Borland.Vcl.Windows.HWND] uint Handle, uint Msg, int WParam, string Text)
    {
      // As in SendStructMessage, only a handle with a control behind it is reached, and any other
      // handle gives 0 without a send. The library instead copies the text into memory for LParam
      // and sends it through Windows.
      var c = Borland.Vcl.Windows.Unit.FindControl((int)Handle);
      return c == null ? 0 : c.PerformWithData(unchecked((int)Msg), WParam, Text);
    }

    // Scroll bar messages.
    public const int SBM_SETPOS = 0x00E0, SBM_GETPOS = 0x00E1, SBM_SETRANGE = 0x00E2, SBM_GETRANGE = 0x00E3;
  }

  /// <summary>Window message ids as an enumeration (WM.KEYDOWN is WM_KEYDOWN).</summary>
  public enum WM
  {
    KEYDOWN = 0x0100, KEYUP = 0x0101, CHAR = 0x0102, MOUSEMOVE = 0x0200, LBUTTONDOWN = 0x0201,
    LBUTTONUP = 0x0202, LBUTTONDBLCLK = 0x0203, RBUTTONDOWN = 0x0204, RBUTTONUP = 0x0205
  }

  /// <summary>A window message: its id, two parameters and the result.</summary>
  public class TMessage
  {
    public int Msg;
    public int WParam;
    public int LParam;
    public int Result;

    /// <summary>What a parameter points at in Windows (a text, a record), carried along here.</summary>
    public object Data;

    public TMessage() { }

    public TMessage(int msg, int wParam, int lParam)
    {
      Msg = msg;
      WParam = wParam;
      LParam = lParam;
    }

    public ushort WParamLo { get { return (ushort)WParam; } set { WParam = (WParam & ~0xFFFF) | value; } }
    public ushort WParamHi { get { return (ushort)(WParam >> 16); } set { WParam = (WParam & 0xFFFF) | (value << 16); } }
    public ushort LParamLo { get { return (ushort)LParam; } set { LParam = (LParam & ~0xFFFF) | value; } }
    public ushort LParamHi { get { return (ushort)(LParam >> 16); } set { LParam = (LParam & 0xFFFF) | (value << 16); } }
    public ushort ResultLo { get { return (ushort)Result; } set { Result = (Result & ~0xFFFF) | value; } }
    public ushort ResultHi { get { return (ushort)(Result >> 16); } set { Result = (Result & 0xFFFF) | (value << 16); } }
  }

  /// <summary>A point of two 16-bit coordinates, as packed in a message parameter.</summary>
  public struct TSmallPoint
  {
    public short x, y;
    public TSmallPoint(short X, short Y) { x = X; y = Y; }
    public short X { get { return x; } set { x = value; } }
    public short Y { get { return y; } set { y = value; } }
  }

  /// <summary>A message cracker: a view of a TMessage under the field names of one message.</summary>
  public class TWMNoParams
  {
    protected readonly TMessage FMessage;

    public TWMNoParams(TMessage Message) { FMessage = Message; }

    public int Msg { get { return FMessage.Msg; } set { FMessage.Msg = value; } }
    public int Result { get { return FMessage.Result; } set { FMessage.Result = value; } }
    public TMessage OriginalMessage { get { return FMessage; } }

    public static implicit operator TMessage(TWMNoParams Cracker) { return Cracker == null ? null : Cracker.FMessage; }

    protected short Lo(int V) { return (short)(V & 0xFFFF); }
    protected short Hi(int V) { return (short)(V >> 16); }
    protected static int Pack(int Lo, int Hi) { return (Lo & 0xFFFF) | (Hi << 16); }
  }

  /// <summary>Mouse messages: the key state in WParam, the position in LParam.</summary>
  public class TWMMouse : TWMNoParams
  {
    public TWMMouse(TMessage Message) : base(Message) { }
    public int Keys { get { return FMessage.WParam; } set { FMessage.WParam = value; } }
    public short XPos { get { return Lo(FMessage.LParam); } set { FMessage.LParam = Pack(value, FMessage.LParam >> 16); } }
    public short YPos { get { return Hi(FMessage.LParam); } set { FMessage.LParam = Pack(FMessage.LParam, value); } }
    public TSmallPoint Pos
    {
      get { return new TSmallPoint(XPos, YPos); }
      set { FMessage.LParam = Pack(value.x, value.y); }
    }
  }

  /// <summary>WM_MOUSEWHEEL: keys and wheel delta in WParam, the screen position in LParam.</summary>
  public class TWMMouseWheel : TWMNoParams
  {
    public TWMMouseWheel(TMessage Message) : base(Message) { }
    public short Keys { get { return Lo(FMessage.WParam); } }
    public short WheelDelta { get { return Hi(FMessage.WParam); } }
    public short XPos { get { return Lo(FMessage.LParam); } }
    public short YPos { get { return Hi(FMessage.LParam); } }
    public TSmallPoint Pos { get { return new TSmallPoint(XPos, YPos); } }
  }

  /// <summary>Key messages (WM_KEYDOWN, WM_KEYUP, WM_CHAR...): the key code and the key data.</summary>
  public class TWMKey : TWMNoParams
  {
    public TWMKey(TMessage Message) : base(Message) { }
    public ushort CharCode { get { return (ushort)FMessage.WParam; } set { FMessage.WParam = value; } }
    public int KeyData { get { return FMessage.LParam; } set { FMessage.LParam = value; } }
  }


  /// <summary>WM_SIZE: the kind of sizing and the new client size.</summary>
  public class TWMSize : TWMNoParams
  {
    public TWMSize(TMessage Message) : base(Message) { }
    public int SizeType { get { return FMessage.WParam; } set { FMessage.WParam = value; } }
    public short Width { get { return Lo(FMessage.LParam); } set { FMessage.LParam = Pack(value, FMessage.LParam >> 16); } }
    public short Height { get { return Hi(FMessage.LParam); } set { FMessage.LParam = Pack(FMessage.LParam, value); } }
  }

  /// <summary>A position message (WM_MOVE, WM_NCHITTEST): the position in LParam.</summary>
  public class TWMPosition : TWMNoParams
  {
    public TWMPosition(TMessage Message) : base(Message) { }
    public short XPos { get { return Lo(FMessage.LParam); } set { FMessage.LParam = Pack(value, FMessage.LParam >> 16); } }
    public short YPos { get { return Hi(FMessage.LParam); } set { FMessage.LParam = Pack(FMessage.LParam, value); } }
    public TSmallPoint Pos { get { return new TSmallPoint(XPos, YPos); } set { FMessage.LParam = Pack(value.x, value.y); } }
  }

  /// <summary>WM_SETFOCUS: the window that lost the focus.</summary>
  public class TWMSetFocus : TWMNoParams
  {
    public TWMSetFocus(TMessage Message) : base(Message) { }
    [Borland.Vcl.Windows.HWND] public uint FocusedWnd { get { return (uint)FMessage.WParam; } set { FMessage.WParam = (int)value; } }
  }

  /// <summary>WM_KILLFOCUS: the window that gets the focus.</summary>
  public class TWMKillFocus : TWMNoParams
  {
    public TWMKillFocus(TMessage Message) : base(Message) { }
    [Borland.Vcl.Windows.HWND] public uint FocusedWnd { get { return (uint)FMessage.WParam; } set { FMessage.WParam = (int)value; } }
  }

  /// <summary>WM_ERASEBKGND: the device context to erase on.</summary>
  public class TWMEraseBkgnd : TWMNoParams
  {
    public TWMEraseBkgnd(TMessage Message) : base(Message) { }
    public uint DC { get { return (uint)FMessage.WParam; } set { FMessage.WParam = (int)value; } }
  }

  /// <summary>WM_PAINT: the device context to paint on (0: the control's own).</summary>
  public class TWMPaint : TWMNoParams
  {
    public TWMPaint(TMessage Message) : base(Message) { }
    public uint DC { get { return (uint)FMessage.WParam; } set { FMessage.WParam = (int)value; } }
  }

  /// <summary>WM_NCPAINT: the region to paint.</summary>
  public class TWMNCPaint : TWMNoParams
  {
    public TWMNCPaint(TMessage Message) : base(Message) { }
    public uint RGN { get { return (uint)FMessage.WParam; } set { FMessage.WParam = (int)value; } }
  }

  /// <summary>WM_HSCROLL and WM_VSCROLL: the scroll code and position.</summary>
  public class TWMScroll : TWMNoParams
  {
    public TWMScroll(TMessage Message) : base(Message) { }
    public short ScrollCode { get { return Lo(FMessage.WParam); } set { FMessage.WParam = Pack(value, FMessage.WParam >> 16); } }
    public short Pos { get { return Hi(FMessage.WParam); } set { FMessage.WParam = Pack(FMessage.WParam, value); } }
    [Borland.Vcl.Windows.HWND] public uint ScrollBar { get { return (uint)FMessage.LParam; } set { FMessage.LParam = (int)value; } }
  }


  /// <summary>WM_SHOWWINDOW: shown or hidden, and why.</summary>
  public class TWMShowWindow : TWMNoParams
  {
    public TWMShowWindow(TMessage Message) : base(Message) { }
    public LongBool Show { get { return (LongBool)FMessage.WParam; } set { FMessage.WParam = (int)value; } }
    public int Status { get { return FMessage.LParam; } set { FMessage.LParam = value; } }
  }

  /// <summary>WM_ENABLE: enabled or disabled.</summary>
  public class TWMEnable : TWMNoParams
  {
    public TWMEnable(TMessage Message) : base(Message) { }
    public LongBool Enabled { get { return (LongBool)FMessage.WParam; } set { FMessage.WParam = (int)value; } }
  }

  /// <summary>WM_GETTEXT: the room for the text and the text handed back.</summary>
  public class TWMGetText : TWMNoParams
  {
    public TWMGetText(TMessage Message) : base(Message) { }
    public int TextMax { get { return FMessage.WParam; } set { FMessage.WParam = value; } }
    public string Text { get { return FMessage.Data as string; } set { FMessage.Data = value; } }
  }

  /// <summary>WM_SETTEXT: the new text.</summary>
  public class TWMSetText : TWMNoParams
  {
    public TWMSetText(TMessage Message) : base(Message) { }
    public string Text { get { return FMessage.Data as string; } set { FMessage.Data = value; } }
  }

  /// <summary>WM_QUIT: the exit code.</summary>
  public class TWMQuit : TWMNoParams
  {
    public TWMQuit(TMessage Message) : base(Message) { }
    public int ExitCode { get { return FMessage.WParam; } set { FMessage.WParam = value; } }
  }

  /// <summary>WM_NCACTIVATE: whether the caption is drawn active.</summary>
  public class TWMNCActivate : TWMNoParams
  {
    public TWMNCActivate(TMessage Message) : base(Message) { }
    public LongBool Active { get { return (LongBool)FMessage.WParam; } set { FMessage.WParam = (int)value; } }
  }

  /// <summary>WM_ACTIVATE: activation state, minimized, and the other window.</summary>
  public class TWMActivate : TWMNoParams
  {
    public TWMActivate(TMessage Message) : base(Message) { }
    public ushort Active { get { return (ushort)FMessage.WParam; } set { FMessage.WParam = Pack(value, FMessage.WParam >> 16); } }
    public bool Minimized { get { return (FMessage.WParam >> 16) != 0; } set { FMessage.WParam = Pack(FMessage.WParam, value ? 1 : 0); } }
    [Borland.Vcl.Windows.HWND] public uint ActiveWindow { get { return (uint)FMessage.LParam; } set { FMessage.LParam = (int)value; } }
  }

  /// <summary>WM_MOUSEACTIVATE: the top-level window, hit-test code and mouse message.</summary>
  public class TWMMouseActivate : TWMNoParams
  {
    public TWMMouseActivate(TMessage Message) : base(Message) { }
    [Borland.Vcl.Windows.HWND] public uint TopLevel { get { return (uint)FMessage.WParam; } set { FMessage.WParam = (int)value; } }
    public short HitTestCode { get { return Lo(FMessage.LParam); } set { FMessage.LParam = Pack(value, FMessage.LParam >> 16); } }
    public short MouseMsg { get { return Hi(FMessage.LParam); } set { FMessage.LParam = Pack(FMessage.LParam, value); } }
  }

  /// <summary>WM_SYSCOMMAND: the command and the mouse position.</summary>
  public class TWMSysCommand : TWMNoParams
  {
    public TWMSysCommand(TMessage Message) : base(Message) { }
    public int CmdType { get { return FMessage.WParam; } set { FMessage.WParam = value; } }
    public short XPos { get { return Lo(FMessage.LParam); } }
    public short YPos { get { return Hi(FMessage.LParam); } }
    public ushort Key { get { return (ushort)FMessage.LParam; } }
  }

  /// <summary>WM_COMMAND (and CN_COMMAND): the item id, notification code and control.</summary>
  public class TWMCommand : TWMNoParams
  {
    public TWMCommand(TMessage Message) : base(Message) { }
    public ushort ItemID { get { return (ushort)FMessage.WParam; } set { FMessage.WParam = Pack(value, FMessage.WParam >> 16); } }
    public ushort NotifyCode { get { return (ushort)(FMessage.WParam >> 16); } set { FMessage.WParam = Pack(FMessage.WParam, value); } }
    [Borland.Vcl.Windows.HWND] public uint Ctl { get { return (uint)FMessage.LParam; } set { FMessage.LParam = (int)value; } }
  }

  /// <summary>The position record of WM_WINDOWPOSCHANGING/CHANGED.</summary>
  public class TWindowPos
  {
    [Borland.Vcl.Windows.HWND] public uint hwnd, hwndInsertAfter;
    public int x, y, cx, cy;
    public uint flags;
  }

  /// <summary>WM_WINDOWPOSCHANGED and WM_WINDOWPOSCHANGING: the window position record.</summary>
  public class TWMWindowPosMsg : TWMNoParams
  {
    public TWMWindowPosMsg(TMessage Message) : base(Message) { }
    public TWindowPos WindowPos { get { return FMessage.Data as TWindowPos; } set { FMessage.Data = value; } }
  }


  /// <summary>WM_NCCALCSIZE: the rectangles to turn into the client area.</summary>
  public class TWMNCCalcSize : TWMNoParams
  {
    public TWMNCCalcSize(TMessage Message) : base(Message) { }
    public LongBool CalcValidRects { get { return (LongBool)FMessage.WParam; } set { FMessage.WParam = (int)value; } }
    public Borland.Vcl.Windows.tagNCCALCSIZE_PARAMS CalcSize_Params
    {
      // When Data holds no tagNCCALCSIZE_PARAMS, this stub gives a record of default values rather
      // than reading one through LParam as the library does. The record comes back as a copy, so
      // edits reach the message only once it is assigned back through the setter.
      get { return FMessage.Data is Borland.Vcl.Windows.tagNCCALCSIZE_PARAMS p ? p : default(Borland.Vcl.Windows.tagNCCALCSIZE_PARAMS); }
      set { FMessage.Data = value; }
    }
  }

  /// <summary>WM_MEASUREITEM (and CN_MEASUREITEM): the measurement record.</summary>
  public class TWMMeasureItem : TWMNoParams
  {
    public TWMMeasureItem(TMessage Message) : base(Message) { }
    public int IDCtl { get { return FMessage.WParam; } set { FMessage.WParam = value; } }
    public Borland.Vcl.Windows.tagMEASUREITEMSTRUCT MeasureItemStruct
    {
      // As with CalcSize_Params, a message without a tagMEASUREITEMSTRUCT in Data yields a default
      // record. Since the record is a copy, a measured itemHeight or itemWidth reaches the message
      // only after MeasureItemStruct is set again.
      get { return FMessage.Data is Borland.Vcl.Windows.tagMEASUREITEMSTRUCT m ? m : default(Borland.Vcl.Windows.tagMEASUREITEMSTRUCT); }
      set { FMessage.Data = value; }
    }
  }

  /// <summary>WM_DRAWITEM (and CN_DRAWITEM): the drawing record.</summary>
  public class TWMDrawItem : TWMNoParams
  {
    public TWMDrawItem(TMessage Message) : base(Message) { }
    public int Ctl { get { return FMessage.WParam; } set { FMessage.WParam = value; } }
    public Borland.Vcl.Windows.tagDRAWITEMSTRUCT DrawItemStruct
    {
      // When Data holds no tagDRAWITEMSTRUCT, this stub gives a record of default values instead
      // of reading the record that LParam points at, as the library does.
      get { return FMessage.Data is Borland.Vcl.Windows.tagDRAWITEMSTRUCT d ? d : default(Borland.Vcl.Windows.tagDRAWITEMSTRUCT); }
      set { FMessage.Data = value; }
    }
  }
}
