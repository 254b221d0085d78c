using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl.Graphics;

namespace ZALNETOR.Vcl.ZALNETORCustomImageList
{
  /// <summary>
  /// The image list unit: the colour count of each saved pixel format, and loading a bitmap from
  /// a file that is either a bitmap list or a plain bitmap.
  /// </summary>
  public class Unit
  {
    /// <summary>
    /// The colours a bitmap is saved with, by the ordinal of TLMDSavePixelFormat: spfDefault 0 (as
    /// it is), spfMono 2, spf4bit 16, spf8bit 256, spf16bit 65536.
    /// </summary>
    public static int[] ZALNETORPixelFormatColors = new int[] { 0, 2, 16, 256, 65536 };

    static Unit()
    {
      RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomContainer.Unit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
      InitializeZALNETORCustomImageList();
    }

    public static void InitializeZALNETORCustomImageList()
    {
    }

    /// <summary>
    /// Loads aBitmap from FileName: the item Ident of a bitmap list file, else the file read as a
    /// bitmap. False when the file does not exist.
    /// </summary>
    public static bool ZALNETORBmpLoadFromFile([In] string FileName, int Ident, TBitmap aBitmap)
    {
      if (string.IsNullOrEmpty(FileName) || !System.IO.File.Exists(FileName))
        return false;
      if (!ZALNETOR.Vcl.ZALNETORBitmapList.Unit.LMDBMLGetItem(FileName, Ident, aBitmap))
        aBitmap.LoadFromFile(FileName);
      return true;
    }

    /// <summary>An invalid list operation.</summary>
    internal static void InvalidOperation([In] string Str)
    {
      throw new EInvalidGraphicOperation(Str);
    }
  }
}
