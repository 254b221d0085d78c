// Stand-in for Borland.Vcl.Graphics: colours (TColor, the cl* constants, ColorToRGB, ColorToString,
// StringToColor), the enumerations and sets of fonts, pens, brushes and bitmaps, the graphic file
// formats (GraphicFilter, GraphicExtension) and the unit's exceptions. The drawing classes are in
// GraphicsObjects.cs (TFont, TPen, TBrush), Canvas.cs (TCanvas), Bitmap.cs (TGraphic, TBitmap) and
// Picture.cs (TIcon, TPicture); GDI handles and device contexts in Gdi.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Borland.Vcl.Classes;

namespace Borland.Vcl.Graphics
{
  /// <summary>
  ///  A colour: 0x00BBGGRR, or a system colour (the high bit set, the COLOR_* index in the low
  ///  byte), or clNone / clDefault.
  /// </summary>
  public enum TColor
  {
    clBlack = 0x000000, clMaroon = 0x000080, clGreen = 0x008000, clOlive = 0x008080,
    clNavy = 0x800000, clPurple = 0x800080, clTeal = 0x808000, clGray = 0x808080,
    clSilver = 0xC0C0C0, clRed = 0x0000FF, clLime = 0x00FF00, clYellow = 0x00FFFF,
    clBlue = 0xFF0000, clFuchsia = 0xFF00FF, clAqua = 0xFFFF00, clWhite = 0xFFFFFF,
    clMoneyGreen = 0xC0DCC0, clSkyBlue = 0xF0CAA6, clCream = 0xF0FBFF, clMedGray = 0xA4A0A0,

    clScrollBar = -16777216, clBackground = -16777215, clActiveCaption = -16777214,
    clInactiveCaption = -16777213, clMenu = -16777212, clWindow = -16777211,
    clWindowFrame = -16777210, clMenuText = -16777209, clWindowText = -16777208,
    clCaptionText = -16777207, clActiveBorder = -16777206, clInactiveBorder = -16777205,
    clAppWorkSpace = -16777204, clHighlight = -16777203, clHighlightText = -16777202,
    clBtnFace = -16777201, clBtnShadow = -16777200, clGrayText = -16777199,
    clBtnText = -16777198, clInactiveCaptionText = -16777197, clBtnHighlight = -16777196,
    cl3DDkShadow = -16777195, cl3DLight = -16777194, clInfoText = -16777193,
    clInfoBk = -16777192, clHotLight = -16777190, clGradientActiveCaption = -16777189,
    clGradientInactiveCaption = -16777188, clMenuHighlight = -16777187, clMenuBar = -16777186,

    clNone = 0x1FFFFFFF, clDefault = 0x20000000
  }

  /// <summary>A font style (ordinal).</summary>
  public enum TFontStyle { fsBold, fsItalic, fsUnderline, fsStrikeOut }

  /// <summary>A set of font styles: bit (1 &lt;&lt; TFontStyle).</summary>
  [Flags]
  public enum TFontStyles { fsBold = 1, fsItalic = 2, fsUnderline = 4, fsStrikeOut = 8 }

  public enum TPenStyle { psSolid, psDash, psDot, psDashDot, psDashDotDot, psClear, psInsideFrame }

  /// <summary>How a pen combines with the pixels it draws on (a binary raster operation).</summary>
  public enum TPenMode
  {
    pmBlack, pmWhite, pmNop, pmNot, pmCopy, pmNotCopy, pmMergePenNot, pmMaskPenNot,
    pmMergeNotPen, pmMaskNotPen, pmMerge, pmNotMerge, pmMask, pmNotMask, pmXor, pmNotXor
  }

  public enum TBrushStyle { bsSolid, bsClear, bsHorizontal, bsVertical, bsFDiagonal, bsBDiagonal, bsCross, bsDiagCross }

  /// <summary>FloodFill: fill up to a border colour, or the area of one colour.</summary>
  public enum TFillStyle { fsSurface, fsBorder }

  public enum TPixelFormat { pfDevice, pf1bit, pf4bit, pf8bit, pf15bit, pf16bit, pf24bit, pf32bit, pfCustom }

  /// <summary>A graphic that cannot be read or written.</summary>
  public class EInvalidGraphic : Exception { public EInvalidGraphic(string message) : base(message) { } }

  /// <summary>An operation a graphic does not allow.</summary>
  public class EInvalidGraphicOperation : Exception { public EInvalidGraphicOperation(string message) : base(message) { } }

  public partial class Unit
  {
    static Unit() { }

    public const TColor clBlack = TColor.clBlack, clMaroon = TColor.clMaroon, clGreen = TColor.clGreen,
      clOlive = TColor.clOlive, clNavy = TColor.clNavy, clPurple = TColor.clPurple, clTeal = TColor.clTeal,
      clGray = TColor.clGray, clSilver = TColor.clSilver, clRed = TColor.clRed, clLime = TColor.clLime,
      clYellow = TColor.clYellow, clBlue = TColor.clBlue, clFuchsia = TColor.clFuchsia, clAqua = TColor.clAqua,
      clWhite = TColor.clWhite, clMoneyGreen = TColor.clMoneyGreen, clSkyBlue = TColor.clSkyBlue,
      clCream = TColor.clCream, clMedGray = TColor.clMedGray;

    public const TColor clScrollBar = TColor.clScrollBar, clBackground = TColor.clBackground,
      clActiveCaption = TColor.clActiveCaption, clInactiveCaption = TColor.clInactiveCaption,
      clMenu = TColor.clMenu, clWindow = TColor.clWindow, clWindowFrame = TColor.clWindowFrame,
      clMenuText = TColor.clMenuText, clWindowText = TColor.clWindowText, clCaptionText = TColor.clCaptionText,
      clActiveBorder = TColor.clActiveBorder, clInactiveBorder = TColor.clInactiveBorder,
      clAppWorkSpace = TColor.clAppWorkSpace, clHighlight = TColor.clHighlight,
      clHighlightText = TColor.clHighlightText, clBtnFace = TColor.clBtnFace, clBtnShadow = TColor.clBtnShadow,
      clGrayText = TColor.clGrayText, clBtnText = TColor.clBtnText,
      clInactiveCaptionText = TColor.clInactiveCaptionText, clBtnHighlight = TColor.clBtnHighlight,
      cl3DDkShadow = TColor.cl3DDkShadow, cl3DLight = TColor.cl3DLight, clInfoText = TColor.clInfoText,
      clInfoBk = TColor.clInfoBk, clHotLight = TColor.clHotLight,
      clGradientActiveCaption = TColor.clGradientActiveCaption,
      clGradientInactiveCaption = TColor.clGradientInactiveCaption, clMenuHighlight = TColor.clMenuHighlight,
      clMenuBar = TColor.clMenuBar;

    public const TColor clNone = TColor.clNone, clDefault = TColor.clDefault;

    /// <summary>The RGB value (0x00BBGGRR) of a colour: system colours through the system colour scheme.</summary>
    public static int ColorToRGB(TColor Color)
    {
      int c = (int)Color;
      return c < 0 ? GdiObjects.GetSysColor(c & 0xFF) : c;
    }

    /// <summary>The colour's name ("clBtnFace") when it has one, else "$" and eight hex digits.</summary>
    public static string ColorToString(TColor Color)
    {
      string name;
      if (ColorToIdent((int)Color, out name))
        return name;
      return "$" + ((int)Color).ToString("X8");
    }

    /// <summary>A colour from its name or from a number (decimal, "$hex" or "0xhex"); else EConvertError.</summary>
    public static TColor StringToColor(string S)
    {
      int value;
      if (IdentToColor(S, out value))
        return (TColor)value;
      string s = (S ?? "").Trim();
      bool negative = s.StartsWith("-");
      if (negative)
        s = s.Substring(1);
      bool ok;
      if (s.StartsWith("$"))
        ok = int.TryParse(s.Substring(1), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value);
      else if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
        ok = int.TryParse(s.Substring(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value);
      else
        ok = int.TryParse(s, NumberStyles.None, CultureInfo.InvariantCulture, out value);
      if (!ok)
        throw new Borland.Vcl.SysUtils.EConvertError("'" + S + "' is not a valid integer value");
      return (TColor)(negative ? -value : value);
    }

    /// <summary>The name of a colour constant, when the colour is one.</summary>
    internal static bool ColorToIdent(int Color, out string Ident)
    {
      if (Enum.IsDefined(typeof(TColor), Color))
      {
        Ident = Enum.GetName(typeof(TColor), Color);
        return true;
      }
      Ident = null;
      return false;
    }

    /// <summary>The colour of a colour constant's name (case does not matter).</summary>
    internal static bool IdentToColor(string Ident, out int Color)
    {
      foreach (TColor c in Enum.GetValues(typeof(TColor)))
        if (string.Equals(c.ToString(), Ident, StringComparison.OrdinalIgnoreCase))
        {
          Color = (int)c;
          return true;
        }
      Color = 0;
      return false;
    }

    // The graphic file formats: extension, description, the class that reads them.
    static readonly List<KeyValuePair<string, KeyValuePair<string, Type>>> FileFormats = new List<KeyValuePair<string, KeyValuePair<string, Type>>>
    {
      new KeyValuePair<string, KeyValuePair<string, Type>>("bmp", new KeyValuePair<string, Type>("Bitmaps", typeof(TBitmap))),
      new KeyValuePair<string, KeyValuePair<string, Type>>("ico", new KeyValuePair<string, Type>("Icons", typeof(TIcon)))
    };

    /// <summary>
    ///  An open dialog filter for the file formats of GraphicClass and its descendants: an "All"
    ///  entry first when there is more than one, then "Description (*.ext)|*.ext" for each.
    /// </summary>
    public static string GraphicFilter(TGraphic.GraphicClass GraphicClass)
    {
      Type cls = GraphicClass.InstanceType();
      var masks = new List<string>();
      var entries = new List<string>();
      foreach (var f in FileFormats)
        if (cls.IsAssignableFrom(f.Value.Value))
        {
          masks.Add("*." + f.Key);
          entries.Add(f.Value.Key + " (*." + f.Key + ")|*." + f.Key);
        }
      var sb = new StringBuilder();
      if (entries.Count > 1)
      {
        string all = string.Join(";", masks);
        sb.Append("All (" + all + ")|" + all);
      }
      foreach (string e in entries)
      {
        if (sb.Length > 0)
          sb.Append('|');
        sb.Append(e);
      }
      return sb.ToString();
    }

    /// <summary>The default file extension (without the dot) of GraphicClass's file format.</summary>
    public static string GraphicExtension(TGraphic.GraphicClass GraphicClass)
    {
      Type cls = GraphicClass.InstanceType();
      foreach (var f in FileFormats)
        if (f.Value.Value == cls)
          return f.Key;
      foreach (var f in FileFormats)
        if (cls.IsAssignableFrom(f.Value.Value))
          return f.Key;
      return "";
    }

    /// <summary>The graphic class that reads files with the extension (".bmp" or "bmp"); null when none.</summary>
    internal static Type GraphicClassOfExtension(string Ext)
    {
      string e = (Ext ?? "").TrimStart('.');
      foreach (var f in FileFormats)
        if (string.Equals(f.Key, e, StringComparison.OrdinalIgnoreCase))
          return f.Value.Value;
      return null;
    }
  }
}
