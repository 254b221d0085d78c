// Stand-in for Borland.Vcl.UxTheme, the theme engine's API. There is no theme engine here: the
// calls are recorded (Calls) and report success. OpenThemeData hands out theme handle numbers and
// keeps each one's class list; DrawThemeBackground paints a plain flat part on the device context;
// GetThemeBackgroundContentRect is the rectangle inside a one pixel border; a part's size is that of
// the classic 13 x 13 check box glyph; IsAppThemed tells whether the theme library was loaded.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;

namespace Borland.Vcl.UxTheme
{
  /// <summary>Which size GetThemePartSize gives: the smallest, the true one, or the one to draw in.</summary>
  public enum THEMESIZE { TS_MIN, TS_TRUE, TS_DRAW }

  public partial class Unit
  {
    static Unit() { }

    /// <summary>How often the theme library was loaded.</summary>
    public static int ThemeLibraryLoads;

    /// <summary>Every theme call made, in order, as "Name Class Part State" (and the rectangle where one is given).</summary>
    public static readonly List<string> Calls = new List<string>();

    /// <summary>The class list of each open theme handle.</summary>
    static readonly Dictionary<int, string> Themes = new Dictionary<int, string>();
    static int NextTheme = 0x7000;

    /// <summary>The border GetThemeBackgroundContentRect takes off each side.</summary>
    public const int ContentBorder = 1;

    /// <summary>The size GetThemePartSize gives for any part.</summary>
    public const int PartSize = 13;

    const int TMT_TEXTCOLOR = 3803;

    /// <summary>Loads the theme library; reports success.</summary>
    public static bool InitThemeLibrary()
    {
      ThemeLibraryLoads++;
      return true;
    }

    /// <summary>True once the theme library was loaded.</summary>
    public static bool IsAppThemed()
    {
      return ThemeLibraryLoads > 0;
    }

    static void Record(string Name, int hTheme, int iPartId, int iStateId, TRect? Rect)
    {
      string cls = ClassList(hTheme);
      lock (Calls)
        Calls.Add(Name + " " + cls + " " + iPartId + " " + iStateId +
          (Rect.HasValue ? " (" + Rect.Value.Left + "," + Rect.Value.Top + "," + Rect.Value.Right + "," + Rect.Value.Bottom + ")" : ""));
    }

    /// <summary>The class list a theme handle was opened for; "" for an unknown handle.</summary>
    public static string ClassList(int hTheme)
    {
      lock (Themes)
      {
        string cls;
        return Themes.TryGetValue(hTheme, out cls) ? cls : "";
      }
    }

    /// <summary>Opens the theme data of a window class list; returns a new theme handle.</summary>
    public static int OpenThemeData([Borland.Vcl.Windows.HWND] uint hwnd, string pszClassList)
    {
      int h;
      lock (Themes)
      {
        NextTheme += 4;
        h = NextTheme;
        Themes[h] = pszClassList ?? "";
      }
      Record("OpenThemeData", h, 0, 0, null);
      return h;
    }

    /// <summary>Closes a theme handle; S_OK.</summary>
    public static int CloseThemeData(int hTheme)
    {
      Record("CloseThemeData", hTheme, 0, 0, null);
      lock (Themes)
        Themes.Remove(hTheme);
      return 0;
    }

    static DeviceContext DC(uint hdc)
    {
      return Borland.Vcl.Graphics.GdiObjects.Find(hdc) as DeviceContext;
    }

    static TBrush SysBrush(int Index)
    {
      var b = new TBrush();
      b.Color = (TColor)Borland.Vcl.Graphics.GdiObjects.GetSysColor(Index);
      return b;
    }

    /// <summary>
    ///  Paints part iPartId of the theme over pRect as a plain flat part: progress chunks (parts 3 and
    ///  4 of PROGRESS) in the highlight colour, check and radio boxes (parts 2 and 3 of BUTTON) and
    ///  edits white in a shadow frame (with a dark mark inside for the checked states 5 to 8), a group
    ///  box (part 4 of BUTTON) as a frame only, any other part in the button face colour in a shadow
    ///  frame. pClipRect, when not zero, points to a TRect the painting stays within. S_OK.
    /// </summary>
    public static int DrawThemeBackground(int hTheme, [Borland.Vcl.Windows.HDC] uint hdc, int iPartId, int iStateId, TRect pRect, IntPtr pClipRect)
    {
      Record("DrawThemeBackground", hTheme, iPartId, iStateId, pRect);
      DeviceContext dc = DC(hdc);
      if (dc == null)
        return 0;
      TRect r = pRect;
      if (pClipRect != IntPtr.Zero)
      {
        var clip = (TRect)Marshal.PtrToStructure(pClipRect, typeof(TRect));
        Borland.Vcl.Types.Unit.IntersectRect(out r, pRect, clip);
      }
      if (Borland.Vcl.Types.Unit.IsRectEmpty(r))
        return 0;
      string cls = ClassList(hTheme).ToUpperInvariant();
      const int COLOR_WINDOW = 5, COLOR_HIGHLIGHT = 13, COLOR_BTNFACE = 15, COLOR_BTNSHADOW = 16, COLOR_BTNTEXT = 18;
      TBrush frame = SysBrush(COLOR_BTNSHADOW);
      if (cls.Contains("PROGRESS") && (iPartId == 3 || iPartId == 4))
        dc.FillRect(r, SysBrush(COLOR_HIGHLIGHT));
      else if (cls.Contains("BUTTON") && iPartId == 4)
        dc.FrameRect(r, frame);
      else if ((cls.Contains("BUTTON") && (iPartId == 2 || iPartId == 3)) || cls.Contains("EDIT"))
      {
        dc.FillRect(r, SysBrush(COLOR_WINDOW));
        dc.FrameRect(r, frame);
        if (cls.Contains("BUTTON") && iStateId >= 5 && iStateId <= 8)
        {
          int w = r.Right - r.Left, h = r.Bottom - r.Top;
          dc.FillRect(new TRect(r.Left + w / 4 + 1, r.Top + h / 4 + 1, r.Right - w / 4 - 1, r.Bottom - h / 4 - 1), SysBrush(COLOR_BTNTEXT));
        }
      }
      else
      {
        dc.FillRect(r, SysBrush(COLOR_BTNFACE));
        dc.FrameRect(r, frame);
      }
      return 0;
    }

    /// <summary>The part's content area: pBoundingRect inset by ContentBorder on each side. S_OK.</summary>
    public static int GetThemeBackgroundContentRect(int hTheme, [Borland.Vcl.Windows.HDC] uint hdc, int iPartId, int iStateId, TRect pBoundingRect, out TRect pContentRect)
    {
      Record("GetThemeBackgroundContentRect", hTheme, iPartId, iStateId, pBoundingRect);
      pContentRect = new TRect(pBoundingRect.Left + ContentBorder, pBoundingRect.Top + ContentBorder,
        pBoundingRect.Right - ContentBorder, pBoundingRect.Bottom - ContentBorder);
      return 0;
    }

    /// <summary>The part's size: PartSize square whatever eSize asks. S_OK.</summary>
    public static int GetThemePartSize(int hTheme, [Borland.Vcl.Windows.HDC] uint hdc, int iPartId, int iStateId, IntPtr prc, THEMESIZE eSize, out TSize psz)
    {
      Record("GetThemePartSize", hTheme, iPartId, iStateId, null);
      psz = new TSize(PartSize, PartSize);
      return 0;
    }

    /// <summary>A colour of the part (0x00BBGGRR): the button text colour for TMT_TEXTCOLOR, else the button face. S_OK.</summary>
    public static int GetThemeColor(int hTheme, int iPartId, int iStateId, int iPropId, out uint pColor)
    {
      Record("GetThemeColor", hTheme, iPartId, iStateId, null);
      const int COLOR_BTNFACE = 15, COLOR_BTNTEXT = 18;
      pColor = (uint)Borland.Vcl.Graphics.GdiObjects.GetSysColor(iPropId == TMT_TEXTCOLOR ? COLOR_BTNTEXT : COLOR_BTNFACE);
      return 0;
    }

    /// <summary>Paints what the window's parent draws beneath it over prc on the device context. S_OK.</summary>
    public static int DrawThemeParentBackground([Borland.Vcl.Windows.HWND] uint hwnd, [Borland.Vcl.Windows.HDC] uint hdc, TRect prc)
    {
      lock (Calls)
        Calls.Add("DrawThemeParentBackground (" + prc.Left + "," + prc.Top + "," + prc.Right + "," + prc.Bottom + ")");
      DeviceContext dc = DC(hdc);
      Borland.Vcl.Controls.TWinControl control = Borland.Vcl.Controls.Unit.FindControl(hwnd);
      if (dc != null && control != null)
        control.PaintParentBeneath(dc, new TRect(prc.Left + dc.OffsetX, prc.Top + dc.OffsetY, prc.Right + dc.OffsetX, prc.Bottom + dc.OffsetY));
      return 0;
    }
  }
}
