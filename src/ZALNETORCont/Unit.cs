using System.Runtime.CompilerServices;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORCustomImageList;

namespace ZALNETOR.Vcl.ZALNETORCont
{
  /// <summary>
  /// The shared container of the application (ZALNETORContainer): one bitmap list, image list,
  /// string list and wave list that a TLMDContainerCtrl fills from its form file and that other
  /// components reach by ident. A component that uses one of the shared image lists writes, in
  /// place of a component reference, the ident of that list (BitmapList or ImageList) and finds the
  /// list again by it when read.
  /// </summary>
  public class Unit
  {
    internal const string IdentBitmapList = "BitmapList";
    internal const string IdentImageList = "ImageList";

    public static TLMDContainer ZALNETORContainer;

    static Unit()
    {
      RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomContainer.Unit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseController.Unit).TypeHandle);
      InitializeZALNETORCont();
    }

    public static void InitializeZALNETORCont()
    {
      if (ZALNETORContainer == null)
        ZALNETORContainer = new TLMDContainer(null);
    }

    /// <summary>True when aValue is one of the shared container's lists.</summary>
    public static bool ZALNETORIsGlobalIdent(TLMDCustomImageList aValue)
    {
      return aValue != null && ZALNETORContainer != null && object.Equals(TComponentHelper.get_Owner(aValue), ZALNETORContainer);
    }

    /// <summary>Writes the ident of a shared list (see ZALNETORIsGlobalIdent).</summary>
    public static void ZALNETORWriteGlobalIdent(TWriter Writer, TLMDCustomImageList aValue)
    {
      if (object.Equals(aValue, ZALNETORContainer.BitmapList))
        Writer.WriteIdent(IdentBitmapList);
      else if (object.Equals(aValue, ZALNETORContainer.ImageList))
        Writer.WriteIdent(IdentImageList);
      else
        throw new EFilerError("Not a shared list");
    }

    /// <summary>The shared list of the ident that ZALNETORWriteGlobalIdent wrote; null for another ident.</summary>
    public static TLMDCustomImageList ZALNETORReadGlobalIdent(TReader Reader)
    {
      string ident = Reader.ReadIdent();
      if (string.Equals(ident, IdentBitmapList, System.StringComparison.OrdinalIgnoreCase))
        return ZALNETORContainer.BitmapList;
      if (string.Equals(ident, IdentImageList, System.StringComparison.OrdinalIgnoreCase))
        return ZALNETORContainer.ImageList;
      return null;
    }

    /// <summary>True for an image list whose lists are the framework image lists of a collection (a connector).</summary>
    public static bool ZALNETORIsCollectionImageList(TLMDCustomImageList aValue)
    {
      return aValue is ZALNETOR.Vcl.ZALNETORImageListConnector.TLMDImageListConnector;
    }

    /// <summary>True for an image list whose every list holds a single image (a bitmap list).</summary>
    public static bool ZALNETORIsSingleItemImageList(TLMDCustomImageList aValue)
    {
      return aValue is ZALNETOR.Vcl.ZALNETORBitmapList.TLMDBitmapList;
    }
  }
}
