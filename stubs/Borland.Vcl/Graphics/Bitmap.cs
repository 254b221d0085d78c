// Stand-in for Borland.Vcl.Graphics: TGraphic, the base of pictures, and TBitmap. A bitmap keeps its
// pixels in a pinned buffer that a System.Drawing.Bitmap (32 bits per pixel) draws on directly; its
// PixelFormat says what depth it stands for: setting it reduces the colours, ScanLine hands out rows
// in that layout, and SaveToStream writes a BMP file of that depth. LoadFromStream reads BMP files
// through System.Drawing.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using Borland.Vcl.Classes;
using Borland.Vcl.Types;
using SD = System.Drawing;

namespace Borland.Vcl.Graphics
{
  /// <summary>A picture: size, transparency, OnChange, files and streams, drawing on a canvas.</summary>
  public abstract class TGraphic : TPersistent, IDisposable
  {
    bool FTransparent;
    TNotifyEvent FOnChange;

    /// <summary>The class reference of TGraphic and its descendants.</summary>
    public class GraphicClass : Borland.Delphi.System.ComponentClass
    {
      public GraphicClass() { FInstanceTypeHandle = typeof(TGraphic).TypeHandle; }
    }

    public abstract int Width { get; set; }
    public abstract int Height { get; set; }
    public abstract bool Empty { get; }

    public virtual bool Transparent
    {
      get { return FTransparent; }
      set
      {
        if (value != FTransparent)
        {
          FTransparent = value;
          Changed(this);
        }
      }
    }

    public TNotifyEvent OnChange
    {
      get { return FOnChange; }
      set { FOnChange = value; }
    }

    protected internal virtual void Changed(object Sender)
    {
      FOnChange?.Invoke(this);
    }

    /// <summary>Draws the picture into Rect of ACanvas, stretched.</summary>
    protected internal abstract void Draw(TCanvas ACanvas, TRect Rect);

    public abstract void LoadFromStream(TStream Stream);
    public abstract void SaveToStream(TStream Stream);

    public virtual void LoadFromFile(string FileName)
    {
      using (var stream = new TFileStream(FileName, TFileStream.fmOpenRead))
        LoadFromStream(stream);
    }

    public virtual void SaveToFile(string FileName)
    {
      using (var stream = new TFileStream(FileName, TFileStream.fmCreate))
        SaveToStream(stream);
    }

    public void Dispose()
    {
      Destroy();
      GC.SuppressFinalize(this);
    }

    public virtual void Destroy() { }

    /// <summary>The rest of Stream, from its position on.</summary>
    internal static byte[] ReadRest(TStream Stream)
    {
      int count = (int)(Stream.Size - Stream.Position);
      byte[] data = new byte[System.Math.Max(0, count)];
      if (count > 0)
        Stream.ReadBuffer(data, count);
      return data;
    }
  }

  /// <summary>A bitmap: pixels, pixel format, canvas, transparency, BMP files and resources.</summary>
  public class TBitmap : TGraphic
  {
    int FWidth, FHeight;
    int[] FBits;
    GCHandle FBitsPin;
    SD.Bitmap FImage;
    TPixelFormat FPixelFormat = TPixelFormat.pfDevice;
    byte[] FScan;
    GCHandle FScanPin;
    bool FScanOut;
    TBitmapCanvas FCanvas;
    uint FHandle;
    TColor FTransparentColor = TColor.clDefault;

    /// <summary>The class reference of TBitmap.</summary>
    public class MetaTBitmap : GraphicClass
    {
      public MetaTBitmap() { FInstanceTypeHandle = typeof(TBitmap).TypeHandle; }
      public static readonly MetaTBitmap Instance = new MetaTBitmap();
    }

    // The other names the code gives TBitmap's class reference; each reaches the one Instance.
    public abstract class BitmapClass : MetaTBitmap { }
    public abstract class Meta : MetaTBitmap { }
    public abstract class MetaClass : MetaTBitmap { }

    ~TBitmap()
    {
      FreeBuffers();
    }

    // ---- Pixels -------------------------------------------------------------------------------

    /// <summary>The pixels (System.Drawing's 32 bpp layout, 0xXXRRGGBB) row by row; null when empty. Scan lines handed out are taken back first.</summary>
    internal int[] Bits
    {
      get
      {
        TakeBackScanLines();
        return FBits;
      }
    }

    /// <summary>The System.Drawing bitmap drawing on the pixels; null when empty.</summary>
    internal SD.Bitmap Image
    {
      get
      {
        TakeBackScanLines();
        return FImage;
      }
    }

    /// <summary>Makes Bits (or new ones) the pixels of a Width x Height image.</summary>
    void NewImage(int Width, int Height, int[] Bits)
    {
      FreeBuffers();
      FWidth = Width;
      FHeight = Height;
      if (Width > 0 && Height > 0)
      {
        FBits = Bits ?? new int[Width * Height];
        FBitsPin = GCHandle.Alloc(FBits, GCHandleType.Pinned);
        FImage = new SD.Bitmap(Width, Height, Width * 4, SD.Imaging.PixelFormat.Format32bppRgb, FBitsPin.AddrOfPinnedObject());
      }
    }

    void FreeBuffers()
    {
      FreeScanLines();
      if (FImage != null)
      {
        FImage.Dispose();
        FImage = null;
      }
      if (FBitsPin.IsAllocated)
        FBitsPin.Free();
      FBits = null;
    }

    /// <summary>Resizes, keeping the pixels that stay; new ones take the canvas brush colour (white without a canvas), opaque.</summary>
    void SetSize(int Width, int Height)
    {
      Width = System.Math.Max(0, Width);
      Height = System.Math.Max(0, Height);
      if (Width == FWidth && Height == FHeight)
        return;
      int[] old = Bits;
      int oldWidth = FWidth, oldHeight = FHeight;
      int[] bits = null;
      if (Width > 0 && Height > 0)
      {
        bits = new int[Width * Height];
        int fill = unchecked((int)0xFF000000) | DeviceContext.SwapRB(FCanvas == null ? 0xFFFFFF : Unit.ColorToRGB(FCanvas.Brush.Color) & 0xFFFFFF);
        for (int i = 0; i < bits.Length; i++)
          bits[i] = fill;
        if (old != null)
          for (int y = 0; y < System.Math.Min(Height, oldHeight); y++)
            Array.Copy(old, y * oldWidth, bits, y * Width, System.Math.Min(Width, oldWidth));
      }
      NewImage(Width, Height, bits);
      Changed(this);
    }

    public override int Width
    {
      get { return FWidth; }
      set { SetSize(value, FHeight); }
    }

    public override int Height
    {
      get { return FHeight; }
      set { SetSize(FWidth, value); }
    }

    public override bool Empty
    {
      get { return FWidth == 0 || FHeight == 0; }
    }

    /// <summary>The canvas drawing on the bitmap; drawing on it changes the bitmap (OnChange).</summary>
    public TCanvas Canvas
    {
      get
      {
        if (FCanvas == null)
        {
          FCanvas = new TBitmapCanvas(this);
          FCanvas.OnChange = Changed;
        }
        return FCanvas;
      }
    }

    /// <summary>The bitmap's GDI handle (HBITMAP): GdiObjects.Find gives this bitmap back for it.</summary>
    public uint Handle
    {
      get
      {
        if (FHandle == 0)
          FHandle = GdiObjects.Add(this);
        return FHandle;
      }
    }

    /// <summary>The palette handle: 0, as the pixels are kept in true colour, which needs none.</summary>
    public uint Palette
    {
      get { return 0; }
    }

    // ---- Pixel formats ------------------------------------------------------------------------

    /// <summary>The depth the bitmap stands for; setting it reduces the colours to that depth.</summary>
    public TPixelFormat PixelFormat
    {
      get { return FPixelFormat; }
      set
      {
        if (value == FPixelFormat)
          return;
        int[] bits = Bits;
        FreeScanLines();
        FPixelFormat = value;
        if (bits != null)
          for (int i = 0; i < bits.Length; i++)
            bits[i] = (bits[i] & ~0xFFFFFF) | Reduce(bits[i] & 0xFFFFFF, value);
        Changed(this);
      }
    }

    /// <summary>True for a one bit (black and white) bitmap; setting it converts.</summary>
    public bool Monochrome
    {
      get { return FPixelFormat == TPixelFormat.pf1bit; }
      set
      {
        if (value != Monochrome)
          PixelFormat = value ? TPixelFormat.pf1bit : TPixelFormat.pfDevice;
      }
    }

    // The standard 16 colours of 4 bit bitmaps, 0xRRGGBB.
    static readonly int[] Palette16 =
    {
      0x000000, 0x800000, 0x008000, 0x808000, 0x000080, 0x800080, 0x008080, 0xC0C0C0,
      0x808080, 0xFF0000, 0x00FF00, 0xFFFF00, 0x0000FF, 0xFF00FF, 0x00FFFF, 0xFFFFFF
    };

    static int BitsPerPixel(TPixelFormat Format)
    {
      switch (Format)
      {
        case TPixelFormat.pf1bit: return 1;
        case TPixelFormat.pf4bit: return 4;
        case TPixelFormat.pf8bit: return 8;
        case TPixelFormat.pf15bit:
        case TPixelFormat.pf16bit: return 16;
        case TPixelFormat.pf24bit: return 24;
        default: return 32;
      }
    }

    static int RowBytes(TPixelFormat Format, int Width)
    {
      return (Width * BitsPerPixel(Format) + 31) / 32 * 4;
    }

    /// <summary>The palette index of pixel Px (0xRRGGBB) in a 1, 4 or 8 bit format.</summary>
    static int IndexOf(int Px, TPixelFormat Format)
    {
      int r = (Px >> 16) & 0xFF, g = (Px >> 8) & 0xFF, b = Px & 0xFF;
      switch (Format)
      {
        case TPixelFormat.pf1bit:
          return r * 30 + g * 59 + b * 11 >= 128 * 100 ? 1 : 0;
        case TPixelFormat.pf4bit:
          int best = 0, bestDistance = int.MaxValue;
          for (int i = 0; i < 16; i++)
          {
            int c = Palette16[i];
            int dr = r - ((c >> 16) & 0xFF), dg = g - ((c >> 8) & 0xFF), db = b - (c & 0xFF);
            int d = dr * dr + dg * dg + db * db;
            if (d < bestDistance) { bestDistance = d; best = i; }
          }
          return best;
        default:
          return (r >> 5) << 5 | (g >> 5) << 2 | b >> 6;
      }
    }

    /// <summary>The colour (0xRRGGBB) of palette index Index in a 1, 4 or 8 bit format.</summary>
    static int PaletteColor(int Index, TPixelFormat Format)
    {
      switch (Format)
      {
        case TPixelFormat.pf1bit:
          return Index == 0 ? 0x000000 : 0xFFFFFF;
        case TPixelFormat.pf4bit:
          return Palette16[Index & 15];
        default:
          int r = (Index >> 5) & 7, g = (Index >> 2) & 7, b = Index & 3;
          return (r * 255 / 7) << 16 | (g * 255 / 7) << 8 | b * 255 / 3;
      }
    }

    /// <summary>Pixel Px (0xRRGGBB) as Format can hold it.</summary>
    static int Reduce(int Px, TPixelFormat Format)
    {
      int r = (Px >> 16) & 0xFF, g = (Px >> 8) & 0xFF, b = Px & 0xFF;
      switch (Format)
      {
        case TPixelFormat.pf1bit:
        case TPixelFormat.pf4bit:
        case TPixelFormat.pf8bit:
          return PaletteColor(IndexOf(Px, Format), Format);
        case TPixelFormat.pf15bit:
          r = (r >> 3) << 3 | r >> 5; g = (g >> 3) << 3 | g >> 5; b = (b >> 3) << 3 | b >> 5;
          return r << 16 | g << 8 | b;
        case TPixelFormat.pf16bit:
          r = (r >> 3) << 3 | r >> 5; g = (g >> 2) << 2 | g >> 6; b = (b >> 3) << 3 | b >> 5;
          return r << 16 | g << 8 | b;
        default:
          return Px;
      }
    }

    /// <summary>Writes row Row of the pixels into Dest at Offset, in the layout of Format.</summary>
    void PackRow(int[] Bits, int Row, TPixelFormat Format, byte[] Dest, int Offset)
    {
      int bpp = BitsPerPixel(Format);
      Array.Clear(Dest, Offset, RowBytes(Format, FWidth));
      for (int x = 0; x < FWidth; x++)
      {
        int full = Bits[Row * FWidth + x], px = full & 0xFFFFFF;
        int r = (px >> 16) & 0xFF, g = (px >> 8) & 0xFF, b = px & 0xFF;
        switch (bpp)
        {
          case 1:
            Dest[Offset + x / 8] |= (byte)(IndexOf(px, Format) << (7 - x % 8));
            break;
          case 4:
            Dest[Offset + x / 2] |= (byte)(IndexOf(px, Format) << (x % 2 == 0 ? 4 : 0));
            break;
          case 8:
            Dest[Offset + x] = (byte)IndexOf(px, Format);
            break;
          case 16:
            int v = Format == TPixelFormat.pf16bit ? (r >> 3) << 11 | (g >> 2) << 5 | b >> 3 : (r >> 3) << 10 | (g >> 3) << 5 | b >> 3;
            Dest[Offset + x * 2] = (byte)v;
            Dest[Offset + x * 2 + 1] = (byte)(v >> 8);
            break;
          case 24:
            Dest[Offset + x * 3] = (byte)b;
            Dest[Offset + x * 3 + 1] = (byte)g;
            Dest[Offset + x * 3 + 2] = (byte)r;
            break;
          default:
            Dest[Offset + x * 4] = (byte)b;
            Dest[Offset + x * 4 + 1] = (byte)g;
            Dest[Offset + x * 4 + 2] = (byte)r;
            Dest[Offset + x * 4 + 3] = (byte)(full >> 24);
            break;
        }
      }
    }

    /// <summary>Reads row Row of the pixels back from Source at Offset, in the layout of Format.</summary>
    void UnpackRow(int[] Bits, int Row, TPixelFormat Format, byte[] Source, int Offset)
    {
      int bpp = BitsPerPixel(Format);
      for (int x = 0; x < FWidth; x++)
      {
        int px;
        switch (bpp)
        {
          case 1:
            px = PaletteColor((Source[Offset + x / 8] >> (7 - x % 8)) & 1, Format);
            break;
          case 4:
            px = PaletteColor((Source[Offset + x / 2] >> (x % 2 == 0 ? 4 : 0)) & 15, Format);
            break;
          case 8:
            px = PaletteColor(Source[Offset + x], Format);
            break;
          case 16:
            int v = Source[Offset + x * 2] | Source[Offset + x * 2 + 1] << 8;
            px = Format == TPixelFormat.pf16bit
              ? Reduce(((v >> 11) & 31) << 19 | ((v >> 5) & 63) << 10 | (v & 31) << 3, Format)
              : Reduce(((v >> 10) & 31) << 19 | ((v >> 5) & 31) << 11 | (v & 31) << 3, Format);
            break;
          case 24:
            px = Source[Offset + x * 3 + 2] << 16 | Source[Offset + x * 3 + 1] << 8 | Source[Offset + x * 3];
            break;
          default:
            Bits[Row * FWidth + x] = Source[Offset + x * 4 + 3] << 24 | Source[Offset + x * 4 + 2] << 16 | Source[Offset + x * 4 + 1] << 8 | Source[Offset + x * 4];
            continue;
        }
        int i = Row * FWidth + x;
        Bits[i] = (Bits[i] & ~0xFFFFFF) | px;
      }
    }

    // ---- Scan lines ---------------------------------------------------------------------------

    /// <summary>
    ///  The address of row Row's pixels in the layout of PixelFormat (3 bytes blue, green, red per
    ///  pixel for pf24bit; 4 for pfDevice and pf32bit). Writing there changes the bitmap.
    /// </summary>
    public IntPtr get_ScanLine(int Row)
    {
      if (Row < 0 || Row >= FHeight || FWidth == 0)
        throw new EInvalidGraphicOperation("Scan line index out of range");
      if (BitsPerPixel(FPixelFormat) == 32)
      {
        TakeBackScanLines();
        return FBitsPin.AddrOfPinnedObject() + Row * FWidth * 4;
      }
      int stride = RowBytes(FPixelFormat, FWidth);
      if (!FScanOut)
      {
        if (FScan == null || FScan.Length != stride * FHeight)
        {
          FreeScanLines();
          FScan = new byte[stride * FHeight];
          FScanPin = GCHandle.Alloc(FScan, GCHandleType.Pinned);
        }
        for (int y = 0; y < FHeight; y++)
          PackRow(FBits, y, FPixelFormat, FScan, y * stride);
        FScanOut = true;
      }
      return FScanPin.AddrOfPinnedObject() + Row * stride;
    }

    /// <summary>Reads the scan lines handed out back into the pixels.</summary>
    void TakeBackScanLines()
    {
      if (!FScanOut)
        return;
      FScanOut = false;
      int stride = RowBytes(FPixelFormat, FWidth);
      for (int y = 0; y < FHeight; y++)
        UnpackRow(FBits, y, FPixelFormat, FScan, y * stride);
    }

    void FreeScanLines()
    {
      TakeBackScanLines();
      if (FScanPin.IsAllocated)
        FScanPin.Free();
      FScan = null;
    }

    // ---- Transparency -------------------------------------------------------------------------

    /// <summary>The colour drawn as transparent: the one set, else the bottom-left pixel's (white when monochrome).</summary>
    public TColor TransparentColor
    {
      get
      {
        if (FTransparentColor != TColor.clDefault)
          return (TColor)Unit.ColorToRGB(FTransparentColor);
        if (Monochrome)
          return TColor.clWhite;
        int[] bits = Bits;
        if (bits == null)
          return (TColor)(-1);
        return (TColor)DeviceContext.SwapRB(bits[(FHeight - 1) * FWidth] & 0xFFFFFF);
      }
      set
      {
        if (value != FTransparentColor)
        {
          FTransparentColor = value;
          Changed(this);
        }
      }
    }

    // ---- Copying and drawing ------------------------------------------------------------------

    /// <summary>Copies a bitmap (pixels, format, transparency); nil empties this one.</summary>
    public override void Assign(MarshalByRefObject Source)
    {
      if (Source == null)
      {
        NewImage(0, 0, null);
        Changed(this);
      }
      else if (Source is TBitmap b)
      {
        if (b == this)
          return;
        int[] bits = b.Bits;
        NewImage(b.FWidth, b.FHeight, bits == null ? null : (int[])bits.Clone());
        FPixelFormat = b.FPixelFormat;
        FTransparentColor = b.FTransparentColor;
        base.Transparent = b.Transparent;
        Changed(this);
      }
      else
        base.Assign(Source);
    }

    protected internal override void Draw(TCanvas ACanvas, TRect Rect)
    {
      DeviceContext dc = ACanvas.DC;
      if (dc == null || Empty)
        return;
      int transparent = -1;
      if (Transparent)
      {
        TColor c = TransparentColor;
        if ((int)c != -1)
          transparent = Unit.ColorToRGB(c) & 0xFFFFFF;
      }
      dc.Blt(Rect.Left, Rect.Top, Rect.Right - Rect.Left, Rect.Bottom - Rect.Top, this, 0, 0, FWidth, FHeight, DeviceContext.SRCCOPY, transparent);
    }

    /// <summary>Lets go of the bitmap's handle and its canvas's device context (they are made again when needed).</summary>
    public void Dormant()
    {
      FCanvas?.FreeContext();
      if (FHandle != 0)
      {
        GdiObjects.Remove(FHandle);
        FHandle = 0;
      }
    }

    /// <summary>Frees the copy of the pixels made for scan lines.</summary>
    public void FreeImage()
    {
      FreeScanLines();
    }

    public override void Destroy()
    {
      Dormant();
      if (FCanvas != null)
      {
        FCanvas.Free();
        FCanvas = null;
      }
      FreeBuffers();
      FWidth = 0;
      FHeight = 0;
    }

    // ---- Files, streams and resources ---------------------------------------------------------

    /// <summary>Reads a BMP file (its BITMAPFILEHEADER first) from the stream's position.</summary>
    public override void LoadFromStream(TStream Stream)
    {
      byte[] head = new byte[14];
      if (Stream.Read(head, 14) != 14 || head[0] != (byte)'B' || head[1] != (byte)'M')
        throw new EInvalidGraphic("Bitmap image is not valid");
      int size = BitConverter.ToInt32(head, 2);
      byte[] rest;
      if (size > 14)
      {
        rest = new byte[size - 14];
        Stream.ReadBuffer(rest, rest.Length);
      }
      else
        rest = ReadRest(Stream);
      byte[] data = new byte[14 + rest.Length];
      Array.Copy(head, data, 14);
      Array.Copy(rest, 0, data, 14, rest.Length);
      ReadBitmapFile(data);
    }

    void ReadBitmapFile(byte[] Data)
    {
      if (Data.Length >= 26 && (BitConverter.ToInt32(Data, 18) == 0 || BitConverter.ToInt32(Data, 22) == 0))
      {
        NewImage(0, 0, null);
        Changed(this);
        return;
      }
      SD.Bitmap decoded;
      try
      {
        decoded = new SD.Bitmap(new MemoryStream(Data));
      }
      catch (ArgumentException)
      {
        throw new EInvalidGraphic("Bitmap image is not valid");
      }
      using (decoded)
        TakeImage(decoded);
    }

    /// <summary>Takes the pixels of a System.Drawing image; the pixel format follows its depth.</summary>
    void TakeImage(SD.Image Image)
    {
      SD.Bitmap bmp = Image as SD.Bitmap ?? new SD.Bitmap(Image);
      try
      {
        int w = bmp.Width, h = bmp.Height;
        int[] bits = new int[w * h];
        var rect = new SD.Rectangle(0, 0, w, h);
        SD.Imaging.BitmapData data = bmp.LockBits(rect, SD.Imaging.ImageLockMode.ReadOnly, SD.Imaging.PixelFormat.Format32bppArgb);
        try
        {
          for (int y = 0; y < h; y++)
            Marshal.Copy(data.Scan0 + y * data.Stride, bits, y * w, w);
        }
        finally
        {
          bmp.UnlockBits(data);
        }
        NewImage(w, h, bits);
        switch (Image.PixelFormat)
        {
          case SD.Imaging.PixelFormat.Format1bppIndexed: FPixelFormat = TPixelFormat.pf1bit; break;
          case SD.Imaging.PixelFormat.Format4bppIndexed: FPixelFormat = TPixelFormat.pf4bit; break;
          case SD.Imaging.PixelFormat.Format8bppIndexed: FPixelFormat = TPixelFormat.pf8bit; break;
          case SD.Imaging.PixelFormat.Format16bppRgb555: FPixelFormat = TPixelFormat.pf15bit; break;
          case SD.Imaging.PixelFormat.Format16bppRgb565: FPixelFormat = TPixelFormat.pf16bit; break;
          case SD.Imaging.PixelFormat.Format24bppRgb: FPixelFormat = TPixelFormat.pf24bit; break;
          case SD.Imaging.PixelFormat.Format32bppRgb:
          case SD.Imaging.PixelFormat.Format32bppArgb:
          case SD.Imaging.PixelFormat.Format32bppPArgb: FPixelFormat = TPixelFormat.pf32bit; break;
          default: FPixelFormat = TPixelFormat.pfDevice; break;
        }
      }
      finally
      {
        if (bmp != Image)
          bmp.Dispose();
      }
      Changed(this);
    }

    /// <summary>Writes a BMP file of the pixel format's depth (pfDevice as 24 bits).</summary>
    public override void SaveToStream(TStream Stream)
    {
      TPixelFormat format = FPixelFormat == TPixelFormat.pfDevice ? TPixelFormat.pf24bit : FPixelFormat;
      int bpp = BitsPerPixel(format);
      int stride = RowBytes(format, FWidth);
      int colors = bpp <= 8 ? 1 << bpp : 0;
      bool bitFields = format == TPixelFormat.pf16bit;
      int offset = 14 + 40 + (bitFields ? 12 : 0) + colors * 4;
      int imageSize = stride * FHeight;
      var ms = new MemoryStream();
      var w = new BinaryWriter(ms);
      w.Write((byte)'B'); w.Write((byte)'M');
      w.Write(offset + imageSize);
      w.Write(0);
      w.Write(offset);
      w.Write(40);
      w.Write(FWidth);
      w.Write(FHeight);
      w.Write((short)1);
      w.Write((short)bpp);
      w.Write(bitFields ? 3 : 0);
      w.Write(imageSize);
      w.Write(3780); // 96 pixels per inch, in pixels per metre
      w.Write(3780);
      w.Write(colors);
      w.Write(0);
      if (bitFields)
      {
        w.Write(0xF800);
        w.Write(0x07E0);
        w.Write(0x001F);
      }
      for (int i = 0; i < colors; i++)
      {
        int c = PaletteColor(i, format);
        w.Write((byte)c); w.Write((byte)(c >> 8)); w.Write((byte)(c >> 16)); w.Write((byte)0);
      }
      int[] bits = Bits;
      byte[] row = new byte[stride];
      for (int y = FHeight - 1; y >= 0; y--)
      {
        PackRow(bits, y, format, row, 0);
        w.Write(row);
      }
      w.Flush();
      byte[] data = ms.ToArray();
      Stream.WriteBuffer(data, data.Length);
    }

    /// <summary>
    ///  Loads the bitmap resource ResName of the resources BaseName in ResourceAssembly (a
    ///  System.Drawing image, or the bytes of a BMP file).
    /// </summary>
    public void LoadFromResourceName(string ResName, string BaseName, Assembly ResourceAssembly, CultureInfo Culture = null)
    {
      object res = new ResourceManager(BaseName, ResourceAssembly).GetObject(ResName, Culture);
      if (res is SD.Image image)
        TakeImage(image);
      else if (res is byte[] bytes)
        ReadBitmapFile(bytes);
      else if (res is Stream stream)
      {
        var ms = new MemoryStream();
        stream.CopyTo(ms);
        ReadBitmapFile(ms.ToArray());
      }
      else
        throw new EInvalidGraphic("Bitmap resource " + ResName + " not found in " + BaseName);
    }

    /// <summary>The canvas of a bitmap: it makes its own device context on the bitmap.</summary>
    class TBitmapCanvas : TCanvas
    {
      readonly TBitmap FBitmap;
      DeviceContext FContext;

      internal TBitmapCanvas(TBitmap Bitmap)
      {
        FBitmap = Bitmap;
      }

      protected internal override void CreateHandle()
      {
        if (FContext == null)
          FContext = new DeviceContext(FBitmap);
        Handle = FContext.Handle;
      }

      /// <summary>Lets go of the device context.</summary>
      internal void FreeContext()
      {
        if (FContext == null)
          return;
        if (DC == FContext)
          Handle = 0;
        FContext.Release();
        FContext = null;
      }

      public override void Destroy()
      {
        FreeContext();
        base.Destroy();
      }
    }
  }
}
