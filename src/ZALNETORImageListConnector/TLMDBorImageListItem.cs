/*
 * Ties one image list to the connector that owns the item's collection. Assigning a list moves the
 * item's change link from the old list to the new one, and each change the link reports calls
 * Change on that connector. The displayed name falls back from the item's own name to the image
 * list's name, then to the base default. Destroy detaches and frees the change link once, guarded
 * by a flag.
 */
namespace ZALNETOR.Vcl.ZALNETORImageListConnector
{
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.ImgList;
using ZALNETOR.Vcl.ZALNETORBaseController;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORImageListConnector;
using ZALNETOR.Vcl.ZALNETORProcs;
using ZALNETOR.Vcl.ZALNETORStrings;
using ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETOR.Vcl.ZALNETORCustomComponent;

/// <summary>
/// ZALNETOR.VCL ZALNETORImageListConnector - unit TLMDBorImageListItem
/// </summary>
public class TLMDBorImageListItem : TCollectionItem
{
  internal TCustomImageList FImageList;
  /// <summary>
  /// Created in the constructor with OnChange routed to ImageListChange, and registered only with
  /// whichever list FImageList currently holds.
  /// </summary>
  internal TChangeLink FChangeLink;
  internal String FName;
  /// <summary>
  /// Set after the first Destroy, so later calls do nothing.
  /// </summary>
  internal bool Disposed_;

  /// <summary>
  /// Class reference of the item class, which the collection creates its items with.
  /// </summary>
  [System.Runtime.InteropServices.ComVisible(false)]
  [CLSCompliant(false)]
  public class ImageListItemFactory : Borland.Delphi.System.TClass
  {
    public static ImageListItemFactory Instance;

    public ImageListItemFactory()
    {
      // Records this item type, so a collection given this factory creates TLMDBorImageListItem
      // objects.
      FInstanceTypeHandle = typeof(TLMDBorImageListItem).TypeHandle;
    }

    static ImageListItemFactory()
    {
      Instance = new TLMDBorImageListItem.ImageListItemFactory();
      // Forces this item class's static constructor, which in turn runs the Unit class
      // constructor.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDBorImageListItem).TypeHandle);
    }
  }

  internal void SetImageList(TCustomImageList aValue)
  {
    // Unregisters from the previous list first, so only the current list reports changes through
    // this link.
    if(FImageList != null)
      FImageList.UnRegisterChanges(FChangeLink);
    FImageList = aValue;
    if(FImageList != null)
    {
      FImageList.RegisterChanges(FChangeLink);
      // Asks the list to notify the connector when the list is freed.
      FImageList.FreeNotification(Connector);
    }
    // Runs even when aValue is null, so clearing the list also notifies the connector.
    GetConnector().Change();
  }

  internal void SetName(String aValue)
  {
    // Null is treated as empty: with FName null and aValue "", both sides compare as "", so
    // nothing updates.
    if(String.CompareOrdinal(aValue ?? "", FName ?? "") != 0 )
    {
      FName = aValue;
      DisplayName = GetDisplayName();
    }
  }

  internal TLMDImageListConnector GetConnector()
  {
    // Expects the collection to be a TLMDBorImageListItems whose owner is the connector.
    return (Collection as TLMDBorImageListItems).GetOwner() as TLMDImageListConnector;
  }

  protected internal override String GetDisplayName()
  {
    // The order is own name, then image list name, then base default; an empty name counts as
    // unset.
    if(String.IsNullOrEmpty(FName))
    {
      if(FImageList != null)
        {return FImageList.Name;}
      
      else
        {return base.GetDisplayName();}
      
    }
    
    else
      {return FName;}
  }
  public TLMDBorImageListItem(TCollection Collection) : base (Collection)
  {
    FChangeLink = new TChangeLink();
    FChangeLink.OnChange = ImageListChange;
  }

  public override void Destroy()
  {
    if(!Disposed_)
    {
      FChangeLink.OnChange = null;
      FChangeLink.Free();
      base.Destroy();
      Disposed_ = true;
    }
  }

  public override void Assign(MarshalByRefObject Source)
  {
    // Only forwards to the base class; this override copies no item fields.
    base.Assign((MarshalByRefObject)(Source));
  }

  public void ImageListChange(System.Object Sender)
  {
    GetConnector().Change();
  }
  [Browsable(false)]
  public TLMDImageListConnector Connector { get {return GetConnector();} }

  [Browsable(true)]
  public String Name { get {return FName;} set {SetName( value );} }

  [Browsable(true)]
  public TCustomImageList ImageList { get {return FImageList;} set {SetImageList( value );} }

  [Browsable(true)]
  public new int Index { get {return base.Index;} set {base.Index = value;} }
 static TLMDBorImageListItem()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
  }
}

}//namespace
