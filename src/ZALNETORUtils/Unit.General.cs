namespace ZALNETOR.Vcl.ZALNETORUtils
{
  public partial class Unit
  {
    /// <summary>The text with the letters a..z turned to lower case, as ZALNETORUpperCase turns them up.</summary>
    public static string ZALNETORLowerCase(string aValue)
    {
      char[] c = (aValue ?? "").ToCharArray();
      for (int i = 0; i < c.Length; i++)
        if (c[i] >= 'A' && c[i] <= 'Z')
          c[i] = (char)(c[i] + 32);
      return new string(c);
    }

    /// <summary>The size in bytes of a record as the API takes it (its cbSize).</summary>
    public static int ZALNETORSizeOfStruct(object aStruct)
    {
      return System.Runtime.InteropServices.Marshal.SizeOf(aStruct);
    }

    /// <summary>
    /// An icon of aWidth x aHeight made of the bitmap (stretched to that size, every pixel
    /// opaque); its handle goes to aIcon, which the caller frees with DestroyIcon.
    /// </summary>
    public static void ZALNETORBitmap2Icon(Borland.Vcl.Graphics.TBitmap aBitmap, ref uint aIcon, int aWidth, int aHeight)
    {
      Borland.Vcl.Graphics.TBitmap color = new Borland.Vcl.Graphics.TBitmap();
      Borland.Vcl.Graphics.TBitmap mask = new Borland.Vcl.Graphics.TBitmap();
      try
      {
        color.Width = aWidth;
        color.Height = aHeight;
        color.Canvas.StretchDraw(Borland.Vcl.Types.Unit.Rect(0, 0, aWidth, aHeight), aBitmap);
        mask.Width = aWidth;
        mask.Height = aHeight;
        mask.Canvas.Brush.Color = Borland.Vcl.Graphics.TColor.clBlack;
        mask.Canvas.FillRect(Borland.Vcl.Types.Unit.Rect(0, 0, aWidth, aHeight));
        Borland.Vcl.Windows._ICONINFO info = new Borland.Vcl.Windows._ICONINFO();
        info.fIcon = true;
        info.hbmColor = color.Handle;
        info.hbmMask = mask.Handle;
        aIcon = Borland.Vcl.Windows.Unit.CreateIconIndirect(ref info);
      }
      finally
      {
        color.Free();
        mask.Free();
      }
    }

    /// <summary>Fills the rectangle of the device context with the bitmap repeated as a brush pattern.</summary>
    public static void ZALNETORFillPattern(uint aDC, Borland.Vcl.Types.TRect aRect, Borland.Vcl.Graphics.TBitmap aPattern)
    {
      Borland.Vcl.Graphics.TCanvas canvas = new Borland.Vcl.Graphics.TCanvas();
      try
      {
        canvas.Handle = aDC;
        canvas.Brush.Bitmap = aPattern;
        canvas.FillRect(aRect);
        canvas.Brush.Bitmap = null;
      }
      finally
      {
        canvas.Free();
      }
    }

    /// <summary>Waits aMs milliseconds while the application goes on handling its messages.</summary>
    public static void ZALNETORWait(int aMs)
    {
      System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
      while (clock.ElapsedMilliseconds < aMs)
      {
        Borland.Vcl.Forms.Unit.Application.ProcessMessages();
        System.Threading.Thread.Sleep(1);
      }
    }
  }
}
