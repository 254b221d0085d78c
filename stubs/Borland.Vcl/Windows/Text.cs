// Stand-in for Borland.Vcl.Windows: the text functions of the Windows API (DrawText with its DT_*
// formats, ExtTextOut, the character tests IsCharAlpha, IsCharAlphaNumeric, IsCharLower,
// IsCharUpper, and the OEM conversions CharToOem, OemToChar). Text is measured and drawn with the
// font selected into the device context, through the DeviceContext of the Graphics stand-in; the
// character spacing of SetTextCharacterExtra and the escapement of a font made by
// CreateFontIndirect are honoured here. The OEM character set is code page 437.
using System;
using System.Collections.Generic;
using System.Text;
using Borland.Delphi.System;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;
using SD = System.Drawing;

namespace Borland.Vcl.Windows
{
  public partial class Unit
  {
    // DrawText formats.
    public const int DT_TOP = 0x0, DT_LEFT = 0x0, DT_CENTER = 0x1, DT_RIGHT = 0x2, DT_VCENTER = 0x4,
      DT_BOTTOM = 0x8, DT_WORDBREAK = 0x10, DT_SINGLELINE = 0x20, DT_EXPANDTABS = 0x40, DT_TABSTOP = 0x80,
      DT_NOCLIP = 0x100, DT_EXTERNALLEADING = 0x200, DT_CALCRECT = 0x400, DT_NOPREFIX = 0x800,
      DT_INTERNAL = 0x1000, DT_EDITCONTROL = 0x2000, DT_PATH_ELLIPSIS = 0x4000, DT_END_ELLIPSIS = 0x8000,
      DT_MODIFYSTRING = 0x10000, DT_RTLREADING = 0x20000, DT_WORD_ELLIPSIS = 0x40000,
      DT_NOFULLWIDTHCHARBREAK = 0x80000, DT_HIDEPREFIX = 0x100000, DT_PREFIXONLY = 0x200000;

    // ExtTextOut options.
    public const int ETO_OPAQUE = 0x2, ETO_CLIPPED = 0x4;

    // ---- Measuring and drawing runs of text ---------------------------------------------------

    /// <summary>How a line of text is measured and drawn: the DC's font and spacing, tab stops.</summary>
    sealed class TextLayout
    {
      public DeviceContext DC;
      public TFont Font;
      public int Extra;
      public int TabWidth;
      public bool ExpandTabs;

      public TextLayout(DeviceContext dc, int TabChars, bool ExpandTabs)
      {
        DC = dc;
        Font = dc.Font;
        Extra = CharExtraOf(dc);
        this.ExpandTabs = ExpandTabs;
        TabWidth = Math.Max(1, TabChars * AverageCharWidth(Font));
      }

      /// <summary>The width of a piece with no tab.</summary>
      int PieceWidth(string s)
      {
        return s.Length == 0 ? 0 : Font.TextWidth(s) + Extra * s.Length;
      }

      /// <summary>The width of text from x 0: tabs move to the next tab stop when expanded.</summary>
      public int Width(string s)
      {
        if (!ExpandTabs || s.IndexOf('\t') < 0) return PieceWidth(s);
        int x = 0;
        string[] pieces = s.Split('\t');
        for (int i = 0; i < pieces.Length; i++)
        {
          if (i > 0) x = (x / TabWidth + 1) * TabWidth;
          x += PieceWidth(pieces[i]);
        }
        return x;
      }

      /// <summary>Draws text with its top left at (X, Y), within Clip when given (ETO_CLIPPED).</summary>
      public void Draw(int X, int Y, string s, TRect? Clip)
      {
        int options = Clip.HasValue ? ETO_CLIPPED : 0;
        if (!ExpandTabs || s.IndexOf('\t') < 0)
        {
          DrawPiece(X, Y, s, options, Clip);
          return;
        }
        int x = 0;
        string[] pieces = s.Split('\t');
        for (int i = 0; i < pieces.Length; i++)
        {
          if (i > 0) x = (x / TabWidth + 1) * TabWidth;
          DrawPiece(X + x, Y, pieces[i], options, Clip);
          x += PieceWidth(pieces[i]);
        }
      }

      void DrawPiece(int X, int Y, string s, int Options, TRect? Clip)
      {
        if (s.Length == 0) return;
        if (Extra == 0)
        {
          DC.ExtTextOut(X, Y, Options, Clip, s);
          return;
        }
        int x = X;
        foreach (char ch in s)
        {
          string one = ch.ToString();
          DC.ExtTextOut(x, Y, Options, Clip, one);
          x += Font.TextWidth(one) + Extra;
        }
      }
    }

    /// <summary>The average character width of a font (what GDI's tmAveCharWidth stands for).</summary>
    static int AverageCharWidth(TFont Font)
    {
      const string sample = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
      return Math.Max(1, (Font.TextWidth(sample) + sample.Length / 2) / sample.Length);
    }

    /// <summary>
    ///  Takes the prefix characters out of text: "&amp;&amp;" is an ampersand, "&amp;x" is x marked
    ///  for underlining; Underline is the index in the result of the (last) marked character, -1 if none.
    /// </summary>
    static string RemovePrefixes(string Text, out int Underline)
    {
      Underline = -1;
      var sb = new StringBuilder(Text.Length);
      for (int i = 0; i < Text.Length; i++)
      {
        char c = Text[i];
        if (c == '&' && i + 1 < Text.Length)
        {
          i++;
          if (Text[i] != '&') Underline = sb.Length;
          sb.Append(Text[i]);
        }
        else if (c != '&')
          sb.Append(c);
      }
      return sb.ToString();
    }

    /// <summary>A line of DrawText: its text and the index of its underlined character (-1 none).</summary>
    struct TextLine
    {
      public string Text;
      public int Underline;
    }

    /// <summary>Breaks a paragraph at spaces into lines no wider than Width (a longer word keeps a line to itself).</summary>
    static void WrapParagraph(string Paragraph, int Start, int Underline, int Width, TextLayout Layout, List<TextLine> Lines)
    {
      int pos = 0;
      while (true)
      {
        string rest = Paragraph.Substring(pos);
        if (Layout.Width(rest) <= Width || rest.IndexOf(' ') < 0)
        {
          AddLine(Lines, rest, Start + pos, Underline);
          return;
        }
        // The longest run of words that fits; at least the first word.
        int end = -1;
        for (int i = 0; i < rest.Length; i++)
          if (rest[i] == ' ' && i > 0 && rest[i - 1] != ' ')
          {
            if (Layout.Width(rest.Substring(0, i)) <= Width || end < 0) end = i;
            else break;
          }
        if (end < 0)
        {
          AddLine(Lines, rest, Start + pos, Underline);
          return;
        }
        AddLine(Lines, rest.Substring(0, end), Start + pos, Underline);
        pos += end;
        while (pos < Paragraph.Length && Paragraph[pos] == ' ') pos++;
        if (pos >= Paragraph.Length) return;
      }
    }

    static void AddLine(List<TextLine> Lines, string Text, int Start, int Underline)
    {
      int u = Underline >= Start && Underline < Start + Text.Length ? Underline - Start : -1;
      Lines.Add(new TextLine { Text = Text, Underline = u });
    }

    /// <summary>Shortens a line wider than Width by DT_END_ELLIPSIS, DT_WORD_ELLIPSIS or DT_PATH_ELLIPSIS.</summary>
    static string Ellipsize(string Text, int Width, int Format, TextLayout Layout)
    {
      const string dots = "...";
      if (Layout.Width(Text) <= Width) return Text;
      if ((Format & DT_PATH_ELLIPSIS) != 0)
      {
        int slash = Math.Max(Text.LastIndexOf('\\'), Text.LastIndexOf('/'));
        if (slash > 0)
        {
          string tail = Text.Substring(slash);
          for (int n = slash - 1; n >= 0; n--)
          {
            string s = Text.Substring(0, n) + dots + tail;
            if (Layout.Width(s) <= Width) return s;
          }
          return dots + tail;
        }
      }
      if ((Format & DT_WORD_ELLIPSIS) != 0)
        for (int n = Text.Length - 1; n > 0; n--)
          if (Text[n] == ' ' && Layout.Width(Text.Substring(0, n).TrimEnd() + dots) <= Width)
            return Text.Substring(0, n).TrimEnd() + dots;
      for (int n = Text.Length - 1; n >= 0; n--)
      {
        string s = Text.Substring(0, n) + dots;
        if (Layout.Width(s) <= Width) return s;
      }
      return dots;
    }

    /// <summary>
    ///  Writes text into the rectangle, formatted by uFormat (DT_*): alignment (DT_LEFT, DT_CENTER,
    ///  DT_RIGHT; DT_VCENTER and DT_BOTTOM for a single line), line breaking (DT_SINGLELINE,
    ///  DT_WORDBREAK), tabs (DT_EXPANDTABS, DT_TABSTOP), prefixes (underlined "&amp;x" unless
    ///  DT_NOPREFIX; DT_HIDEPREFIX, DT_PREFIXONLY), ellipses (DT_END_ELLIPSIS, DT_WORD_ELLIPSIS,
    ///  DT_PATH_ELLIPSIS) and clipping to the rectangle (unless DT_NOCLIP). DT_CALCRECT draws
    ///  nothing and sets the rectangle's right and bottom to what the text needs. nCount -1 takes
    ///  the whole string. Returns the height of the text (with DT_VCENTER or DT_BOTTOM, the offset
    ///  of its bottom from the rectangle's top); 0 on failure.
    /// </summary>
    /// <summary>
    ///  The width and height the first c characters of lpString take in the DC's font (with its
    ///  character spacing); false when the DC is unknown.
    /// </summary>
    public static BOOL GetTextExtentPoint32(uint DC, string lpString, int c, out TSize Size)
    {
      Size = new TSize(0, 0);
      DeviceContext dc = DCOf(DC);
      if (dc == null) return false;
      string text = lpString ?? "";
      if (c >= 0 && c < text.Length) text = text.Substring(0, c);
      var layout = new TextLayout(dc, 8, false);
      Size = new TSize(layout.Width(text), dc.Font.LineHeight);
      return true;
    }

    public static int DrawText(uint hDC, string lpString, int nCount, ref TRect lpRect, uint uFormat)
    {
      return DrawText(hDC, lpString, nCount, ref lpRect, unchecked((int)uFormat));
    }

    public static int DrawText(uint hDC, string lpString, int nCount, ref TRect lpRect, int uFormat)
    {
      DeviceContext dc = DCOf(hDC);
      if (dc == null) return 0;
      int format = uFormat;
      string text = lpString ?? "";
      if (nCount >= 0 && nCount < text.Length) text = text.Substring(0, nCount);
      int tabChars = (format & DT_TABSTOP) != 0 ? (format >> 8) & 0xFF : 8;
      if ((format & DT_TABSTOP) != 0) format &= ~0xFF00;
      var layout = new TextLayout(dc, tabChars == 0 ? 8 : tabChars, (format & DT_EXPANDTABS) != 0);
      int underline = -1;
      if ((format & DT_NOPREFIX) == 0)
      {
        text = RemovePrefixes(text, out underline);
        if ((format & DT_HIDEPREFIX) != 0) underline = -1;
      }
      int lineHeight = dc.Font.LineHeight;
      int width = lpRect.Right - lpRect.Left;
      bool single = (format & DT_SINGLELINE) != 0;

      var lines = new List<TextLine>();
      if (single)
        AddLine(lines, text.Replace("\r", "").Replace("\n", ""), 0, underline >= 0 && text.IndexOfAny(new[] { '\r', '\n' }) < 0 ? underline : -1);
      else
      {
        int start = 0;
        for (int i = 0; i <= text.Length; i++)
        {
          bool end = i == text.Length;
          if (!end && text[i] != '\r' && text[i] != '\n') continue;
          string paragraph = text.Substring(start, i - start);
          if ((format & DT_WORDBREAK) != 0 && width > 0)
            WrapParagraph(paragraph, start, underline, width, layout, lines);
          else
            AddLine(lines, paragraph, start, underline);
          if (end) break;
          if (text[i] == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
          start = i + 1;
        }
      }

      if ((format & DT_CALCRECT) != 0)
      {
        int widest = 0;
        foreach (TextLine l in lines) widest = Math.Max(widest, layout.Width(l.Text));
        // Broken lines keep the rectangle's width unless a word is wider; one line gets its own width.
        if (!single && (format & DT_WORDBREAK) != 0 && lines.Count > 1)
          lpRect.Right = lpRect.Left + Math.Max(width, widest);
        else
          lpRect.Right = lpRect.Left + widest;
        lpRect.Bottom = lpRect.Top + lineHeight * lines.Count;
        return lineHeight * lines.Count;
      }

      int top = lpRect.Top;
      if (single && (format & DT_VCENTER) != 0) top = lpRect.Top + (lpRect.Bottom - lpRect.Top - lineHeight) / 2;
      else if (single && (format & DT_BOTTOM) != 0) top = lpRect.Bottom - lineHeight;
      TRect? clip = (format & DT_NOCLIP) != 0 ? (TRect?)null : lpRect;
      bool ellipsis = (format & (DT_END_ELLIPSIS | DT_WORD_ELLIPSIS | DT_PATH_ELLIPSIS)) != 0;
      int savedAlign = dc.TextAlign;
      dc.TextAlign = 0;
      try
      {
        for (int i = 0; i < lines.Count; i++)
        {
          TextLine line = lines[i];
          string s = line.Text;
          if (ellipsis)
          {
            string shortened = Ellipsize(s, width, format, layout);
            if (shortened != s)
            {
              if (line.Underline >= shortened.Length - 3) line.Underline = -1;
              s = shortened;
            }
          }
          int w = layout.Width(s);
          int x = lpRect.Left;
          if ((format & DT_CENTER) != 0) x = lpRect.Left + (width - w) / 2;
          else if ((format & DT_RIGHT) != 0) x = lpRect.Right - w;
          int y = top + i * lineHeight;
          if ((format & DT_PREFIXONLY) == 0)
            layout.Draw(x, y, s, clip);
          if (line.Underline >= 0)
          {
            int ux = x + layout.Width(s.Substring(0, line.Underline));
            int uw = Math.Max(1, layout.Width(s.Substring(line.Underline, 1)) - layout.Extra);
            int uy = y + dc.Font.Ascent + 1;
            var r = new TRect(ux, uy, ux + uw, uy + 1);
            if (clip.HasValue)
              r = new TRect(Math.Max(r.Left, clip.Value.Left), Math.Max(r.Top, clip.Value.Top), Math.Min(r.Right, clip.Value.Right), Math.Min(r.Bottom, clip.Value.Bottom));
            var stroke = new TBrush();
            stroke.Color = (TColor)(dc.TextColor & 0xFFFFFF);
            dc.FillRect(r, stroke);
            stroke.Free();
          }
        }
      }
      finally
      {
        dc.TextAlign = savedAlign;
      }
      int height = lineHeight * lines.Count;
      return single && (format & (DT_VCENTER | DT_BOTTOM)) != 0 ? top - lpRect.Top + lineHeight : height;
    }

    /// <summary>
    ///  Writes the first cbCount characters of the string at (X, Y), placed by the DC's text
    ///  alignment, in its font and text colour, on its background colour when the background mode
    ///  is OPAQUE. fuOptions: ETO_OPAQUE fills the rectangle at lprc (a TRect, may be zero) with
    ///  the background colour, ETO_CLIPPED keeps the text within it. lpDx, if given, are the
    ///  distances from each character to the next. The text goes along the escapement of a font
    ///  made by CreateFontIndirect.
    /// </summary>
    public static BOOL ExtTextOut(uint DC, int X, int Y, uint fuOptions, IntPtr lprc, string lpString, int cbCount, int[] lpDx)
    {
      DeviceContext dc = DCOf(DC);
      if (dc == null) return false;
      string text = lpString ?? "";
      if (cbCount >= 0 && cbCount < text.Length) text = text.Substring(0, cbCount);
      TRect? rect = null;
      if (lprc != IntPtr.Zero)
        rect = (TRect)System.Runtime.InteropServices.Marshal.PtrToStructure(lprc, typeof(TRect));
      int options = (int)fuOptions & (ETO_OPAQUE | ETO_CLIPPED);
      int extra = CharExtraOf(dc);
      int escapement = EscapementOf(dc.Font) % 3600;
      if (escapement != 0)
      {
        DrawRotated(dc, X, Y, options, rect, text, extra, lpDx, escapement / 10.0);
        return true;
      }
      if (extra == 0 && lpDx == null)
      {
        dc.ExtTextOut(X, Y, options, rect, text);
        return true;
      }
      // Character by character: the alignment is worked out here, for the whole run.
      int[] advances = Advances(dc.Font, text, extra, lpDx);
      int total = 0;
      foreach (int a in advances) total += a;
      int align = dc.TextAlign, x = X;
      if ((align & TA_UPDATECP) != 0) { x = dc.PenPos.X; Y = dc.PenPos.Y; }
      if ((align & TA_CENTER) == TA_CENTER) x -= total / 2;
      else if ((align & TA_RIGHT) != 0) x -= total;
      if ((options & ETO_OPAQUE) != 0 && rect.HasValue)
      {
        dc.ExtTextOut(X, Y, ETO_OPAQUE, rect, "");
        options &= ~ETO_OPAQUE;
      }
      dc.TextAlign = align & ~(TA_CENTER | TA_UPDATECP);
      try
      {
        for (int i = 0; i < text.Length; i++)
        {
          dc.ExtTextOut(x, Y, options, rect, text[i].ToString());
          x += advances[i];
        }
      }
      finally
      {
        dc.TextAlign = align;
      }
      if ((align & TA_UPDATECP) != 0) dc.PenPos = new TPoint(x, dc.PenPos.Y);
      return true;
    }

    /// <summary>The distance from each character to the next: lpDx when given, else its width and the extra spacing.</summary>
    static int[] Advances(TFont Font, string Text, int Extra, int[] Dx)
    {
      var advances = new int[Text.Length];
      for (int i = 0; i < Text.Length; i++)
        advances[i] = Dx != null && i < Dx.Length ? Dx[i] : Font.TextWidth(Text[i].ToString()) + Extra;
      return advances;
    }

    /// <summary>Writes text turned Angle degrees counter-clockwise about (X, Y), glyphs drawn solid.</summary>
    static void DrawRotated(DeviceContext dc, int X, int Y, int Options, TRect? Rect, string Text, int Extra, int[] Dx, double Angle)
    {
      if ((Options & ETO_OPAQUE) != 0 && Rect.HasValue)
        dc.ExtTextOut(X, Y, ETO_OPAQUE, Rect, "");
      if (Text.Length == 0) return;
      TFont font = dc.Font;
      int[] advances = Advances(font, Text, Extra, Dx);
      int total = 0;
      foreach (int a in advances) total += a;
      int align = dc.TextAlign;
      float left = 0, top = 0;
      if ((align & TA_CENTER) == TA_CENTER) left = -total / 2f;
      else if ((align & TA_RIGHT) != 0) left = -total;
      if ((align & TA_BASELINE) == TA_BASELINE) top = -font.Ascent;
      else if ((align & TA_BOTTOM) != 0) top = -font.LineHeight;
      using (SD.Graphics g = dc.CreateGraphics())
      {
        if (g == null) return;
        g.TextRenderingHint = SD.Text.TextRenderingHint.SingleBitPerPixelGridFit;
        if ((Options & ETO_CLIPPED) != 0 && Rect.HasValue)
          g.IntersectClip(new SD.Rectangle(Rect.Value.Left, Rect.Value.Top, Rect.Value.Right - Rect.Value.Left, Rect.Value.Bottom - Rect.Value.Top));
        g.TranslateTransform(X, Y);
        g.RotateTransform((float)-Angle);
        if (dc.BkMode == DeviceContext.OPAQUE)
          using (var bk = new SD.SolidBrush(ColorOf(dc.BkColor)))
            g.FillRectangle(bk, left, top, total, font.LineHeight);
        using (var fore = new SD.SolidBrush(ColorOf(dc.TextColor)))
        {
          float x = left;
          for (int i = 0; i < Text.Length; i++)
          {
            g.DrawString(Text[i].ToString(), font.DrawingFont, fore, x, top, DeviceContext.TextFormat);
            x += advances[i];
          }
        }
      }
    }

    static SD.Color ColorOf(int Rgb)
    {
      return SD.Color.FromArgb(255, Rgb & 0xFF, (Rgb >> 8) & 0xFF, (Rgb >> 16) & 0xFF);
    }

    // ---- Characters ---------------------------------------------------------------------------

    public static BOOL IsCharAlpha(char ch) { return char.IsLetter(ch); }
    public static BOOL IsCharAlphaNumeric(char ch) { return char.IsLetterOrDigit(ch); }
    public static BOOL IsCharLower(char ch) { return char.IsLower(ch); }
    public static BOOL IsCharUpper(char ch) { return char.IsUpper(ch); }

    /// <summary>Code page 437 (the OEM character set): the characters of bytes 0x80 to 0xFF.</summary>
    const string Oem437High =
      "\u00C7\u00FC\u00E9\u00E2\u00E4\u00E0\u00E5\u00E7\u00EA\u00EB\u00E8\u00EF\u00EE\u00EC\u00C4\u00C5" +
      "\u00C9\u00E6\u00C6\u00F4\u00F6\u00F2\u00FB\u00F9\u00FF\u00D6\u00DC\u00A2\u00A3\u00A5\u20A7\u0192" +
      "\u00E1\u00ED\u00F3\u00FA\u00F1\u00D1\u00AA\u00BA\u00BF\u2310\u00AC\u00BD\u00BC\u00A1\u00AB\u00BB" +
      "\u2591\u2592\u2593\u2502\u2524\u2561\u2562\u2556\u2555\u2563\u2551\u2557\u255D\u255C\u255B\u2510" +
      "\u2514\u2534\u252C\u251C\u2500\u253C\u255E\u255F\u255A\u2554\u2569\u2566\u2560\u2550\u256C\u2567" +
      "\u2568\u2564\u2565\u2559\u2558\u2552\u2553\u256B\u256A\u2518\u250C\u2588\u2584\u258C\u2590\u2580" +
      "\u03B1\u00DF\u0393\u03C0\u03A3\u03C3\u00B5\u03C4\u03A6\u0398\u03A9\u03B4\u221E\u03C6\u03B5\u2229" +
      "\u2261\u00B1\u2265\u2264\u2320\u2321\u00F7\u2248\u00B0\u2219\u00B7\u221A\u207F\u00B2\u25A0\u00A0";

    /// <summary>
    ///  The text in the OEM character set: each character becomes the code page 437 byte for it
    ///  ('?' when it has none), put in lpszDst as the character of that number.
    /// </summary>
    public static BOOL CharToOem(string lpszSrc, StringBuilder lpszDst)
    {
      if (lpszDst == null) return false;
      string src = lpszSrc ?? "";
      var sb = new StringBuilder(src.Length);
      foreach (char c in src)
      {
        if (c < 0x80) sb.Append(c);
        else
        {
          int i = Oem437High.IndexOf(c);
          sb.Append(i >= 0 ? (char)(0x80 + i) : '?');
        }
      }
      lpszDst.Length = 0;
      lpszDst.Append(sb.ToString());
      return true;
    }

    /// <summary>Text in the OEM character set (characters standing for code page 437 bytes) back as characters.</summary>
    public static BOOL OemToChar(string lpszSrc, StringBuilder lpszDst)
    {
      if (lpszDst == null) return false;
      string src = lpszSrc ?? "";
      var sb = new StringBuilder(src.Length);
      foreach (char c in src)
        sb.Append(c >= 0x80 && c <= 0xFF ? Oem437High[c - 0x80] : c);
      lpszDst.Length = 0;
      lpszDst.Append(sb.ToString());
      return true;
    }
  }
}
