using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using ZALNETOR.Vcl.ZALNETORCustomContainer;

namespace ZALNETOR.Vcl.ZALNETORBitmapList
{
  /// <summary>
  /// The bitmap list unit: reading one bitmap out of a bitmap list file.
  /// </summary>
  public class Unit
  {
    static Unit()
    {
      RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomContainer.Unit).TypeHandle);
      InitializeZALNETORBitmapList();
    }

    public static void InitializeZALNETORBitmapList()
    {
    }

    /// <summary>
    /// Loads the bitmap of the item at index of the bitmap list file FileName into aBitmap; false,
    /// with aBitmap unchanged, when the file holds no such item.
    /// </summary>
    public static bool LMDBMLGetItem([In] string FileName, int index, Borland.Vcl.Graphics.TBitmap aBitmap)
    {
      TLMDBitmapListItem item = new TLMDBitmapListItem(null);
      try
      {
        if (!ZALNETOR.Vcl.ZALNETORCustomContainer.Unit.ZALNETORListGetItemFromFile(FileName, TLMDListItemClassType.icBitmap, null, index, item))
          return false;
        aBitmap.Assign(item.Bitmap);
        return true;
      }
      finally
      {
        item.Free();
      }
    }
  }
}
