/*
 * Image list helpers. It reads an item at an index from a file through the container unit, and
 * raises graphic operation errors. It creates and frees image info records with fixed starting
 * values, and pairs a position with its info.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Graphics;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORCustomContainer;
using System.Runtime.InteropServices;

namespace ZALNETOR.Vcl.ZALNETORImageList
{
  public class Unit
  {
    static Unit()
    {
      InitImageListUnit();
    }

    /// <summary>
    /// Passes null as the third argument and returns the container call's result unchanged.
    /// </summary>
    public static bool LMDIMLGetItem([In] string FileName, int index, TLMDImageListItem aItem)
    {
      return ZALNETOR.Vcl.ZALNETORCustomContainer.Unit.ZALNETORListGetItemFromFile(FileName, TLMDListItemClassType.icImageList, null, index, (TLMDCustomListItem) aItem);
    }

    /// <summary>Invalid image operation.</summary>
    internal static void InvalidOperation([In] string Str)
    {
      throw new EInvalidGraphicOperation(Str);
    }

    /// <summary>
    /// Each new record starts with offset 0 and both flags false.
    /// </summary>
    internal static TLMDImageInfo AllocImageInfo()
    {
      TLMDImageInfo tlmdImageInfo = new TLMDImageInfo();
      tlmdImageInfo.Offset = 0;
      tlmdImageInfo.HasMask = false;
      tlmdImageInfo.Reserved = false;
      return tlmdImageInfo;
    }

    /// <summary>
    /// A null argument is ignored. FreeAndNil only clears the local object, and Info is passed by
    /// value, so the caller's reference still points to the freed record.
    /// </summary>
    internal static void DisposeImageInfo(TLMDImageInfo Info)
    {
      if (Info == null)
        return;
      object obj = (object) (object) Info;
      Borland.Vcl.SysUtils.Unit.FreeAndNil(ref obj);
      Info = obj as TLMDImageInfo;
    }

    public static void InitImageListUnit()
    {
    }
  }
}

namespace ZALNETOR.Vcl {
namespace ZALNETORImageList {
using System.Runtime.InteropServices;

    /// <summary>
    /// Auto layout lets the runtime reorder fields, so this struct has no fixed memory layout for
    /// native code.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct ImagePlacement {
        public int X;
        public int Y;
        public TLMDImageInfo Info;
    }
}
}
