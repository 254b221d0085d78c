using System;
using System.Linq;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETORButtonBase;
using ZALNETOR.Vcl.ZALNETORGraph;

namespace ZALNETOR.Vcl.ZALNETORUtils
{
  /// <summary>
  /// The drawing helpers of the controls: frames (3D, shadow, standard), text with its 3D effect,
  /// text with a glyph placed by a glyph-text layout, button faces, gradients, and the placing
  /// of dialog windows.
  /// </summary>
  public partial class Unit
  {
    // DrawText flags.
    private const uint DT_CENTER = 0x0001;
    private const uint DT_RIGHT = 0x0002;
    private const uint DT_VCENTER = 0x0004;
    private const uint DT_BOTTOM = 0x0008;
    private const uint DT_WORDBREAK = 0x0010;
    private const uint DT_SINGLELINE = 0x0020;
    private const uint DT_EXPANDTABS = 0x0040;
    private const uint DT_CALCRECT = 0x0400;
    private const uint DT_NOPREFIX = 0x0800;
    private const uint DT_HALIGN = DT_CENTER | DT_RIGHT;
    private const uint DT_VALIGN = DT_VCENTER | DT_BOTTOM;

    /// <summary>The "no transparent colour" value the callers pass.</summary>
    private const int NO_TRANSCOLOR = 0x1fffffff;

    private static bool HasStyle(TLMDDrawTextStyles Styles, TLMDDrawTextStyle s)
    {
      return ((int)Styles & (1 << (int)s)) != 0;
    }

    private static int RectWidth(TRect r) { return r.Right - r.Left; }
    private static int RectHeight(TRect r) { return r.Bottom - r.Top; }

    // Fonts ******************************************************************

    /// <summary>
    /// The raster fonts of the system; every other font is taken as an outline (TrueType) font,
    /// which can be drawn rotated.
    /// </summary>
    private static readonly string[] RasterFonts = { "System", "Terminal", "Fixedsys", "Courier", "MS Sans Serif", "MS Serif", "Small Fonts", "Modern", "Roman", "Script" };

    public static bool ZALNETORIsTrueTypeFont(TFont aFont)
    {
      if (aFont == null || string.IsNullOrEmpty(aFont.Name))
        return false;
      foreach (string f in RasterFonts)
        if (string.Equals(f, aFont.Name, StringComparison.OrdinalIgnoreCase))
          return false;
      return true;
    }

    /// <summary>True when the canvas' current font is an outline (TrueType) font.</summary>
    public static bool ZALNETORIsTrueTypeFontCheck(TCanvas aCanvas)
    {
      return aCanvas != null && ZALNETORIsTrueTypeFont(aCanvas.Font);
    }

    // Rectangles *************************************************************

    /// <summary>
    /// Places a rectangle of aSize's size inside aDest as the alignment says (the 3x3 grid of
    /// TLMDAlignment) and returns it.
    /// </summary>
    public static TRect ZALNETORAlignRect(TLMDAlignment aAlignment, TRect aSize, TRect aDest)
    {
      int w = RectWidth(aSize), h = RectHeight(aSize);
      int x, y;
      switch ((int)aAlignment % 3)
      {
        case 0: x = aDest.Left; break;
        case 1: x = aDest.Left + (RectWidth(aDest) - w) / 2; break;
        default: x = aDest.Right - w; break;
      }
      switch ((int)aAlignment / 3)
      {
        case 0: y = aDest.Top; break;
        case 1: y = aDest.Top + (RectHeight(aDest) - h) / 2; break;
        default: y = aDest.Bottom - h; break;
      }
      return new TRect(x, y, x + w, y + h);
    }

    // Frames *****************************************************************

    /// <summary>One rectangle outline: top and left in TopLeft, bottom and right in BottomRight.</summary>
    private static void Frame(TCanvas aCanvas, TRect r, TColor TopLeft, TColor BottomRight)
    {
      if (RectWidth(r) <= 0 || RectHeight(r) <= 0)
        return;
      aCanvas.Pen.Style = TPenStyle.psSolid;
      aCanvas.Pen.Width = 1;
      aCanvas.Pen.Color = TopLeft;
      aCanvas.MoveTo(r.Left, r.Bottom - 1);
      aCanvas.LineTo(r.Left, r.Top);
      aCanvas.LineTo(r.Right - 1, r.Top);
      aCanvas.Pen.Color = BottomRight;
      aCanvas.LineTo(r.Right - 1, r.Bottom - 1);
      aCanvas.LineTo(r.Left - 1, r.Bottom - 1);
    }

    private static void Offset(ref TRect r, int dx, int dy)
    {
      r.Left += dx; r.Right += dx; r.Top += dy; r.Bottom += dy;
    }

    private static void Shrink(ref TRect r, int n)
    {
      r.Left += n; r.Top += n; r.Right -= n; r.Bottom -= n;
    }

    /// <summary>
    /// Draws a 3D frame of Width lines inside aRect and shrinks aRect by it: lowered (shadow at
    /// top and left), raised (light at top and left), framed (one more line of the opposite look
    /// inside), normal (a plain line in the shadow colour) or shadow (right and bottom only).
    /// bvNone or a width of 0 draws nothing.
    /// </summary>
    public static void ZALNETORDrawFrame3D(TCanvas aCanvas, ref TRect aRect, TLMDBevelStyle aStyle, TColor LightColor, TColor ShadowColor, byte Width)
    {
      if (aStyle == TLMDBevelStyle.bvNone || Width == 0)
        return;
      for (int i = 0; i < Width; i++)
      {
        switch (aStyle)
        {
          case TLMDBevelStyle.bvLowered:
          case TLMDBevelStyle.bvFrameLowered:
            Frame(aCanvas, aRect, ShadowColor, LightColor);
            break;
          case TLMDBevelStyle.bvRaised:
          case TLMDBevelStyle.bvFrameRaised:
            Frame(aCanvas, aRect, LightColor, ShadowColor);
            break;
          case TLMDBevelStyle.bvNormal:
            Frame(aCanvas, aRect, ShadowColor, ShadowColor);
            break;
          case TLMDBevelStyle.bvShadow:
            Frame(aCanvas, aRect, aCanvas.Brush.Color, ShadowColor);
            break;
        }
        Shrink(ref aRect, 1);
      }
      // A frame style adds one line of the opposite look inside.
      if (aStyle == TLMDBevelStyle.bvFrameLowered)
      {
        Frame(aCanvas, aRect, LightColor, ShadowColor);
        Shrink(ref aRect, 1);
      }
      else if (aStyle == TLMDBevelStyle.bvFrameRaised)
      {
        Frame(aCanvas, aRect, ShadowColor, LightColor);
        Shrink(ref aRect, 1);
      }
    }

    /// <summary>
    /// A framed box with a drop shadow: a frame of BorderWidth lines in BorderColor, and a shadow
    /// of ShadowWidth pixels on the right and at the bottom, offset by ShadowWidth. aRect shrinks
    /// to the inside of the frame. When not transparent the two corners the shadow leaves free
    /// are painted with the canvas' brush.
    /// </summary>
    public static void ZALNETORDrawFrameShadow(TCanvas aCanvas, ref TRect aRect, TColor LightColor, TColor ShadowColor, TColor BorderColor, TLMDBorderWidth ShadowWidth, TLMDBorderWidth BorderWidth, bool Transparent, int Flags)
    {
      int sw = (int)ShadowWidth, bw = (int)BorderWidth;
      TRect box = new TRect(aRect.Left, aRect.Top, aRect.Right - sw, aRect.Bottom - sw);
      if (sw > 0)
      {
        if (!Transparent)
        {
          aCanvas.Brush.Style = TBrushStyle.bsSolid;
          aCanvas.FillRect(new TRect(box.Right, aRect.Top, aRect.Right, aRect.Top + sw));
          aCanvas.FillRect(new TRect(aRect.Left, box.Bottom, aRect.Left + sw, aRect.Bottom));
        }
        TColor keep = aCanvas.Brush.Color;
        aCanvas.Brush.Style = TBrushStyle.bsSolid;
        aCanvas.Brush.Color = ShadowColor;
        aCanvas.FillRect(new TRect(box.Right, aRect.Top + sw, aRect.Right, aRect.Bottom));
        aCanvas.FillRect(new TRect(aRect.Left + sw, box.Bottom, box.Right, aRect.Bottom));
        aCanvas.Brush.Color = keep;
      }
      for (int i = 0; i < bw; i++)
      {
        Frame(aCanvas, box, BorderColor, BorderColor);
        Shrink(ref box, 1);
      }
      aRect = box;
    }

    /// <summary>The width in pixels of a standard frame style.</summary>
    public static int ZALNETORDrawStdFrameExt(TLMDBorderStyle aStyle)
    {
      switch (aStyle)
      {
        case TLMDBorderStyle.lsNone:
          return 0;
        case TLMDBorderStyle.lsSingle:
        case TLMDBorderStyle.lsLowered:
        case TLMDBorderStyle.lsRaised:
          return 1;
        default:
          return 2;
      }
    }

    /// <summary>
    /// Draws a standard frame in the system button colours and shrinks aRect by its width
    /// (ZALNETORDrawStdFrameExt).
    /// </summary>
    public static void ZALNETORDrawStdFrame(TCanvas aCanvas, ref TRect aRect, TLMDBorderStyle aStyle, int Flags)
    {
      TColor hi = TColor.clBtnHighlight, sh = TColor.clBtnShadow, dk = TColor.clBlack, fc = TColor.clBtnFace;
      switch (aStyle)
      {
        case TLMDBorderStyle.lsNone:
          return;
        case TLMDBorderStyle.lsSingle:
          Frame(aCanvas, aRect, TColor.clWindowFrame, TColor.clWindowFrame);
          break;
        case TLMDBorderStyle.lsLowered:
          Frame(aCanvas, aRect, sh, hi);
          break;
        case TLMDBorderStyle.lsRaised:
          Frame(aCanvas, aRect, hi, sh);
          break;
        case TLMDBorderStyle.lsRaisedspb:
          Frame(aCanvas, aRect, hi, sh);
          Shrink(ref aRect, 1);
          Frame(aCanvas, aRect, fc, fc);
          Shrink(ref aRect, -1);
          break;
        case TLMDBorderStyle.lsLoweredspb:
          Frame(aCanvas, aRect, sh, hi);
          Shrink(ref aRect, 1);
          Frame(aCanvas, aRect, fc, fc);
          Shrink(ref aRect, -1);
          break;
        case TLMDBorderStyle.lsRaisedExt:
        case TLMDBorderStyle.lsDoubleRaised:
          Frame(aCanvas, aRect, hi, dk);
          Shrink(ref aRect, 1);
          Frame(aCanvas, aRect, fc, sh);
          Shrink(ref aRect, -1);
          break;
        case TLMDBorderStyle.lsLoweredExt:
        case TLMDBorderStyle.lsDoubleLowered:
        case TLMDBorderStyle.lsWindowBorder:
          Frame(aCanvas, aRect, sh, hi);
          Shrink(ref aRect, 1);
          Frame(aCanvas, aRect, dk, fc);
          Shrink(ref aRect, -1);
          break;
        case TLMDBorderStyle.lsFrameInset:
          Frame(aCanvas, aRect, sh, hi);
          Shrink(ref aRect, 1);
          Frame(aCanvas, aRect, hi, sh);
          Shrink(ref aRect, -1);
          break;
        case TLMDBorderStyle.lsFrameOffset:
          Frame(aCanvas, aRect, hi, sh);
          Shrink(ref aRect, 1);
          Frame(aCanvas, aRect, sh, hi);
          Shrink(ref aRect, -1);
          break;
        case TLMDBorderStyle.lsSingleRaised:
          Frame(aCanvas, aRect, TColor.clWindowFrame, TColor.clWindowFrame);
          Shrink(ref aRect, 1);
          Frame(aCanvas, aRect, hi, sh);
          Shrink(ref aRect, -1);
          break;
        case TLMDBorderStyle.lsSingleLowered:
          Frame(aCanvas, aRect, TColor.clWindowFrame, TColor.clWindowFrame);
          Shrink(ref aRect, 1);
          Frame(aCanvas, aRect, sh, hi);
          Shrink(ref aRect, -1);
          break;
      }
      Shrink(ref aRect, ZALNETORDrawStdFrameExt(aStyle));
    }

    // Text *******************************************************************

    /// <summary>The offset one step of an effect goes in, for the orientation.</summary>
    private static TPoint Direction(TLMDThreeDOrientation o)
    {
      switch (o)
      {
        case TLMDThreeDOrientation.toBottomLeft: return new TPoint(-1, 1);
        case TLMDThreeDOrientation.toTopLeft: return new TPoint(-1, -1);
        case TLMDThreeDOrientation.toTopRight: return new TPoint(1, -1);
        default: return new TPoint(1, 1);
      }
    }

    /// <summary>
    /// Draws aText dx, dy away from aRect: with DrawText, or, given a Rotated font, written
    /// along it from aRect's top left.
    /// </summary>
    private static void TextAt(TCanvas aCanvas, string aText, TRect aRect, int dx, int dy, uint Flags, TColor Color, uint Rotated = 0)
    {
      TRect r = new TRect(aRect.Left + dx, aRect.Top + dy, aRect.Right + dx, aRect.Bottom + dy);
      aCanvas.Font.Color = Color;
      if (Rotated == 0)
      {
        Borland.Vcl.Windows.Unit.DrawText(aCanvas.Handle, aText, -1, ref r, Flags);
        return;
      }
      uint dc = aCanvas.Handle, old = Borland.Vcl.Windows.Unit.SelectObject(dc, Rotated);
      Borland.Vcl.Windows.Unit.ExtTextOut(dc, r.Left, r.Top, 0, IntPtr.Zero, aText, -1, null);
      Borland.Vcl.Windows.Unit.SelectObject(dc, old);
    }

    /// <summary>
    /// The extra room the effect takes around the text: how far it reaches to the left, top,
    /// right and bottom.
    /// </summary>
    private static TRect EffectMargins(ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption Effects)
    {
      if (Effects == null)
        return new TRect(0, 0, 0, 0);
      int l = Effects.LightDepth, s = Effects.ShadowDepth;
      switch (Effects.Style)
      {
        case TLMDThreeDStyle.tdNone:
          return new TRect(0, 0, 0, 0);
        case TLMDThreeDStyle.tdSunken:
        case TLMDThreeDStyle.tdRaised:
          return new TRect(l, l, s, s);
        case TLMDThreeDStyle.tdOutline:
        case TLMDThreeDStyle.tdOutlineRaised:
        case TLMDThreeDStyle.tdOutlineLowered:
          return new TRect(1, 1, 1, 1);
        default:
          {
            // Shadow styles reach ShadowDepth in the orientation's direction.
            TPoint d = Direction(Effects.Orientation);
            return new TRect(d.X < 0 ? s : 0, d.Y < 0 ? s : 0, d.X > 0 ? s : 0, d.Y > 0 ? s : 0);
          }
      }
    }

    /// <summary>As ZALNETORDrawTextExt, for an enabled text.</summary>
    public static TRect ZALNETORDrawText(TCanvas aCanvas, string aText, ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption Effects, TRect aRect, int Flags)
    {
      return ZALNETORDrawTextExt(aCanvas, aText, Effects, aRect, Flags, (TLMDDrawTextStyles)(1 << (int)TLMDDrawTextStyle.dtEnabled), IntPtr.Zero);
    }

    /// <summary>
    /// Draws aText into aRect with the DrawText Flags and the 3D effect of Effects: sunken and
    /// raised texts get a light and a shadow copy on opposite sides, shadow styles a copy
    /// ShadowDepth pixels away in the orientation's direction (extruded ones every pixel of the
    /// way), outlined texts a ring in the shadow colour (raised and lowered ones in the light
    /// and the shadow colour on opposite sides). A disabled text (dtDisabled) is drawn
    /// embossed in the system highlight and shadow colours. dtCalculate only measures: aRect is
    /// not drawn into. The text of an FX caption with an Angle is one line turned that many
    /// degrees counter-clockwise, placed by its bounding box. Returns the rectangle the text
    /// takes, effect included.
    /// </summary>
    public static TRect ZALNETORDrawTextExt(TCanvas aCanvas, string aText, ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption Effects, TRect aRect, int Flags, TLMDDrawTextStyles Styles, IntPtr Reserved)
    {
      uint f = (uint)Flags;
      int angle = Effects is ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption fx ? (ushort)fx.Angle % 360 : 0;
      if (angle != 0)
        f |= DT_SINGLELINE;
      TRect m = EffectMargins(Effects);
      TRect inner = new TRect(aRect.Left + m.Left, aRect.Top + m.Top, aRect.Right - m.Right, aRect.Bottom - m.Bottom);
      TRect calc = inner;
      Borland.Vcl.Windows.Unit.DrawText(aCanvas.Handle, aText ?? "", -1, ref calc, f | DT_CALCRECT);
      int tw = RectWidth(calc), th = RectHeight(calc);
      // Turned text: the corners of its line box, from its top left (ox, oy), span the bounding box.
      double rad = angle * Math.PI / 180, cs = Math.Cos(rad), sn = Math.Sin(rad);
      double[] xs = { 0, tw * cs, th * sn, tw * cs + th * sn }, ys = { 0, -tw * sn, th * cs, th * cs - tw * sn };
      int ox = -(int)Math.Round(xs.Min()), oy = -(int)Math.Round(ys.Min());
      if (angle != 0)
      {
        tw = (int)Math.Round(xs.Max()) + ox;
        th = (int)Math.Round(ys.Max()) + oy;
      }
      // The text block placed inside the rectangle as the alignment flags say.
      int x = inner.Left, y = inner.Top;
      if ((f & DT_HALIGN) == DT_CENTER) x = inner.Left + (RectWidth(inner) - tw) / 2;
      else if ((f & DT_HALIGN) == DT_RIGHT) x = inner.Right - tw;
      if ((f & DT_SINGLELINE) != 0 || (f & DT_WORDBREAK) == 0)
      {
        if ((f & DT_VALIGN) == DT_VCENTER) y = inner.Top + (RectHeight(inner) - th) / 2;
        else if ((f & DT_VALIGN) == DT_BOTTOM) y = inner.Bottom - th;
      }
      TRect result = new TRect(x - m.Left, y - m.Top, x + tw + m.Right, y + th + m.Bottom);
      if (HasStyle(Styles, TLMDDrawTextStyle.dtCalculate) || string.IsNullOrEmpty(aText))
        return result;

      TRect tr = new TRect(x, y, x + tw, y + th);
      uint df = (f & ~(DT_CALCRECT | DT_HALIGN | DT_VALIGN));
      TColor textColor = aCanvas.Font.Color;
      TBrushStyle keep = aCanvas.Brush.Style;
      aCanvas.Brush.Style = TBrushStyle.bsClear;
      uint rot = 0;
      if (angle != 0)
      {
        // A font of the canvas' face turned by the angle; the text is written from its top left.
        Borland.Vcl.Windows.tagLOGFONT lf;
        Borland.Vcl.Windows.Unit.GetObject(aCanvas.Font.Handle, System.Runtime.InteropServices.Marshal.SizeOf(typeof(Borland.Vcl.Windows.tagLOGFONT)), out lf);
        lf.lfEscapement = lf.lfOrientation = angle * 10;
        rot = Borland.Vcl.Windows.Unit.CreateFontIndirect(ref lf);
        tr = new TRect(x + ox, y + oy, x + ox, y + oy);
        if ((f & DT_NOPREFIX) == 0)
          aText = System.Text.RegularExpressions.Regex.Replace(aText, "&(.)", "$1");
      }
      try
      {
        bool disabled = HasStyle(Styles, TLMDDrawTextStyle.dtDisabled) && !HasStyle(Styles, TLMDDrawTextStyle.dtEnabled);
        if (disabled && (Effects == null || Effects.DisabledStyle != TLMDDisabledStyle.dsNone))
        {
          TextAt(aCanvas, aText, tr, 1, 1, df, TColor.clBtnHighlight, rot);
          TextAt(aCanvas, aText, tr, 0, 0, df, TColor.clBtnShadow, rot);
          return result;
        }
        if (Effects != null)
        {
          int l = Effects.LightDepth, s = Effects.ShadowDepth;
          TPoint d = Direction(Effects.Orientation);
          switch (Effects.Style)
          {
            case TLMDThreeDStyle.tdSunken:
            case TLMDThreeDStyle.tdPColorSunken:
            case TLMDThreeDStyle.tdSunkenShadow:
              if (Effects.Style != TLMDThreeDStyle.tdSunken && s > 0)
                TextAt(aCanvas, aText, tr, d.X * s, d.Y * s, df, Effects.ShadowColor, rot);
              if (l > 0) TextAt(aCanvas, aText, tr, l, l, df, Effects.LightColor, rot);
              TextAt(aCanvas, aText, tr, -1, -1, df, Effects.ShadowColor, rot);
              break;
            case TLMDThreeDStyle.tdRaised:
            case TLMDThreeDStyle.tdPColorRaised:
            case TLMDThreeDStyle.tdRaisedShadow:
              if (Effects.Style != TLMDThreeDStyle.tdRaised && s > 0)
                TextAt(aCanvas, aText, tr, d.X * s, d.Y * s, df, Effects.ShadowColor, rot);
              if (l > 0) TextAt(aCanvas, aText, tr, -l, -l, df, Effects.LightColor, rot);
              if (s > 0) TextAt(aCanvas, aText, tr, 1, 1, df, Effects.ShadowColor, rot);
              break;
            case TLMDThreeDStyle.tdShadow:
              if (s > 0) TextAt(aCanvas, aText, tr, d.X * s, d.Y * s, df, Effects.ShadowColor, rot);
              break;
            case TLMDThreeDStyle.tdExtrude:
            case TLMDThreeDStyle.tdExtrudeEnh:
              for (int i = s; i > 0; i--)
                TextAt(aCanvas, aText, tr, d.X * i, d.Y * i, df, Effects.ShadowColor, rot);
              if (Effects.Style == TLMDThreeDStyle.tdExtrudeEnh && l > 0)
                TextAt(aCanvas, aText, tr, -d.X, -d.Y, df, Effects.LightColor, rot);
              break;
            case TLMDThreeDStyle.tdOutline:
              for (int dx = -1; dx <= 1; dx++)
                for (int dy = -1; dy <= 1; dy++)
                  if (dx != 0 || dy != 0)
                    TextAt(aCanvas, aText, tr, dx, dy, df, Effects.ShadowColor, rot);
              break;
            case TLMDThreeDStyle.tdOutlineRaised:
            case TLMDThreeDStyle.tdOutlineLowered:
              // The ring lit at the top left and shaded at the bottom right (raised), or the
              // other way round (lowered).
              bool raised = Effects.Style == TLMDThreeDStyle.tdOutlineRaised;
              for (int dx = -1; dx <= 1; dx++)
                for (int dy = -1; dy <= 1; dy++)
                  if ((dx != 0 || dy != 0) && dx * dy >= 0)
                    TextAt(aCanvas, aText, tr, dx, dy, df, (dx + dy < 0) == raised ? Effects.LightColor : Effects.ShadowColor, rot);
              break;
          }
        }
        TextAt(aCanvas, aText, tr, 0, 0, df, textColor, rot);
      }
      finally
      {
        aCanvas.Font.Color = textColor;
        aCanvas.Brush.Style = keep;
        if (rot != 0)
          Borland.Vcl.Windows.Unit.DeleteObject(rot);
      }
      return result;
    }

    /// <summary>
    /// Measures aText in aFont with its effect: aRect keeps its top left and gets the size of
    /// the text plus twice Extend (a bevel around it). Multi-line text wraps at aRect's width;
    /// tabs are expanded, as the labels draw them.
    /// </summary>
    public static void ZALNETORDrawTextCalcExt(TCanvas aCanvas, string aText, ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption Effects, ref TRect aRect, TFont aFont, bool MultiLine, bool Accel, int Extend, int Flags)
    {
      if (aFont != null)
        aCanvas.Font.Assign(aFont);
      uint f = (uint)Flags | DT_EXPANDTABS | (MultiLine ? DT_WORDBREAK : DT_SINGLELINE);
      if (!Accel)
        f |= DT_NOPREFIX;
      TRect r = new TRect(aRect.Left + Extend, aRect.Top + Extend, aRect.Right - Extend, aRect.Bottom - Extend);
      if (!MultiLine || RectWidth(r) <= 0)
        r.Right = r.Left + 0x7fff;
      TRect t = ZALNETORDrawTextExt(aCanvas, string.IsNullOrEmpty(aText) ? " " : aText, Effects, r, (int)(f & ~(DT_HALIGN | DT_VALIGN)), TLMDDrawTextStyles.dtCalculate, IntPtr.Zero);
      aRect.Right = aRect.Left + RectWidth(t) + 2 * Extend;
      aRect.Bottom = aRect.Top + RectHeight(t) + 2 * Extend;
    }

    /// <summary>
    /// Lays out a caption and a glyph in aDest and draws them (or only measures, with
    /// dtCalculate). The glyph is srcRect of srcCanvas, drawn without its transparent colour
    /// (TransColor; the "none" value draws it opaque); dtGhostGlyph keeps its room but draws
    /// nothing, so the caller can paint it. The layout places the block of glyph and text in
    /// aDest (Alignment, OffsetX and OffsetY), the text beside, above or below the glyph
    /// (AlignText2Glyph) Spacing pixels apart. A button layout with Arrow draws a drop-down
    /// arrow beside the text or the glyph (ArrowPosition). Accel shows the underline of '&amp;'
    /// accelerators. Returns where the text, the glyph and both went; dtCalculate writes where
    /// both go into srcRect.
    /// </summary>
    public static TLMDWhereRect ZALNETORDrawTextAndGlyphExt(TCanvas aCanvas, string aCaption, ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption Effects, TRect aDest, TCanvas srcCanvas, ref TRect srcRect, TCanvas aMaskCanvas, TColor TransColor, ZALNETOR.Vcl.ZALNETORGlyphTextLayout.TLMDGlyphTextLayout aLayout, bool MultiLine, bool Accel, bool Transparent, TLMDDrawTextStyles ExtFlags, int flags)
    {
      TLMDWhereRect result = new TLMDWhereRect();
      TLMDAlignment align = aLayout != null ? aLayout.Alignment : TLMDAlignment.agCenter;
      TLMDTextArrange arrange = aLayout != null ? aLayout.AlignText2Glyph : TLMDTextArrange.taRight;
      int spacing = aLayout != null ? aLayout.Spacing : 4;
      int offX = aLayout != null ? aLayout.OffsetX : 0;
      int offY = aLayout != null ? aLayout.OffsetY : 0;
      bool calc = HasStyle(ExtFlags, TLMDDrawTextStyle.dtCalculate);

      TRect area = new TRect(aDest.Left + offX, aDest.Top + offY, aDest.Right - offX, aDest.Bottom - offY);

      int gw = 0, gh = 0;
      if (srcCanvas != null || HasStyle(ExtFlags, TLMDDrawTextStyle.dtGhostGlyph))
      {
        gw = Math.Max(0, RectWidth(srcRect));
        gh = Math.Max(0, RectHeight(srcRect));
      }
      // A drop-down arrow goes beside the text or the glyph (the text when there is none), on
      // the side ArrowPosition names, ArrowIndent away: it widens that part of the layout.
      ZALNETOR.Vcl.ZALNETORButtonLayout.TLMDButtonLayout bl = aLayout as ZALNETOR.Vcl.ZALNETORButtonLayout.TLMDButtonLayout;
      int aw = bl != null && bl.Arrow ? 2 * (int)bl.ArrowSize - 1 + Math.Max(0, bl.ArrowIndent) : 0;
      bool byGlyph = aw > 0 && gw > 0 && (bl.ArrowPosition == TLMDArrowPosition.apRightGlyph || bl.ArrowPosition == TLMDArrowPosition.apLeftGlyph);
      bool arrowLeft = aw > 0 && (bl.ArrowPosition == TLMDArrowPosition.apLeftText || bl.ArrowPosition == TLMDArrowPosition.apLeftGlyph);
      if (byGlyph)
        gw += aw;
      bool horizontal = arrange == TLMDTextArrange.taLeft || arrange == TLMDTextArrange.taLeftTop || arrange == TLMDTextArrange.taRight || arrange == TLMDTextArrange.taRightTop;
      bool hasText = !string.IsNullOrEmpty(aCaption);
      int gap = (gw > 0 && hasText) ? spacing : 0;

      // The text is measured in the room the glyph leaves.
      uint tf = (MultiLine ? DT_WORDBREAK : DT_SINGLELINE) | (Accel ? 0u : DT_NOPREFIX) | ((uint)flags & ~(DT_HALIGN | DT_VALIGN | DT_CALCRECT));
      TRect textRoom = area;
      if (horizontal) textRoom.Right -= gw + gap; else textRoom.Bottom -= gh + gap;
      TRect tsize = new TRect(0, 0, 0, 0);
      if (hasText)
        tsize = ZALNETORDrawTextExt(aCanvas, aCaption, Effects, textRoom, (int)tf, TLMDDrawTextStyles.dtCalculate, IntPtr.Zero);
      int tw = RectWidth(tsize) + (aw > 0 && !byGlyph ? aw : 0), th = RectHeight(tsize);

      int bw = horizontal ? gw + gap + tw : Math.Max(gw, tw);
      int bh = horizontal ? Math.Max(gh, th) : gh + gap + th;
      TRect block = ZALNETORAlignRect(align, new TRect(0, 0, bw, bh), area);

      TRect glyph, text;
      switch (arrange)
      {
        case TLMDTextArrange.taLeft:
        case TLMDTextArrange.taLeftTop:
          text = new TRect(block.Left, block.Top, block.Left + tw, block.Top + th);
          glyph = new TRect(text.Right + gap, block.Top, text.Right + gap + gw, block.Top + gh);
          break;
        case TLMDTextArrange.taTop:
        case TLMDTextArrange.taTopLeft:
          text = new TRect(block.Left, block.Top, block.Left + tw, block.Top + th);
          glyph = new TRect(block.Left, text.Bottom + gap, block.Left + gw, text.Bottom + gap + gh);
          break;
        case TLMDTextArrange.taBottom:
        case TLMDTextArrange.taBottomLeft:
          glyph = new TRect(block.Left, block.Top, block.Left + gw, block.Top + gh);
          text = new TRect(block.Left, glyph.Bottom + gap, block.Left + tw, glyph.Bottom + gap + th);
          break;
        default:
          glyph = new TRect(block.Left, block.Top, block.Left + gw, block.Top + gh);
          text = new TRect(glyph.Right + gap, block.Top, glyph.Right + gap + tw, block.Top + th);
          break;
      }
      // Centred across the other axis unless the arrangement names the top or the left.
      if (horizontal && arrange != TLMDTextArrange.taLeftTop && arrange != TLMDTextArrange.taRightTop)
      {
        Offset(ref glyph, 0, (bh - gh) / 2);
        Offset(ref text, 0, (bh - th) / 2);
      }
      else if (!horizontal && arrange != TLMDTextArrange.taTopLeft && arrange != TLMDTextArrange.taBottomLeft)
      {
        Offset(ref glyph, (bw - gw) / 2, 0);
        Offset(ref text, (bw - tw) / 2, 0);
      }

      result.CompleteRect = new TRect(Math.Min(glyph.Left, text.Left), Math.Min(glyph.Top, text.Top), Math.Max(glyph.Right, text.Right), Math.Max(glyph.Bottom, text.Bottom));
      if (gw == 0) result.CompleteRect = text;
      if (!hasText && gw > 0) result.CompleteRect = glyph;
      TRect arrow = new TRect(0, 0, 0, 0);
      if (aw > 0)
      {
        TRect part = byGlyph ? glyph : text;
        int indent = Math.Max(0, bl.ArrowIndent);
        arrow = arrowLeft ? new TRect(part.Left, part.Top, part.Left + aw - indent, part.Bottom) : new TRect(part.Right - aw + indent, part.Top, part.Right, part.Bottom);
        if (arrowLeft) part.Left += aw; else part.Right -= aw;
        if (byGlyph) glyph = part; else text = part;
      }
      result.GlyphRect = glyph;
      result.TextRect = text;
      if (calc)
      {
        srcRect = result.CompleteRect;
        return result;
      }

      if (aw > 0)
        DrawArrow(aCanvas, arrow, (int)bl.ArrowSize, bl.ArrowColor);

      if (gw > 0 && gh > 0 && srcCanvas != null && !HasStyle(ExtFlags, TLMDDrawTextStyle.dtGhostGlyph))
        DrawGlyphPart(aCanvas, glyph, srcCanvas, srcRect, TransColor, HasStyle(ExtFlags, TLMDDrawTextStyle.dtDisabled) && !HasStyle(ExtFlags, TLMDDrawTextStyle.dtEnabled));
      if (hasText)
        ZALNETORDrawTextExt(aCanvas, aCaption, Effects, text, (int)tf, ExtFlags, IntPtr.Zero);
      return result;
    }

    /// <summary>
    /// As ZALNETORDrawTextAndGlyphExt, with the whole of aGlyph as the glyph (its bottom-left
    /// pixel is the transparent colour).
    /// </summary>
    public static TLMDWhereRect ZALNETORDrawTextAndGlyph(TCanvas aCanvas, string aCaption, ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption Effects, TRect aDest, TBitmap aGlyph, TBitmap aMask, ZALNETOR.Vcl.ZALNETORGlyphTextLayout.TLMDGlyphTextLayout aLayout, bool MultiLine, bool Accel, bool Transparent, TLMDDrawTextStyles ExtFlags, int flags)
    {
      TRect src = new TRect(0, 0, 0, 0);
      TCanvas srcCanvas = null;
      TColor trans = (TColor)NO_TRANSCOLOR;
      if (aGlyph != null && !aGlyph.Empty)
      {
        src = new TRect(0, 0, aGlyph.Width, aGlyph.Height);
        srcCanvas = aGlyph.Canvas;
        trans = aGlyph.Canvas.get_Pixels(0, aGlyph.Height - 1);
      }
      return ZALNETORDrawTextAndGlyphExt(aCanvas, aCaption, Effects, aDest, srcCanvas, ref src, aMask != null ? aMask.Canvas : null, trans, aLayout, MultiLine, Accel, Transparent, ExtFlags, flags);
    }

    /// <summary>Copies srcRect of srcCanvas into dest, leaving out TransColor; greyed when disabled.</summary>
    private static void DrawGlyphPart(TCanvas aCanvas, TRect dest, TCanvas srcCanvas, TRect srcRect, TColor TransColor, bool Disabled)
    {
      TBitmap piece = new TBitmap();
      try
      {
        piece.Width = RectWidth(srcRect);
        piece.Height = RectHeight(srcRect);
        piece.Canvas.CopyRect(new TRect(0, 0, piece.Width, piece.Height), srcCanvas, srcRect);
        if (Disabled)
          for (int y = 0; y < piece.Height; y++)
            for (int x = 0; x < piece.Width; x++)
            {
              TColor c = piece.Canvas.get_Pixels(x, y);
              if (c == TransColor)
                continue;
              int rgb = Borland.Vcl.Graphics.Unit.ColorToRGB(c);
              int grey = ((rgb & 0xff) * 30 + ((rgb >> 8) & 0xff) * 59 + ((rgb >> 16) & 0xff) * 11) / 100;
              piece.Canvas.set_Pixels(x, y, grey < 128 ? TColor.clBtnShadow : TColor.clBtnFace);
            }
        if ((int)TransColor != NO_TRANSCOLOR)
        {
          piece.TransparentColor = TransColor;
          piece.Transparent = true;
        }
        aCanvas.Draw(dest.Left, dest.Top, piece);
      }
      finally
      {
        piece.Free();
      }
    }

    /// <summary>A down-pointing triangle of Size rows, centred in aRect.</summary>
    private static void DrawArrow(TCanvas aCanvas, TRect aRect, int Size, TColor Color)
    {
      int cx = aRect.Left + RectWidth(aRect) / 2;
      int top = aRect.Top + (RectHeight(aRect) - Size) / 2;
      aCanvas.Pen.Style = TPenStyle.psSolid;
      aCanvas.Pen.Width = 1;
      aCanvas.Pen.Color = Color;
      for (int i = 0; i < Size; i++)
      {
        int half = Size - 1 - i;
        aCanvas.MoveTo(cx - half, top + i);
        aCanvas.LineTo(cx + half + 1, top + i);
      }
    }

    /// <summary>
    /// Draws srcRect of srcCanvas into aRect of Canvas with the flags of ZALNETORBmpDraw (64:
    /// TransColor left out). The palette and mask are not needed on this canvas.
    /// </summary>
    public static TRect ZALNETORBmpDrawExt(TCanvas Canvas, TRect aRect, TCanvas srcCanvas, TRect srcRect, int Flags, TColor TransColor, uint Palette, TCanvas aMaskCanvas)
    {
      if (srcCanvas == null || RectWidth(srcRect) <= 0 || RectHeight(srcRect) <= 0)
        return new TRect(aRect.Left, aRect.Top, aRect.Left, aRect.Top);
      TBitmap piece = new TBitmap();
      try
      {
        piece.Width = RectWidth(srcRect);
        piece.Height = RectHeight(srcRect);
        piece.Canvas.CopyRect(new TRect(0, 0, piece.Width, piece.Height), srcCanvas, srcRect);
        return BmpDrawAt(Canvas, aRect, piece, (ushort)Flags, 0, 0, TransColor);
      }
      finally
      {
        piece.Free();
      }
    }

    // Button faces ***********************************************************

    /// <summary>
    /// Paints the face of a button in the user style and state: the background in aColor, the
    /// border of the style (3D, flat borders shown only when hot or pressed, or none), and
    /// shrinks aRect to the content area. Pressed looks (down, set, drop-down open) are drawn
    /// sunken.
    /// </summary>
    public static void ZALNETORDrawBtnFaceExt(TControl aControl, TCanvas aCanvas, bool MouseOver, ref TRect aRect, TLMDUserButtonStyle aStyle, TLMDButtonState aState, ushort Flags, TColor aColor, int XPTheme)
    {
      bool down = aState == TLMDButtonState.bsDown || aState == TLMDButtonState.bsOptionSet || aState == TLMDButtonState.bsDropDownOpen || aState == TLMDButtonState.bsDisabledDown || aState == TLMDButtonState.bsCheckedMouseOverDown;
      bool hot = MouseOver || aState == TLMDButtonState.bsMouseOver || aState == TLMDButtonState.bsCheckedMouseOver;
      aCanvas.Brush.Style = TBrushStyle.bsSolid;
      aCanvas.Brush.Color = aColor;
      aCanvas.FillRect(aRect);
      TColor hi = TColor.clBtnHighlight, sh = TColor.clBtnShadow, dk = TColor.clBlack;
      switch (aStyle)
      {
        case TLMDUserButtonStyle.ubsFlat:
        case TLMDUserButtonStyle.ubsFlatUnColored:
        case TLMDUserButtonStyle.ubsDelphiFlat:
        case TLMDUserButtonStyle.ubsExplorer:
        case TLMDUserButtonStyle.ubsExplorerColored:
        case TLMDUserButtonStyle.ubsOffice:
        case TLMDUserButtonStyle.ubsOfficeTransp:
        case TLMDUserButtonStyle.ubsIntegrated:
          if (down)
            Frame(aCanvas, aRect, sh, hi);
          else if (hot)
            Frame(aCanvas, aRect, hi, sh);
          Shrink(ref aRect, 1);
          break;
        case TLMDUserButtonStyle.ubsWin31:
          Frame(aCanvas, aRect, dk, dk);
          Shrink(ref aRect, 1);
          if (down)
            Frame(aCanvas, aRect, sh, aColor);
          else
          {
            Frame(aCanvas, aRect, hi, sh);
            Shrink(ref aRect, 1);
            Frame(aCanvas, aRect, hi, sh);
            Shrink(ref aRect, -1);
          }
          Shrink(ref aRect, 2);
          break;
        default:
          if (down)
          {
            Frame(aCanvas, aRect, dk, hi);
            Shrink(ref aRect, 1);
            Frame(aCanvas, aRect, sh, aColor);
          }
          else
          {
            Frame(aCanvas, aRect, hi, dk);
            Shrink(ref aRect, 1);
            Frame(aCanvas, aRect, aColor, sh);
          }
          Shrink(ref aRect, 1);
          break;
      }
      if (down)
        Offset(ref aRect, 1, 1);
    }

    // Gradients **************************************************************

    /// <summary>
    /// Adds Count colours running from FromColor to ToColor (both included) to aList, as RGB
    /// integers; aList is emptied first when Clear is set.
    /// </summary>
    public static void ZALNETORGradientCreateColorList(TColor FromColor, TColor ToColor, TLMDColorCount Count, TList aList, bool Clear)
    {
      if (Clear)
        aList.Clear();
      int n = Math.Max(2, (int)Count);
      int a = Borland.Vcl.Graphics.Unit.ColorToRGB(FromColor), b = Borland.Vcl.Graphics.Unit.ColorToRGB(ToColor);
      for (int i = 0; i < n; i++)
      {
        int r = (a & 0xff) + ((b & 0xff) - (a & 0xff)) * i / (n - 1);
        int g = ((a >> 8) & 0xff) + (((b >> 8) & 0xff) - ((a >> 8) & 0xff)) * i / (n - 1);
        int bl = ((a >> 16) & 0xff) + (((b >> 16) & 0xff) - ((a >> 16) & 0xff)) * i / (n - 1);
        aList.Add(r | (g << 8) | (bl << 16));
      }
    }

    /// <summary>
    /// A palette for the colours: with true colour drawing no palette is needed, so 0 (none) is
    /// returned.
    /// </summary>
    public static uint ZALNETORGradientCreatePalette(TList aList)
    {
      return 0;
    }

    /// <summary>
    /// Fills aRect with the colours of aList (RGB integers) in bands, in the direction of the
    /// style: left to right, top to bottom, from the outside to the centre (square, elliptic),
    /// in rectangles from a corner, or diagonally.
    /// </summary>
    public static void ZALNETORGradientPaintExt(TCanvas aCanvas, TRect aRect, TLMDGradientStyle aStyle, TList aList, uint Palette, ushort Flags, ushort Reserved)
    {
      int n = aList == null ? 0 : aList.Count;
      int w = RectWidth(aRect), h = RectHeight(aRect);
      if (n == 0 || w <= 0 || h <= 0)
        return;
      TBrushStyle keepStyle = aCanvas.Brush.Style;
      TColor keepColor = aCanvas.Brush.Color;
      aCanvas.Brush.Style = TBrushStyle.bsSolid;
      try
      {
        switch (aStyle)
        {
          case TLMDGradientStyle.gstHorizontal:
          case TLMDGradientStyle.gstVertical:
            {
              bool hor = aStyle == TLMDGradientStyle.gstHorizontal;
              int len = hor ? w : h;
              for (int i = 0; i < n; i++)
              {
                int s = len * i / n, e = len * (i + 1) / n;
                if (e <= s) continue;
                aCanvas.Brush.Color = (TColor)(int)aList.get_Items(i);
                aCanvas.FillRect(hor ? new TRect(aRect.Left + s, aRect.Top, aRect.Left + e, aRect.Bottom) : new TRect(aRect.Left, aRect.Top + s, aRect.Right, aRect.Top + e));
              }
              break;
            }
          case TLMDGradientStyle.gstSquare:
          case TLMDGradientStyle.gstElliptic:
            for (int i = 0; i < n; i++)
            {
              int dx = w * i / (2 * n), dy = h * i / (2 * n);
              TRect r = new TRect(aRect.Left + dx, aRect.Top + dy, aRect.Right - dx, aRect.Bottom - dy);
              if (RectWidth(r) <= 0 || RectHeight(r) <= 0) break;
              aCanvas.Brush.Color = (TColor)(int)aList.get_Items(i);
              if (aStyle == TLMDGradientStyle.gstSquare || i == 0)
                aCanvas.FillRect(r);
              else
              {
                aCanvas.Pen.Style = TPenStyle.psClear;
                aCanvas.Ellipse(r.Left, r.Top, r.Right, r.Bottom);
                aCanvas.Pen.Style = TPenStyle.psSolid;
              }
            }
            break;
          case TLMDGradientStyle.gstTopLeft:
          case TLMDGradientStyle.gstTopRight:
          case TLMDGradientStyle.gstBottomLeft:
          case TLMDGradientStyle.gstBottomRight:
            {
              // Corner styles: rectangles growing from the corner, the first colour at the corner.
              bool right = aStyle == TLMDGradientStyle.gstTopRight || aStyle == TLMDGradientStyle.gstBottomRight;
              bool bottom = aStyle == TLMDGradientStyle.gstBottomLeft || aStyle == TLMDGradientStyle.gstBottomRight;
              for (int i = n - 1; i >= 0; i--)
              {
                int bw = w * (i + 1) / n, bh = h * (i + 1) / n;
                int x0 = right ? aRect.Right - bw : aRect.Left, y0 = bottom ? aRect.Bottom - bh : aRect.Top;
                aCanvas.Brush.Color = (TColor)(int)aList.get_Items(i);
                aCanvas.FillRect(new TRect(x0, y0, x0 + bw, y0 + bh));
              }
              break;
            }
          default:
            {
              // Diagonal styles: bands of equal distance from the starting corner.
              bool fromRight = aStyle == TLMDGradientStyle.gstTopRightDiagonal;
              int len = w + h;
              for (int y = 0; y < h; y++)
                for (int i = 0; i < n; i++)
                {
                  int s = len * i / n - y, e = len * (i + 1) / n - y;
                  s = Math.Max(0, s); e = Math.Min(w, e);
                  if (e <= s) continue;
                  aCanvas.Brush.Color = (TColor)(int)aList.get_Items(i);
                  int x0 = fromRight ? aRect.Right - e : aRect.Left + s;
                  aCanvas.FillRect(new TRect(x0, aRect.Top + y, x0 + (e - s), aRect.Top + y + 1));
                }
              break;
            }
        }
      }
      finally
      {
        aCanvas.Brush.Style = keepStyle;
        aCanvas.Brush.Color = keepColor;
      }
    }

    /// <summary>Fills aRect with a gradient of Count colours from FromColor to ToColor.</summary>
    public static void ZALNETORGradientPaint(TCanvas aCanvas, TRect aRect, TColor FromColor, TColor ToColor, TLMDColorCount Count, TLMDGradientStyle aStyle, uint Palette, ushort Flags)
    {
      TList colors = new TList();
      ZALNETORGradientCreateColorList(FromColor, ToColor, Count, colors, true);
      ZALNETORGradientPaintExt(aCanvas, aRect, aStyle, colors, Palette, Flags, 0);
    }

    // Icons and dialogs ******************************************************

    /// <summary>
    /// Makes aBitmap a picture of anIcon at its size on a background of BackColor.
    /// </summary>
    public static void ZALNETORIcon2Bitmap(TBitmap aBitmap, TIcon anIcon, TColor BackColor)
    {
      aBitmap.Width = anIcon.Width;
      aBitmap.Height = anIcon.Height;
      aBitmap.Canvas.Brush.Style = TBrushStyle.bsSolid;
      aBitmap.Canvas.Brush.Color = BackColor;
      aBitmap.Canvas.FillRect(new TRect(0, 0, aBitmap.Width, aBitmap.Height));
      aBitmap.Canvas.Draw(0, 0, anIcon);
    }

    /// <summary>
    /// The rectangle a dialog is placed in: the screen, its work area, the main form or the
    /// active form (the screen when there is none).
    /// </summary>
    public static TRect ZALNETORDlgGetTargetRect(ZALNETOR.Vcl.ZALNETORClass.TLMDDlgPosRel aRel)
    {
      switch (aRel)
      {
        case ZALNETOR.Vcl.ZALNETORClass.TLMDDlgPosRel.brScreenWorkArea:
          return Borland.Vcl.Forms.Unit.Screen.WorkAreaRect;
        case ZALNETOR.Vcl.ZALNETORClass.TLMDDlgPosRel.brMainForm:
          if (Borland.Vcl.Forms.Unit.Application.MainForm != null)
            return ControlScreenRect(Borland.Vcl.Forms.Unit.Application.MainForm);
          break;
        case ZALNETOR.Vcl.ZALNETORClass.TLMDDlgPosRel.brActiveWindow:
          if (Borland.Vcl.Forms.Unit.Screen.ActiveForm != null)
            return ControlScreenRect(Borland.Vcl.Forms.Unit.Screen.ActiveForm);
          break;
      }
      return new TRect(0, 0, Borland.Vcl.Forms.Unit.Screen.Width, Borland.Vcl.Forms.Unit.Screen.Height);
    }

    private static TRect ControlScreenRect(TControl aControl)
    {
      return new TRect(aControl.Left, aControl.Top, aControl.Left + aControl.Width, aControl.Top + aControl.Height);
    }

    /// <summary>
    /// Moves the window aHandle to its place in aTarget: the 3x3 grid of TLMDDlgPosition, the
    /// target's top left for a designed or custom position. With KeepInside the window is kept
    /// within the target.
    /// </summary>
    public static void ZALNETORPositionWindow(int aHandle, TRect aTarget, ZALNETOR.Vcl.ZALNETORClass.TLMDDlgPosition aPosition, bool KeepInside)
    {
      TWinControl c = Borland.Vcl.Controls.Unit.FindControl((uint)aHandle);
      if (c == null)
        return;
      int w = c.Width, h = c.Height;
      int x = aTarget.Left, y = aTarget.Top;
      int p = (int)aPosition;
      if (p >= (int)ZALNETOR.Vcl.ZALNETORClass.TLMDDlgPosition.bpTopLeft && p <= (int)ZALNETOR.Vcl.ZALNETORClass.TLMDDlgPosition.bpBottomRight)
      {
        TRect r = ZALNETORAlignRect((TLMDAlignment)(p - 1), new TRect(0, 0, w, h), aTarget);
        x = r.Left;
        y = r.Top;
      }
      if (KeepInside)
      {
        if (x + w > aTarget.Right) x = aTarget.Right - w;
        if (y + h > aTarget.Bottom) y = aTarget.Bottom - h;
        if (x < aTarget.Left) x = aTarget.Left;
        if (y < aTarget.Top) y = aTarget.Top;
      }
      c.SetBounds(x, y, w, h);
    }
  }
}
