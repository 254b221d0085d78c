// Stand-in for Borland.Vcl.Graphics: TIcon (an icon read through System.Drawing.Icon, kept as
// ARGB pixels and drawn blended by their alpha) and TPicture (holds a TGraphic: a bitmap or an icon,
// and reads picture files by their extension).
using System;
using System.IO;
using System.Runtime.InteropServices;
using Borland.Vcl.Classes;
using Borland.Vcl.Types;
using SD = System.Drawing;

namespace Borland.Vcl.Graphics
{
  /// <summary>An icon: ARGB pixels, the .ico data it was read from, a handle (HICON).</summary>
  public class TIcon : TGraphic
  {
    int[] FArgb;
    int FWidth, FHeight;
    int FRequestedWidth, FRequestedHeight;
    byte[] FData;
    uint FHandle;

    const int SystemIconSize = 32; // SM_CXICON, SM_CYICON

    public TIcon()
    {
      Transparent = true;
    }

    public override bool Empty
    {
      get { return FArgb == null; }
    }

    /// <summary>The icon's width; an empty icon's is the size it will pick when read (the system icon size by default).</summary>
    public override int Width
    {
      get { return FArgb != null ? FWidth : FRequestedWidth > 0 ? FRequestedWidth : SystemIconSize; }
      set { SetRequestedSize(value, FRequestedHeight); }
    }

    public override int Height
    {
      get { return FArgb != null ? FHeight : FRequestedHeight > 0 ? FRequestedHeight : SystemIconSize; }
      set { SetRequestedSize(FRequestedWidth, value); }
    }

    void SetRequestedSize(int Width, int Height)
    {
      if (FArgb != null)
        throw new EInvalidGraphicOperation("Cannot change the size of an icon");
      FRequestedWidth = Width;
      FRequestedHeight = Height;
    }

    /// <summary>The icon's GDI handle (0 when empty): GdiObjects.Find gives this icon back for it.</summary>
    public uint Handle
    {
      get
      {
        if (FArgb == null)
          return 0;
        if (FHandle == 0)
          FHandle = GdiObjects.Add(this);
        return FHandle;
      }
      set
      {
        if (value == 0)
        {
          SetImage(null, 0, 0, null);
          return;
        }
        object obj = GdiObjects.Find(value);
        if (obj is TIcon icon)
          SetImage(icon.FArgb == null ? null : (int[])icon.FArgb.Clone(), icon.FWidth, icon.FHeight, icon.FData);
        else if (obj is SD.Icon sdIcon)
        {
          using (SD.Bitmap bmp = sdIcon.ToBitmap())
            SetImage(ArgbOf(bmp), bmp.Width, bmp.Height, null);
        }
        else if (obj is SD.Bitmap sdBitmap)
          SetImage(ArgbOf(sdBitmap), sdBitmap.Width, sdBitmap.Height, null);
        else
          throw new EInvalidGraphicOperation("Invalid icon handle " + value);
      }
    }

    void SetImage(int[] Argb, int Width, int Height, byte[] Data)
    {
      FArgb = Argb;
      FWidth = Argb == null ? 0 : Width;
      FHeight = Argb == null ? 0 : Height;
      FData = Data;
      Changed(this);
    }

    /// <summary>The ARGB pixels of a System.Drawing bitmap, row by row.</summary>
    static int[] ArgbOf(SD.Bitmap Bitmap)
    {
      int w = Bitmap.Width, h = Bitmap.Height;
      int[] argb = new int[w * h];
      SD.Imaging.BitmapData data = Bitmap.LockBits(new SD.Rectangle(0, 0, w, h), SD.Imaging.ImageLockMode.ReadOnly, SD.Imaging.PixelFormat.Format32bppArgb);
      try
      {
        for (int y = 0; y < h; y++)
          Marshal.Copy(data.Scan0 + y * data.Stride, argb, y * w, w);
      }
      finally
      {
        Bitmap.UnlockBits(data);
      }
      return argb;
    }

    public override void Assign(MarshalByRefObject Source)
    {
      if (Source == null)
        SetImage(null, 0, 0, null);
      else if (Source is TIcon icon)
      {
        if (icon != this)
          SetImage(icon.FArgb == null ? null : (int[])icon.FArgb.Clone(), icon.FWidth, icon.FHeight, icon.FData);
      }
      else
        base.Assign(Source);
    }

    protected internal override void Draw(TCanvas ACanvas, TRect Rect)
    {
      DeviceContext dc = ACanvas.DC;
      if (dc != null && FArgb != null)
        dc.AlphaBlt(Rect.Left, Rect.Top, Rect.Right - Rect.Left, Rect.Bottom - Rect.Top, FArgb, FWidth, FHeight);
    }

    /// <summary>Reads .ico data (the rest of the stream), the image nearest the requested size.</summary>
    public override void LoadFromStream(TStream Stream)
    {
      byte[] data = ReadRest(Stream);
      SD.Icon icon;
      try
      {
        icon = new SD.Icon(new MemoryStream(data), Width, Height);
      }
      catch (ArgumentException)
      {
        throw new EInvalidGraphic("Icon image is not valid");
      }
      using (icon)
      using (SD.Bitmap bmp = icon.ToBitmap())
        SetImage(ArgbOf(bmp), bmp.Width, bmp.Height, data);
    }

    /// <summary>Writes the .ico data read, or an .ico file of the pixels (32 bits with an AND mask).</summary>
    public override void SaveToStream(TStream Stream)
    {
      byte[] data = FData ?? EncodeIcon();
      if (data != null)
        Stream.WriteBuffer(data, data.Length);
    }

    byte[] EncodeIcon()
    {
      if (FArgb == null)
        return null;
      int maskStride = (FWidth + 31) / 32 * 4;
      int imageSize = 40 + FWidth * FHeight * 4 + maskStride * FHeight;
      var ms = new MemoryStream();
      var w = new BinaryWriter(ms);
      w.Write((short)0); w.Write((short)1); w.Write((short)1);
      w.Write((byte)(FWidth >= 256 ? 0 : FWidth)); w.Write((byte)(FHeight >= 256 ? 0 : FHeight));
      w.Write((byte)0); w.Write((byte)0);
      w.Write((short)1); w.Write((short)32);
      w.Write(imageSize);
      w.Write(6 + 16);
      w.Write(40); w.Write(FWidth); w.Write(FHeight * 2); w.Write((short)1); w.Write((short)32);
      w.Write(0); w.Write(FWidth * FHeight * 4); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
      for (int y = FHeight - 1; y >= 0; y--)
        for (int x = 0; x < FWidth; x++)
          w.Write(FArgb[y * FWidth + x]);
      for (int y = FHeight - 1; y >= 0; y--)
      {
        byte[] row = new byte[maskStride];
        for (int x = 0; x < FWidth; x++)
          if (((FArgb[y * FWidth + x] >> 24) & 0xFF) == 0)
            row[x / 8] |= (byte)(0x80 >> (x % 8));
        w.Write(row);
      }
      w.Flush();
      return ms.ToArray();
    }

    public override void Destroy()
    {
      if (FHandle != 0)
      {
        GdiObjects.Remove(FHandle);
        FHandle = 0;
      }
      FArgb = null;
      FData = null;
    }
  }

  /// <summary>A picture holding one graphic (a bitmap or an icon), told of its changes.</summary>
  public class TPicture : TPersistent, IDisposable
  {
    TGraphic FGraphic;
    TNotifyEvent FOnChange;

    public TNotifyEvent OnChange
    {
      get { return FOnChange; }
      set { FOnChange = value; }
    }

    /// <summary>The graphic held (null when none); setting it holds a copy.</summary>
    public TGraphic Graphic
    {
      get { return FGraphic; }
      set
      {
        TGraphic copy = null;
        if (value != null)
        {
          copy = (TGraphic)Activator.CreateInstance(value.GetType());
          copy.Assign(value);
        }
        TakeGraphic(copy);
      }
    }

    void TakeGraphic(TGraphic Graphic)
    {
      if (FGraphic != null && FGraphic != Graphic)
        FGraphic.Free();
      FGraphic = Graphic;
      if (FGraphic != null)
        FGraphic.OnChange = Changed;
      Changed(this);
    }

    /// <summary>The graphic as a bitmap: a new empty one replaces any other kind of graphic.</summary>
    public TBitmap Bitmap
    {
      get
      {
        if (!(FGraphic is TBitmap))
          TakeGraphic(new TBitmap());
        return (TBitmap)FGraphic;
      }
      set { Graphic = value; }
    }

    /// <summary>The graphic as an icon: a new empty one replaces any other kind of graphic.</summary>
    public TIcon Icon
    {
      get
      {
        if (!(FGraphic is TIcon))
          TakeGraphic(new TIcon());
        return (TIcon)FGraphic;
      }
      set { Graphic = value; }
    }

    protected virtual void Changed(object Sender)
    {
      FOnChange?.Invoke(this);
    }

    /// <summary>Reads a picture file; its extension says which graphic class reads it.</summary>
    public void LoadFromFile(string FileName)
    {
      string ext = Path.GetExtension(FileName);
      Type cls = Unit.GraphicClassOfExtension(ext);
      if (cls == null)
        throw new EInvalidGraphic("Unknown picture file extension (" + ext + ")");
      var graphic = (TGraphic)Activator.CreateInstance(cls);
      try
      {
        graphic.LoadFromFile(FileName);
      }
      catch
      {
        graphic.Free();
        throw;
      }
      TakeGraphic(graphic);
    }

    /// <summary>Copies a picture's graphic, or a graphic; nil empties the picture.</summary>
    public override void Assign(MarshalByRefObject Source)
    {
      if (Source == null)
        TakeGraphic(null);
      else if (Source is TPicture p)
        Graphic = p.FGraphic;
      else if (Source is TGraphic g)
        Graphic = g;
      else
        base.Assign(Source);
    }

    public void Dispose()
    {
      if (FGraphic != null)
      {
        FGraphic.Free();
        FGraphic = null;
      }
    }
  }
}
