// Stand-in for Borland.Vcl.Graphics: the graphics objects TFont, TPen and TBrush. Each is a
// persistent object that tells its OnChange of every change and hands its settings on to
// System.Drawing (a font, a pen, a brush) when something is drawn with it. Its Handle is a number
// from GdiObjects that the GDI functions turn back into the object.
using System;
using Borland.Vcl.Classes;
using SD = System.Drawing;

namespace Borland.Vcl.Graphics
{
  /// <summary>The base of TFont, TPen and TBrush: OnChange, Assign and a GDI handle.</summary>
  public class TGraphicsObject : TPersistent, IDisposable
  {
    uint FHandle;
    TNotifyEvent FOnChange;

    public TNotifyEvent OnChange
    {
      get { return FOnChange; }
      set { FOnChange = value; }
    }

    /// <summary>The object's GDI handle: GdiObjects.Find gives this object back for it.</summary>
    public uint Handle
    {
      get
      {
        if (FHandle == 0)
          FHandle = GdiObjects.Add(this);
        return FHandle;
      }
      set { SetHandle(value); }
    }

    /// <summary>Takes the settings of the GDI object of Value (an object of the same kind).</summary>
    protected virtual void SetHandle(uint Value)
    {
      object obj = GdiObjects.Find(Value);
      if (obj != null && obj.GetType() == GetType())
        Assign((TGraphicsObject)obj);
      else
        throw new EInvalidGraphicOperation("Invalid " + GetType().Name + " handle " + Value);
    }

    protected internal virtual void Changed()
    {
      FOnChange?.Invoke(this);
    }

    public void Dispose()
    {
      Destroy();
    }

    /// <summary>Gives the handle back; the object is not drawn with afterwards.</summary>
    public virtual void Destroy()
    {
      if (FHandle != 0)
      {
        GdiObjects.Remove(FHandle);
        FHandle = 0;
      }
    }

    /// <summary>A System.Drawing colour of an RGB value (0x00BBGGRR).</summary>
    internal static SD.Color ToColor(int Rgb)
    {
      return SD.Color.FromArgb(255, Rgb & 0xFF, (Rgb >> 8) & 0xFF, (Rgb >> 16) & 0xFF);
    }
  }

  /// <summary>A font: name, height (or size in points), style, colour and character set.</summary>
  public class TFont : TGraphicsObject
  {
    string FName = "MS Sans Serif";
    int FHeight = -11;
    TColor FColor = TColor.clWindowText;
    TFontStyles FStyle;
    byte FCharset = 1; // DEFAULT_CHARSET
    int FPixelsPerInch = 96;
    SD.Font FDrawingFont;

    /// <summary>The class reference of TFont.</summary>
    public class MetaTFont : Borland.Delphi.System.ComponentClass
    {
      public MetaTFont() { FInstanceTypeHandle = typeof(TFont).TypeHandle; }
      public static readonly MetaTFont Instance = new MetaTFont();
    }

    public string Name
    {
      get { return FName; }
      set
      {
        if (!string.IsNullOrEmpty(value) && value != FName)
        {
          FName = value;
          Changed();
        }
      }
    }

    /// <summary>The height in pixels: negative for the character height, positive for the cell height.</summary>
    public int Height
    {
      get { return FHeight; }
      set
      {
        if (value != FHeight)
        {
          FHeight = value;
          Changed();
        }
      }
    }

    /// <summary>The size in points, from Height and PixelsPerInch.</summary>
    public int Size
    {
      get { return -MulDiv(FHeight, 72, FPixelsPerInch); }
      set { Height = -MulDiv(value, FPixelsPerInch, 72); }
    }

    public TColor Color
    {
      get { return FColor; }
      set
      {
        if (value != FColor)
        {
          FColor = value;
          Changed();
        }
      }
    }

    public TFontStyles Style
    {
      get { return FStyle; }
      set
      {
        if (value != FStyle)
        {
          FStyle = value;
          Changed();
        }
      }
    }

    public byte Charset
    {
      get { return FCharset; }
      set
      {
        if (value != FCharset)
        {
          FCharset = value;
          Changed();
        }
      }
    }

    /// <summary>Copies another font (its colour too; its size when the resolutions differ).</summary>
    public override void Assign(MarshalByRefObject Source)
    {
      if (Source is TFont f)
      {
        FName = f.FName;
        FHeight = f.FPixelsPerInch == FPixelsPerInch ? f.FHeight : -MulDiv(f.Size, FPixelsPerInch, 72);
        FStyle = f.FStyle;
        FCharset = f.FCharset;
        FColor = f.FColor;
        Changed();
      }
      else
        base.Assign(Source);
    }

    /// <summary>Takes the face of the font of Value: a TFont (not its colour) or a System.Drawing.Font.</summary>
    protected override void SetHandle(uint Value)
    {
      object obj = GdiObjects.Find(Value);
      if (obj is TFont f)
      {
        FName = f.FName;
        FHeight = f.FHeight;
        FStyle = f.FStyle;
        FCharset = f.FCharset;
        Changed();
      }
      else if (obj is SD.Font sdf)
      {
        FName = sdf.Name;
        FHeight = sdf.Unit == SD.GraphicsUnit.Pixel ? -(int)System.Math.Round(sdf.Size) : -MulDiv((int)System.Math.Round(sdf.SizeInPoints), FPixelsPerInch, 72);
        FStyle = (sdf.Bold ? TFontStyles.fsBold : 0) | (sdf.Italic ? TFontStyles.fsItalic : 0)
          | (sdf.Underline ? TFontStyles.fsUnderline : 0) | (sdf.Strikeout ? TFontStyles.fsStrikeOut : 0);
        Changed();
      }
      else
        base.SetHandle(Value);
    }

    protected internal override void Changed()
    {
      if (FDrawingFont != null)
      {
        FDrawingFont.Dispose();
        FDrawingFont = null;
      }
      base.Changed();
    }

    public override void Destroy()
    {
      if (FDrawingFont != null)
      {
        FDrawingFont.Dispose();
        FDrawingFont = null;
      }
      base.Destroy();
    }

    /// <summary>The System.Drawing font this font draws with (the family's fallback when the name is unknown).</summary>
    internal SD.Font DrawingFont
    {
      get
      {
        if (FDrawingFont == null)
        {
          SD.FontStyle style = SD.FontStyle.Regular;
          if ((FStyle & TFontStyles.fsBold) != 0) style |= SD.FontStyle.Bold;
          if ((FStyle & TFontStyles.fsItalic) != 0) style |= SD.FontStyle.Italic;
          if ((FStyle & TFontStyles.fsUnderline) != 0) style |= SD.FontStyle.Underline;
          if ((FStyle & TFontStyles.fsStrikeOut) != 0) style |= SD.FontStyle.Strikeout;
          SD.Font probe;
          try { probe = new SD.Font(FName, 12, style, SD.GraphicsUnit.Pixel); }
          catch (ArgumentException) { probe = new SD.Font(SD.FontFamily.GenericSansSerif, 12, style, SD.GraphicsUnit.Pixel); }
          // A negative height is the em height; a positive one the cell (ascent + descent).
          float em;
          if (FHeight < 0)
            em = -FHeight;
          else if (FHeight > 0)
          {
            SD.FontFamily fam = probe.FontFamily;
            em = FHeight * (float)fam.GetEmHeight(style) / (fam.GetCellAscent(style) + fam.GetCellDescent(style));
          }
          else
            em = MulDiv(8, FPixelsPerInch, 72);
          FDrawingFont = new SD.Font(probe.FontFamily, em, style, SD.GraphicsUnit.Pixel);
          probe.Dispose();
        }
        return FDrawingFont;
      }
    }

    /// <summary>Pixels from the top of a line to the base line.</summary>
    internal int Ascent
    {
      get
      {
        SD.Font f = DrawingFont;
        return (int)System.Math.Round(f.Size * f.FontFamily.GetCellAscent(f.Style) / f.FontFamily.GetEmHeight(f.Style));
      }
    }

    /// <summary>Pixels of a line: ascent and descent.</summary>
    internal int LineHeight
    {
      get
      {
        SD.Font f = DrawingFont;
        SD.FontFamily fam = f.FontFamily;
        return (int)System.Math.Round(f.Size * (fam.GetCellAscent(f.Style) + fam.GetCellDescent(f.Style)) / fam.GetEmHeight(f.Style));
      }
    }

    /// <summary>The width in pixels of Text in this font.</summary>
    internal int TextWidth(string Text)
    {
      if (string.IsNullOrEmpty(Text))
        return 0;
      lock (GdiObjects.Measure)
        return (int)System.Math.Round(GdiObjects.Measure.MeasureString(Text, DrawingFont, int.MaxValue, DeviceContext.TextFormat).Width);
    }

    /// <summary>a * b / c, rounded half away from zero (Windows' MulDiv).</summary>
    internal static int MulDiv(int a, int b, int c)
    {
      return (int)System.Math.Round((double)a * b / c, MidpointRounding.AwayFromZero);
    }
  }

  /// <summary>A pen: colour, width, style and mode (how it combines with what it draws on).</summary>
  public class TPen : TGraphicsObject
  {
    TColor FColor = TColor.clBlack;
    int FWidth = 1;
    TPenStyle FStyle = TPenStyle.psSolid;
    TPenMode FMode = TPenMode.pmCopy;

    public TColor Color
    {
      get { return FColor; }
      set
      {
        if (value != FColor)
        {
          FColor = value;
          Changed();
        }
      }
    }

    public int Width
    {
      get { return FWidth; }
      set
      {
        if (value >= 0 && value != FWidth)
        {
          FWidth = value;
          Changed();
        }
      }
    }

    public TPenStyle Style
    {
      get { return FStyle; }
      set
      {
        if (value != FStyle)
        {
          FStyle = value;
          Changed();
        }
      }
    }

    public TPenMode Mode
    {
      get { return FMode; }
      set
      {
        if (value != FMode)
        {
          FMode = value;
          Changed();
        }
      }
    }

    public override void Assign(MarshalByRefObject Source)
    {
      if (Source is TPen p)
      {
        FColor = p.FColor;
        FWidth = p.FWidth;
        FStyle = p.FStyle;
        FMode = p.FMode;
        Changed();
      }
      else
        base.Assign(Source);
    }

    /// <summary>The binary raster operation (R2_*) of a pen mode.</summary>
    internal static int Rop2Of(TPenMode Mode)
    {
      switch (Mode)
      {
        case TPenMode.pmBlack: return 1;
        case TPenMode.pmWhite: return 16;
        case TPenMode.pmNop: return 11;
        case TPenMode.pmNot: return 6;
        case TPenMode.pmNotCopy: return 4;
        case TPenMode.pmMergePenNot: return 14;
        case TPenMode.pmMaskPenNot: return 5;
        case TPenMode.pmMergeNotPen: return 12;
        case TPenMode.pmMaskNotPen: return 3;
        case TPenMode.pmMerge: return 15;
        case TPenMode.pmNotMerge: return 2;
        case TPenMode.pmMask: return 9;
        case TPenMode.pmNotMask: return 8;
        case TPenMode.pmXor: return 7;
        case TPenMode.pmNotXor: return 10;
        default: return 13;
      }
    }

    /// <summary>A System.Drawing pen of this pen's colour (or Rgb), width and dash style.</summary>
    internal SD.Pen CreateDrawingPen(int Rgb)
    {
      var pen = new SD.Pen(ToColor(Rgb), System.Math.Max(1, FWidth));
      switch (FStyle)
      {
        case TPenStyle.psDash: pen.DashStyle = SD.Drawing2D.DashStyle.Dash; break;
        case TPenStyle.psDot: pen.DashStyle = SD.Drawing2D.DashStyle.Dot; break;
        case TPenStyle.psDashDot: pen.DashStyle = SD.Drawing2D.DashStyle.DashDot; break;
        case TPenStyle.psDashDotDot: pen.DashStyle = SD.Drawing2D.DashStyle.DashDotDot; break;
      }
      return pen;
    }
  }

  /// <summary>A brush: colour and style (solid, clear or a hatch), or a pattern bitmap.</summary>
  public class TBrush : TGraphicsObject
  {
    TColor FColor = TColor.clWhite;
    TBrushStyle FStyle = TBrushStyle.bsSolid;
    TBitmap FBitmap;

    /// <summary>The colour; setting it makes a clear brush solid.</summary>
    public TColor Color
    {
      get { return FColor; }
      set
      {
        if (value != FColor || FStyle == TBrushStyle.bsClear)
        {
          FColor = value;
          if (FStyle == TBrushStyle.bsClear)
            FStyle = TBrushStyle.bsSolid;
          Changed();
        }
      }
    }

    public TBrushStyle Style
    {
      get { return FStyle; }
      set
      {
        if (value != FStyle)
        {
          FStyle = value;
          Changed();
        }
      }
    }

    /// <summary>A pattern the brush paints with instead of its colour (not owned by the brush).</summary>
    public TBitmap Bitmap
    {
      get { return FBitmap; }
      set
      {
        if (value != FBitmap)
        {
          FBitmap = value;
          Changed();
        }
      }
    }

    public override void Assign(MarshalByRefObject Source)
    {
      if (Source is TBrush b)
      {
        FColor = b.FColor;
        FStyle = b.FStyle;
        FBitmap = b.FBitmap;
        Changed();
      }
      else
        base.Assign(Source);
    }

    /// <summary>True when the brush paints its plain colour.</summary>
    internal bool IsSolid
    {
      get { return FStyle == TBrushStyle.bsSolid && (FBitmap == null || FBitmap.Empty); }
    }

    /// <summary>
    ///  A System.Drawing brush painting like this one: its colour, its hatch over BkRgb (or over
    ///  nothing when the background is transparent), or its pattern bitmap. Null for a clear brush.
    /// </summary>
    internal SD.Brush CreateDrawingBrush(int BkRgb, bool OpaqueBk)
    {
      if (FStyle == TBrushStyle.bsClear)
        return null;
      SD.Color fore = ToColor(Unit.ColorToRGB(FColor));
      if (FBitmap != null && !FBitmap.Empty)
      {
        // The top left 8 x 8 pixels are the pattern (as with GDI pattern brushes).
        int w = System.Math.Min(8, FBitmap.Width), h = System.Math.Min(8, FBitmap.Height);
        int[] bits = FBitmap.Bits;
        var pattern = new SD.Bitmap(w, h, SD.Imaging.PixelFormat.Format32bppArgb);
        for (int y = 0; y < h; y++)
          for (int x = 0; x < w; x++)
            pattern.SetPixel(x, y, SD.Color.FromArgb(255, SD.Color.FromArgb(bits[y * FBitmap.Width + x])));
        return new SD.TextureBrush(pattern);
      }
      SD.Color back = OpaqueBk ? ToColor(BkRgb) : SD.Color.Transparent;
      switch (FStyle)
      {
        case TBrushStyle.bsHorizontal: return new SD.Drawing2D.HatchBrush(SD.Drawing2D.HatchStyle.Horizontal, fore, back);
        case TBrushStyle.bsVertical: return new SD.Drawing2D.HatchBrush(SD.Drawing2D.HatchStyle.Vertical, fore, back);
        case TBrushStyle.bsFDiagonal: return new SD.Drawing2D.HatchBrush(SD.Drawing2D.HatchStyle.ForwardDiagonal, fore, back);
        case TBrushStyle.bsBDiagonal: return new SD.Drawing2D.HatchBrush(SD.Drawing2D.HatchStyle.BackwardDiagonal, fore, back);
        case TBrushStyle.bsCross: return new SD.Drawing2D.HatchBrush(SD.Drawing2D.HatchStyle.Cross, fore, back);
        case TBrushStyle.bsDiagCross: return new SD.Drawing2D.HatchBrush(SD.Drawing2D.HatchStyle.DiagonalCross, fore, back);
        default: return new SD.SolidBrush(fore);
      }
    }
  }
}
