// Stand-in for Borland.Vcl.Windows: the GDI object and device context functions of the Windows
// API (CreateSolidBrush, CreateFontIndirect, GetObject, GetStockObject, SelectObject, DeleteObject,
// GetSysColor, RGB, SelectPalette, RealizePalette, GetDC, GetWindowDC, ReleaseDC, SetBkMode,
// SetBkColor, SetTextAlign, SetTextCharacterExtra), the LOGFONT and NONCLIENTMETRICS records, the
// handle attributes HDC, HRESULT and HTheme, and the colour, stock object and text constants. The
// functions act on the objects of the Graphics stand-in through their handles (GdiObjects): a brush
// handle is a TBrush, a font handle a TFont, a DC handle a DeviceContext. What a LOGFONT holds and
// TFont does not (escapement, quality) is kept beside the font. Colours are true colour: palettes
// are handles that change nothing.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;

namespace Borland.Vcl.Windows
{
  /// <summary>Marks a value as a device context handle (HDC).</summary>
  [AttributeUsage(AttributeTargets.All)]
  public class HDCAttribute : Attribute { }

  /// <summary>Marks a value as a COM result code (HRESULT).</summary>
  [AttributeUsage(AttributeTargets.All)]
  public class HRESULTAttribute : Attribute { }

  /// <summary>Marks a value as a theme data handle (HTHEME).</summary>
  [AttributeUsage(AttributeTargets.All)]
  public class HThemeAttribute : Attribute { }

  /// <summary>A logical font: what CreateFontIndirect makes a font of and GetObject tells of one.</summary>
  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
  public struct tagLOGFONT
  {
    public int lfHeight;
    public int lfWidth;
    /// <summary>The angle of the text line, in tenths of a degree counter-clockwise.</summary>
    public int lfEscapement;
    public int lfOrientation;
    public int lfWeight;
    public byte lfItalic;
    public byte lfUnderline;
    public byte lfStrikeOut;
    public byte lfCharSet;
    public byte lfOutPrecision;
    public byte lfClipPrecision;
    public byte lfQuality;
    public byte lfPitchAndFamily;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
    public string lfFaceName;
  }

  /// <summary>The sizes and fonts of window frames, captions and menus (SystemParametersInfo 41).</summary>
  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
  public struct tagNONCLIENTMETRICS
  {
    public uint cbSize;
    public int iBorderWidth;
    public int iScrollWidth;
    public int iScrollHeight;
    public int iCaptionWidth;
    public int iCaptionHeight;
    public tagLOGFONT lfCaptionFont;
    public int iSmCaptionWidth;
    public int iSmCaptionHeight;
    public tagLOGFONT lfSmCaptionFont;
    public int iMenuWidth;
    public int iMenuHeight;
    public tagLOGFONT lfMenuFont;
    public tagLOGFONT lfStatusFont;
    public tagLOGFONT lfMessageFont;
  }

  public partial class Unit
  {
    // System colour indexes (GetSysColor, brush handles COLOR_* + 1).
    public const int COLOR_SCROLLBAR = 0, COLOR_BACKGROUND = 1, COLOR_DESKTOP = 1, COLOR_ACTIVECAPTION = 2,
      COLOR_INACTIVECAPTION = 3, COLOR_MENU = 4, COLOR_WINDOW = 5, COLOR_WINDOWFRAME = 6, COLOR_MENUTEXT = 7,
      COLOR_WINDOWTEXT = 8, COLOR_CAPTIONTEXT = 9, COLOR_ACTIVEBORDER = 10, COLOR_INACTIVEBORDER = 11,
      COLOR_APPWORKSPACE = 12, COLOR_HIGHLIGHT = 13, COLOR_HIGHLIGHTTEXT = 14, COLOR_BTNFACE = 15,
      COLOR_3DFACE = 15, COLOR_BTNSHADOW = 16, COLOR_3DSHADOW = 16, COLOR_GRAYTEXT = 17, COLOR_BTNTEXT = 18,
      COLOR_INACTIVECAPTIONTEXT = 19, COLOR_BTNHIGHLIGHT = 20, COLOR_BTNHILIGHT = 20, COLOR_3DHIGHLIGHT = 20,
      COLOR_3DHILIGHT = 20, COLOR_3DDKSHADOW = 21, COLOR_3DLIGHT = 22, COLOR_INFOTEXT = 23, COLOR_INFOBK = 24,
      COLOR_HOTLIGHT = 26, COLOR_GRADIENTACTIVECAPTION = 27, COLOR_GRADIENTINACTIVECAPTION = 28,
      COLOR_MENUHILIGHT = 29, COLOR_MENUBAR = 30;

    // Stock objects (GetStockObject).
    public const int WHITE_BRUSH = 0, LTGRAY_BRUSH = 1, GRAY_BRUSH = 2, DKGRAY_BRUSH = 3, BLACK_BRUSH = 4,
      NULL_BRUSH = 5, HOLLOW_BRUSH = 5, WHITE_PEN = 6, BLACK_PEN = 7, NULL_PEN = 8, OEM_FIXED_FONT = 10,
      ANSI_FIXED_FONT = 11, ANSI_VAR_FONT = 12, SYSTEM_FONT = 13, DEVICE_DEFAULT_FONT = 14,
      DEFAULT_PALETTE = 15, SYSTEM_FIXED_FONT = 16, DEFAULT_GUI_FONT = 17, DC_BRUSH = 18, DC_PEN = 19;

    // Background modes.
    public const int TRANSPARENT = 1, OPAQUE = 2;

    // Text alignment (SetTextAlign).
    public const int TA_NOUPDATECP = 0, TA_UPDATECP = 1, TA_LEFT = 0, TA_RIGHT = 2, TA_CENTER = 6,
      TA_TOP = 0, TA_BOTTOM = 8, TA_BASELINE = 24, TA_RTLREADING = 256;

    // Font weights and qualities (LOGFONT).
    public const int FW_DONTCARE = 0, FW_NORMAL = 400, FW_BOLD = 700;
    public const int DEFAULT_QUALITY = 0, DRAFT_QUALITY = 1, PROOF_QUALITY = 2, NONANTIALIASED_QUALITY = 3,
      ANTIALIASED_QUALITY = 4, CLEARTYPE_QUALITY = 5;

    /// <summary>SystemParametersInfo actions: read the icon title LOGFONT, the NONCLIENTMETRICS.</summary>
    public const uint SPI_GETICONTITLELOGFONT = 31, SPI_GETNONCLIENTMETRICS = 41;

    /// <summary>The device context of a handle; null when the handle is not one.</summary>
    internal static DeviceContext DCOf(uint hDC)
    {
      return GdiObjects.Find(hDC) as DeviceContext;
    }

    /// <summary>What GDI keeps in a DC and DeviceContext does not: character spacing and the palette.</summary>
    sealed class DCExtras
    {
      public int CharExtra;
      public uint Palette;
    }

    static readonly ConditionalWeakTable<DeviceContext, DCExtras> FDCExtras = new ConditionalWeakTable<DeviceContext, DCExtras>();

    static DCExtras ExtrasOf(DeviceContext dc)
    {
      return FDCExtras.GetValue(dc, d => new DCExtras { Palette = GetStockObject(DEFAULT_PALETTE) });
    }

    /// <summary>The extra space SetTextCharacterExtra put between the characters of text drawn in the DC.</summary>
    internal static int CharExtraOf(DeviceContext dc)
    {
      return ExtrasOf(dc).CharExtra;
    }

    // ---- Colours ------------------------------------------------------------------------------

    /// <summary>The RGB value (0x00BBGGRR) of system colour nIndex (COLOR_*).</summary>
    public static uint GetSysColor(int nIndex)
    {
      return (uint)GdiObjects.GetSysColor(nIndex);
    }

    /// <summary>A colour of its red, green and blue parts (0x00BBGGRR).</summary>
    public static uint RGB(byte r, byte g, byte b)
    {
      return (uint)(r | (g << 8) | (b << 16));
    }

    public static byte GetRValue(uint rgb) { return (byte)rgb; }
    public static byte GetGValue(uint rgb) { return (byte)(rgb >> 8); }
    public static byte GetBValue(uint rgb) { return (byte)(rgb >> 16); }

    // ---- Objects ------------------------------------------------------------------------------

    /// <summary>A solid brush of the colour.</summary>
    public static uint CreateSolidBrush(uint p1)
    {
      var brush = new TBrush();
      brush.Color = (TColor)(int)(p1 & 0xFFFFFF);
      return brush.Handle;
    }

    /// <summary>
    ///  The brush of a handle: a TBrush, or the system colour brush of COLOR_* + 1 (as window
    ///  classes give them); null when the handle is neither.
    /// </summary>
    internal static TBrush BrushOf(uint hbr)
    {
      if (hbr >= 1 && hbr <= COLOR_MENUBAR + 1)
        lock (FSysColorBrushes)
        {
          TBrush b;
          if (!FSysColorBrushes.TryGetValue(hbr, out b))
          {
            b = new TBrush();
            b.Color = (TColor)(int)GetSysColor((int)hbr - 1);
            FSysColorBrushes[hbr] = b;
          }
          return b;
        }
      return GdiObjects.Find(hbr) as TBrush;
    }

    static readonly Dictionary<uint, TBrush> FSysColorBrushes = new Dictionary<uint, TBrush>();

    /// <summary>What a LOGFONT holds and a TFont does not.</summary>
    sealed class LogFontExtras
    {
      public int Width, Escapement, Orientation;
      public byte OutPrecision, ClipPrecision, Quality, PitchAndFamily;
    }

    /// <summary>The LOGFONT extras of the fonts CreateFontIndirect made.</summary>
    static readonly ConditionalWeakTable<TFont, LogFontExtras> FLogFonts = new ConditionalWeakTable<TFont, LogFontExtras>();

    /// <summary>
    ///  The extras of the last font CreateFontIndirect made for each face (name, height, style,
    ///  character set). Assigning a font handle to a TFont (Font.Handle := ...) copies only the
    ///  face, so text ExtTextOut writes in a font of that face takes its escapement, and GetObject
    ///  tells its quality (so that code comparing the quality it asked for with the one it gets
    ///  comes to rest).
    /// </summary>
    static readonly Dictionary<string, LogFontExtras> FLastLogFontOfFace = new Dictionary<string, LogFontExtras>();

    static string FaceKey(TFont Font)
    {
      return Font.Name + "|" + Font.Height + "|" + (int)Font.Style + "|" + Font.Charset;
    }

    /// <summary>
    ///  The LOGFONT extras of a font: its own when CreateFontIndirect made it; else, when
    ///  ByFace, those of the last font made for its face; null when none.
    /// </summary>
    static LogFontExtras LogFontExtrasOf(TFont Font, bool ByFace)
    {
      LogFontExtras e;
      if (Font == null) return null;
      if (FLogFonts.TryGetValue(Font, out e)) return e;
      if (!ByFace) return null;
      lock (FLastLogFontOfFace)
        return FLastLogFontOfFace.TryGetValue(FaceKey(Font), out e) ? e : null;
    }

    /// <summary>The escapement (tenths of a degree) ExtTextOut writes text in this font at.</summary>
    internal static int EscapementOf(TFont Font)
    {
      LogFontExtras e = LogFontExtrasOf(Font, true);
      return e == null ? 0 : e.Escapement;
    }

    /// <summary>A font of the LOGFONT: face name, height, weight, italic, underline, strike-out, character set, escapement.</summary>
    public static uint CreateFontIndirect(ref tagLOGFONT p1)
    {
      var font = new TFont();
      if (!string.IsNullOrEmpty(p1.lfFaceName)) font.Name = p1.lfFaceName;
      if (p1.lfHeight != 0) font.Height = p1.lfHeight;
      TFontStyles style = 0;
      if (p1.lfWeight >= 600) style |= TFontStyles.fsBold;
      if (p1.lfItalic != 0) style |= TFontStyles.fsItalic;
      if (p1.lfUnderline != 0) style |= TFontStyles.fsUnderline;
      if (p1.lfStrikeOut != 0) style |= TFontStyles.fsStrikeOut;
      font.Style = style;
      font.Charset = p1.lfCharSet;
      var extras = new LogFontExtras
      {
        Width = p1.lfWidth, Escapement = p1.lfEscapement, Orientation = p1.lfOrientation,
        OutPrecision = p1.lfOutPrecision, ClipPrecision = p1.lfClipPrecision, Quality = p1.lfQuality,
        PitchAndFamily = p1.lfPitchAndFamily
      };
      FLogFonts.Add(font, extras);
      lock (FLastLogFontOfFace)
        FLastLogFontOfFace[FaceKey(font)] = extras;
      return font.Handle;
    }

    /// <summary>The LOGFONT of a font.</summary>
    static tagLOGFONT LogFontOf(TFont Font)
    {
      var lf = new tagLOGFONT
      {
        lfHeight = Font.Height,
        lfWeight = (Font.Style & TFontStyles.fsBold) != 0 ? FW_BOLD : FW_NORMAL,
        lfItalic = (byte)((Font.Style & TFontStyles.fsItalic) != 0 ? 1 : 0),
        lfUnderline = (byte)((Font.Style & TFontStyles.fsUnderline) != 0 ? 1 : 0),
        lfStrikeOut = (byte)((Font.Style & TFontStyles.fsStrikeOut) != 0 ? 1 : 0),
        lfCharSet = Font.Charset,
        lfFaceName = Font.Name
      };
      LogFontExtras face = LogFontExtrasOf(Font, true);
      if (face != null) lf.lfQuality = face.Quality;
      LogFontExtras e = LogFontExtrasOf(Font, false);
      if (e != null)
      {
        lf.lfWidth = e.Width;
        lf.lfEscapement = e.Escapement;
        lf.lfOrientation = e.Orientation;
        lf.lfOutPrecision = e.OutPrecision;
        lf.lfClipPrecision = e.ClipPrecision;
        lf.lfQuality = e.Quality;
        lf.lfPitchAndFamily = e.PitchAndFamily;
      }
      return lf;
    }

    /// <summary>The LOGFONT of a font handle; returns the size of the record, 0 when the handle is not a font.</summary>
    public static int GetObject(uint p1, int p2, out tagLOGFONT p3)
    {
      p3 = default(tagLOGFONT);
      TFont font = GdiObjects.Find(p1) as TFont;
      if (font == null) return 0;
      p3 = LogFontOf(font);
      return Marshal.SizeOf(typeof(tagLOGFONT));
    }

    /// <summary>A palette handle (true colour needs none: it maps nothing).</summary>
    sealed class PaletteObject { }

    static readonly Dictionary<int, uint> FStockObjects = new Dictionary<int, uint>();

    /// <summary>
    ///  A stock object: the white, light grey, grey, dark grey, black and hollow brushes, the
    ///  white, black and null pens, the fixed, variable, system and GUI fonts, the default
    ///  palette. Deleting one does nothing.
    /// </summary>
    public static uint GetStockObject(int Index)
    {
      lock (FStockObjects)
      {
        uint h;
        if (FStockObjects.TryGetValue(Index, out h)) return h;
        object obj = NewStockObject(Index);
        if (obj == null) return 0;
        h = obj is TGraphicsObject ? ((TGraphicsObject)obj).Handle : GdiObjects.Add(obj);
        FStockObjects[Index] = h;
        return h;
      }
    }

    static object NewStockObject(int Index)
    {
      switch (Index)
      {
        case WHITE_BRUSH: case DC_BRUSH: return GdiObjects.WhiteBrush;
        case LTGRAY_BRUSH: return SolidBrush(0xC0C0C0);
        case GRAY_BRUSH: return SolidBrush(0x808080);
        case DKGRAY_BRUSH: return SolidBrush(0x404040);
        case BLACK_BRUSH: return SolidBrush(0);
        case NULL_BRUSH: return GdiObjects.HollowBrush;
        case WHITE_PEN:
          var white = new TPen();
          white.Color = TColor.clWhite;
          return white;
        case BLACK_PEN: case DC_PEN: return GdiObjects.BlackPen;
        case NULL_PEN:
          var none = new TPen();
          none.Style = TPenStyle.psClear;
          return none;
        case OEM_FIXED_FONT: case ANSI_FIXED_FONT: case SYSTEM_FIXED_FONT:
          var fixedFont = new TFont();
          fixedFont.Name = "Courier New";
          fixedFont.Height = -13;
          fixedFont.Color = TColor.clBlack;
          return fixedFont;
        case ANSI_VAR_FONT: case DEFAULT_GUI_FONT:
          var gui = new TFont();
          gui.Color = TColor.clBlack;
          return gui;
        case SYSTEM_FONT: case DEVICE_DEFAULT_FONT: return GdiObjects.SystemFont;
        case DEFAULT_PALETTE: return new PaletteObject();
        default: return null;
      }
    }

    static TBrush SolidBrush(int Rgb)
    {
      var b = new TBrush();
      b.Color = (TColor)Rgb;
      return b;
    }

    static bool IsStockObject(uint h)
    {
      lock (FStockObjects) return FStockObjects.ContainsValue(h);
    }

    /// <summary>
    ///  Selects a font, pen, brush, bitmap or region (as the clip region) into the DC; returns the
    ///  object of that kind it replaces (for a region, the kind of the new clip), 0 on failure.
    /// </summary>
    public static uint SelectObject(uint DC, uint p2)
    {
      DeviceContext dc = DCOf(DC);
      object obj = GdiObjects.Find(p2);
      if (dc == null || obj == null) return 0;
      if (obj is TFont)
      {
        TFont old = dc.Font;
        dc.Font = (TFont)obj;
        return old == null ? 0 : old.Handle;
      }
      if (obj is System.Drawing.Font)
      {
        // A System.Drawing font handle: a TFont of its face.
        var font = new TFont();
        font.Handle = p2;
        TFont old = dc.Font;
        dc.Font = font;
        return old == null ? 0 : old.Handle;
      }
      if (obj is TPen)
      {
        TPen old = dc.Pen;
        dc.Pen = (TPen)obj;
        return old == null ? 0 : old.Handle;
      }
      if (obj is TBrush)
      {
        TBrush old = dc.Brush;
        dc.Brush = (TBrush)obj;
        return old == null ? 0 : old.Handle;
      }
      if (obj is TBitmap)
      {
        TBitmap old = dc.Bitmap;
        dc.Bitmap = (TBitmap)obj;
        return old == null ? 0 : old.Handle;
      }
      if (obj is System.Drawing.Region)
        return (uint)SelectClipRgn(DC, p2);
      return 0;
    }

    /// <summary>
    ///  Deletes a GDI object: a region, or a font, pen or brush (its handle is given back). Stock
    ///  objects stay; a region a window owns (SetWindowRgn) cannot be deleted. A bitmap or DC
    ///  handle is let go of (the object makes a new one when used again).
    /// </summary>
    public static BOOL DeleteObject(uint p1)
    {
      object obj = GdiObjects.Find(p1);
      if (obj == null) return false;
      if (IsStockObject(p1)) return true;
      if (obj is System.Drawing.Region)
      {
        if (IsSystemOwned(p1)) return false;
        GdiObjects.Remove(p1);
        ((System.Drawing.Region)obj).Dispose();
        return true;
      }
      if (obj is TGraphicsObject)
      {
        ((TGraphicsObject)obj).Destroy();
        return true;
      }
      if (obj is TBitmap)
      {
        ((TBitmap)obj).Dormant();
        return true;
      }
      if (obj is DeviceContext || obj is TIcon)
        return false;
      GdiObjects.Remove(p1);
      if (obj is IDisposable) ((IDisposable)obj).Dispose();
      return true;
    }

    // ---- Palettes -----------------------------------------------------------------------------

    /// <summary>Selects a palette into the DC and returns the one it replaces; colours are true colour, so nothing changes.</summary>
    public static uint SelectPalette(uint DC, uint p2, LongBool p3)
    {
      DeviceContext dc = DCOf(DC);
      if (dc == null) return 0;
      DCExtras e = ExtrasOf(dc);
      uint old = e.Palette;
      e.Palette = p2;
      return old;
    }

    /// <summary>The number of palette entries mapped to the system palette: none (true colour).</summary>
    public static uint RealizePalette(uint DC)
    {
      return 0;
    }

    // ---- Device context attributes ------------------------------------------------------------

    /// <summary>Sets the background mode (TRANSPARENT or OPAQUE); returns the previous one, 0 for another mode.</summary>
    public static int SetBkMode(uint DC, int BkMode)
    {
      DeviceContext dc = DCOf(DC);
      if (dc == null || (BkMode != TRANSPARENT && BkMode != OPAQUE)) return 0;
      int old = dc.BkMode;
      dc.BkMode = BkMode;
      return old;
    }

    /// <summary>Sets the background colour; returns the previous one (0xFFFFFFFF on failure).</summary>
    public static uint SetBkColor(uint DC, uint Color)
    {
      DeviceContext dc = DCOf(DC);
      if (dc == null) return 0xFFFFFFFF;
      uint old = (uint)dc.BkColor;
      dc.BkColor = (int)(Color & 0xFFFFFF);
      return old;
    }

    /// <summary>Sets the text alignment (TA_*); returns the previous one (0xFFFFFFFF on failure).</summary>
    public static uint SetTextAlign(uint DC, uint Flags)
    {
      DeviceContext dc = DCOf(DC);
      if (dc == null) return 0xFFFFFFFF;
      uint old = (uint)dc.TextAlign;
      dc.TextAlign = (int)Flags;
      return old;
    }

    /// <summary>
    ///  Sets the extra space between characters of text drawn by DrawText and ExtTextOut;
    ///  returns the previous spacing (0x80000000 on failure).
    /// </summary>
    public static int SetTextCharacterExtra(uint DC, int CharExtra)
    {
      DeviceContext dc = DCOf(DC);
      if (dc == null) return unchecked((int)0x80000000);
      DCExtras e = ExtrasOf(dc);
      int old = e.CharExtra;
      e.CharExtra = CharExtra;
      return old;
    }

    // ---- Device contexts of windows -----------------------------------------------------------

    /// <summary>The surface of each window GetDC and GetWindowDC draw on (the window's size, kept per window).</summary>
    static readonly ConditionalWeakTable<TWinControl, TBitmap> FWindowSurfaces = new ConditionalWeakTable<TWinControl, TBitmap>();

    static TBitmap FScreenSurface;

    /// <summary>The surface of a window (0: the screen), sized to it; null when the handle is unknown.</summary>
    internal static TBitmap WindowSurface(int hWnd)
    {
      int w, h;
      TBitmap surface;
      if (hWnd == 0)
      {
        w = Borland.Vcl.Forms.Unit.Screen.Width;
        h = Borland.Vcl.Forms.Unit.Screen.Height;
        if (FScreenSurface == null) FScreenSurface = new TBitmap();
        surface = FScreenSurface;
      }
      else
      {
        TWinControl c = FindControl(hWnd);
        if (c == null) return null;
        w = c.Width;
        h = c.Height;
        surface = FWindowSurfaces.GetValue(c, k => new TBitmap());
      }
      w = Math.Max(1, w);
      h = Math.Max(1, h);
      if (surface.Width != w) surface.Width = w;
      if (surface.Height != h) surface.Height = h;
      return surface;
    }

    /// <summary>A device context on the window's surface (its client area, which is the whole window here); 0 for an unknown window.</summary>
    public static uint GetDC(int hWnd)
    {
      TBitmap surface = WindowSurface(hWnd);
      if (surface == null) return 0;
      return new DeviceContext(surface).Handle;
    }

    public static uint GetDC(uint hWnd)
    {
      return GetDC((int)hWnd);
    }

    /// <summary>A device context on the whole window, frame included (the window has no frame of its own here).</summary>
    public static uint GetWindowDC(int hWnd)
    {
      return GetDC(hWnd);
    }

    public static uint GetWindowDC(uint hWnd)
    {
      return GetDC((int)hWnd);
    }

    /// <summary>Lets go of a device context GetDC or GetWindowDC gave; 1 when it was one.</summary>
    public static int ReleaseDC(int hWnd, uint hDC)
    {
      DeviceContext dc = DCOf(hDC);
      if (dc == null) return 0;
      dc.Release();
      dc.ClipRegion = null;
      return 1;
    }

    public static int ReleaseDC(uint hWnd, uint hDC)
    {
      return ReleaseDC((int)hWnd, hDC);
    }

    // ---- System parameters --------------------------------------------------------------------

    /// <summary>
    ///  SPI_GETNONCLIENTMETRICS (41): the classic metrics (border 1, scroll bars 16, caption
    ///  buttons 18 and 12 wide) and fonts (MS Sans Serif 8 point, the captions bold). Other
    ///  actions fail.
    /// </summary>
    public static BOOL SystemParametersInfo(uint uiAction, uint uiParam, ref tagNONCLIENTMETRICS pvParam, uint fWinIni)
    {
      if (uiAction != SPI_GETNONCLIENTMETRICS) return false;
      tagLOGFONT normal = new tagLOGFONT { lfHeight = -11, lfWeight = FW_NORMAL, lfCharSet = 1, lfFaceName = "MS Sans Serif" };
      tagLOGFONT bold = normal;
      bold.lfWeight = FW_BOLD;
      pvParam.iBorderWidth = 1;
      pvParam.iScrollWidth = 16;
      pvParam.iScrollHeight = 16;
      pvParam.iCaptionWidth = 18;
      pvParam.iCaptionHeight = 18;
      pvParam.lfCaptionFont = bold;
      pvParam.iSmCaptionWidth = 12;
      pvParam.iSmCaptionHeight = 14;
      pvParam.lfSmCaptionFont = bold;
      pvParam.iMenuWidth = 18;
      pvParam.iMenuHeight = 18;
      pvParam.lfMenuFont = normal;
      pvParam.lfStatusFont = normal;
      pvParam.lfMessageFont = normal;
      return true;
    }

    /// <summary>SPI_GETICONTITLELOGFONT (31): the font of icon titles, MS Sans Serif 8 point. Other actions fail.</summary>
    public static BOOL SystemParametersInfo(uint uiAction, uint uiParam, ref tagLOGFONT pvParam, uint fWinIni)
    {
      if (uiAction != SPI_GETICONTITLELOGFONT) return false;
      pvParam = new tagLOGFONT { lfHeight = -11, lfWeight = FW_NORMAL, lfCharSet = 1, lfFaceName = "MS Sans Serif" };
      return true;
    }
  }
}
