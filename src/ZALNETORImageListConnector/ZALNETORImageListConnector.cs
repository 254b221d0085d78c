/*
 * Presents a collection of standard VCL image lists as one TLMDCustomImageList: the list index
 * selects a collection item wrapping a TCustomImageList, and the item index selects an image
 * inside it. Dimensions, IsValidItem and ItemCount check bounds and unassigned lists. ItemRect,
 * Masked, Draw and GetBitmapItem index directly and need a valid index and an assigned list.
 * Drawing through DrawExt, ClipDraw or TransparentColor copies the image into a temporary TBitmap
 * that is freed in a finally block. The collection reports the connector as its owner and calls
 * the connector's Change whenever an item updates.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Controls;
using Borland.Vcl.ImgList;
using Borland.Vcl.Types;

using ZALNETOR.Vcl.ZALNETORBaseController;
using ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORCustomContainer;


namespace ZALNETOR.Vcl.ZALNETORImageListConnector
{
public partial class TLMDImageListConnector : TLMDCustomImageList
{
  /// <summary>
  /// Each item in this collection wraps one VCL image list; the connector creates it and frees it.
  /// </summary>
  internal TLMDBorImageListItems FImageLists;
  /// <summary>
  /// One shared item returned by GetItem; every call overwrites its Description, so a held
  /// reference shows only the latest lookup.
  /// </summary>
  internal TLMDListItem FDummyItem;

    
  #region Properties setters 

    /// <summary>
    /// Copies the given collection's contents into the existing one rather than replacing the
    /// reference the connector owns.
    /// </summary>
    internal void SetImageLists(TLMDBorImageListItems aValue) => FImageLists.Assign(aValue);

  #endregion //Properties setters

  #region Override abstracts 

    protected internal override int GetCount() => FImageLists.Count;
    protected internal override bool GetEmpty() => (FImageLists.Count == 0);
    protected internal override TLMDListItem GetItem(int Index)
    {
      (FDummyItem.Description) = FImageLists[Index].Name;
      return FDummyItem;
    }
    protected internal override void Notification(Component aComponent, Borland.Vcl.Classes.TOperation Operation)
    {
      base.Notification(aComponent, Operation);
      // When an image list is being destroyed, every item that points to it is cleared so that
      // later calls do not touch a freed component; one list may appear in several items.
      if ((Operation == Borland.Vcl.Classes.TOperation.opRemove) && (aComponent is TCustomImageList))
      {
        for (int i = 0; i < FImageLists.Count; i++)
        {
          if (Object.Equals(FImageLists[i].ImageList, aComponent))
          {
            FImageLists[i].ImageList = null;
          }
        }
      }
    }

  #endregion //Override abstracts 

    public TLMDImageListConnector(Component aOwner) : base(aOwner)
    {
      FDummyItem = new TLMDListItem(this);
      FImageLists = new TLMDBorImageListItems(this);
    }
    /// <summary>
    /// The flag makes repeated Dispose calls harmless; owned objects are freed before the base
    /// class tears down the component.
    /// </summary>
    public override void Dispose()
    {
      if (!Disposed_)
      {
        FDummyItem.Free();
        FImageLists.Free();
        base.Dispose();
        Disposed_ = true;
      }
    }
    public override TCanvas BmpCanvas(int index) => null;
    /// <summary>
    /// Ignores item because every image in a VCL image list has the list's width and height.
    /// </summary>
    public override TRect ItemRect(int index, int item) => Borland.Vcl.Types.Unit.Rect(0,0,FImageLists[index].ImageList.Width,FImageLists[index].ImageList.Height);
    /// <summary>
    /// tp 0 gives width and 1 gives height; any other tp, an index past the end or an unassigned
    /// list yields 0.
    /// </summary>
    public override int Dimensions(int index, byte tp)
    {
      int result = 0;
      if ((index < FImageLists.Count) && (FImageLists[index].ImageList != null))
      {
        switch (tp) {
          case 0 :
            result = FImageLists[index].ImageList.Width;
          
          break;
          case 1 :
            result = FImageLists[index].ImageList.Height;
          
          break;
        }
      }
      return result;
    }
    /// <summary>
    /// A null target bitmap is skipped.
    /// </summary>
    public override void GetBitmapItem(int index, int item, TBitmap tb)
    {
      if (tb != null)
      {
        FImageLists[index].ImageList.GetBitmap(item, tb);
      }
    }
    public override bool IsValidItem(int index, int item)
    {
      int result = 0;
      // An item is valid only if the list index is in range, the list is assigned and item lies
      // between 0 and Count - 1.
      if ((index >= FImageLists.Count) ||  (FImageLists[index].ImageList == null) ||  (item >= FImageLists[index].ImageList.Count) ||  (item <= -1))
      {
        result = 0;
      }
      else
      {
        result = 1;
      }
      return result != 0;
    }
    /// <summary>
    /// Returns -1 for a list index past the end and 0 for an unassigned list, so callers can tell
    /// the two cases apart.
    /// </summary>
    public override int ItemCount(int index)
    {
      int result = 0;
      if (index < FImageLists.Count)
        result = (FImageLists[index].ImageList != null) ? FImageLists[index].ImageList.Count : 0;
      else
        result = -1;
      return result;
    }
    public override bool Masked(int index) => FImageLists[index].ImageList.Masked;
    [return: Borland.Vcl.Windows.HPALETTE]
    public override uint Palette(int index) => 0;
    /// <summary>
    /// Reads the transparent colour from a temporary copy of the image.
    /// </summary>
    public override TColor TransparentColor(int index, int item)
    {
      var bmp = new TBitmap();
      try {
        GetBitmapItem(index, item, bmp);
        return bmp.TransparentColor;
      } finally {
        bmp.Free();
      }
    }
    /// <summary>
    /// Returns white for every point, list and item.
    /// </summary>
    public override TColor GetColorAtPoint(TPoint aPoint, int index, int item) => TColor.clWhite;
    /// <summary>
    /// Draws through the VCL image list with Enabled set to true.
    /// </summary>
    public override void Draw(TCanvas Canvas, int X, int Y, int ListIndex, int Index) => FImageLists[ListIndex].ImageList.Draw(Canvas, X, Y, Index, true);
    /// <summary>
    /// Renders a temporary copy through ZALNETORBmpDraw using the copy's own transparent colour;
    /// the returned rectangle is always empty.
    /// </summary>
    public override TRect DrawExt(TCanvas Canvas, TRect target, ushort flags, int ListIndex, int Index)
    {
      var bmp = new TBitmap();
      try {
        GetBitmapItem(ListIndex, Index, bmp);
        ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpDraw(Canvas, target, bmp, flags, bmp.TransparentColor);
      } finally {
        bmp.Free();
      }
      var result = new TRect();
      return result;
    }
    /// <summary>
    /// Like DrawExt, but clips at pos and uses the caller's transparent colour.
    /// </summary>
    public override void ClipDraw(TCanvas Canvas, TRect target, ushort flags, int pos, TColor transColor, int ListIndex, int index)
    {
      var bmp = new TBitmap();
      try {
        GetBitmapItem(ListIndex, index, bmp);
        ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpClipDraw(Canvas, target, bmp, flags, pos, transColor);
      } finally {
        bmp.Free();
      }
    }


  #region Properties 

    /// <summary>
    /// Returns the shared item from GetItem.
    /// </summary>
    [IndexerName("Contents")]
    [Browsable(false)]
    public TLMDListItem this[int Index] => GetItem(Index);

    [Browsable(true)]
    public TLMDBorImageListItems ImageLists { get => FImageLists; set => SetImageLists(value); }

#endregion //Properties 

  //----------------------------------------------------------------------------
  // TLMDImageListConnector class constructor
  //----------------------------------------------------------------------------
  static TLMDImageListConnector()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
  }

  //----------------------------------------------------------------------------

  #region TLMDImageListConnector.ImageListConnectorFactory

  [System.Runtime.InteropServices.ComVisible(false)]
  [CLSCompliant(false)]
  public partial class ImageListConnectorFactory : ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList.ImageListClassFactory
  {
    public static new ImageListConnectorFactory Instance;

    
    //--------------------------------------------------------------------------

    public ImageListConnectorFactory ()
    {
      FInstanceTypeHandle = typeof(TLMDImageListConnector).TypeHandle;
      FClassParent = ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList.ImageListClassFactory.Instance;
    }

    static ImageListConnectorFactory ()
    {
      Instance = new TLMDImageListConnector.ImageListConnectorFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDImageListConnector).TypeHandle);
    }

    //--------------------------------------------------------------------------

    public override Object CreateInstance(Component aOwner) => new TLMDImageListConnector(aOwner);



  }

#endregion TLMDImageListConnector.ImageListConnectorFactory

}
}

namespace ZALNETOR.Vcl.ZALNETORImageListConnector
{
public partial class TLMDBorImageListItems : Borland.Vcl.Classes.TCollection
{
  /// <summary>
  /// The owning connector, given to the constructor; used as owner and as the target of update
  /// notifications.
  /// </summary>
  internal TLMDImageListConnector FConnector;
  internal bool Disposed_;

  
[ComVisible(false)]
  [CLSCompliant(false)]
  public new partial class ImageListItemsFactory : TCollection.MetaTCollection
  {
    public static ImageListItemsFactory Instance;

    public ImageListItemsFactory()
    {
      FInstanceTypeHandle = typeof (TLMDBorImageListItems).TypeHandle;
      FClassParent=TCollection.MetaTCollection.Instance;
    }

    static ImageListItemsFactory()
    {
      Instance = new TLMDBorImageListItems.ImageListItemsFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TLMDBorImageListItems).TypeHandle);
    }
    
    /// <summary>
    /// Builds a collection tied to the given connector, as the constructor requires an owner.
    /// </summary>
    public Object CreateInstance(TLMDImageListConnector  Connector) {return new TLMDBorImageListItems(Connector);}
  }

  //----------------------------------------------------------------------------
  // TLMDBorImageListItems class constructor
  //----------------------------------------------------------------------------
  static TLMDBorImageListItems()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
  }

  //internal ---------------------------------------------------------

  internal  TLMDBorImageListItem GetItem(int Index) => base.GetItem((Index)) as TLMDBorImageListItem;
  /// <summary>
  /// Assignment goes through TCollection.SetItem, which copies the given item's values into the
  /// existing slot.
  /// </summary>
  internal  void SetItem(int Index, TLMDBorImageListItem aValue) => base.SetItem((Index), (aValue));

  //protected ---------------------------------------------------------

  protected internal override  System.MarshalByRefObject GetOwner() => ((System.MarshalByRefObject)FConnector);
  /// <summary>
  /// Any item change makes the connector call Change, so users of the image list are notified.
  /// </summary>
  protected internal override  void Update(TCollectionItem Item) => ((ZALNETOR.Vcl.ZALNETORBaseController.TLMDBaseController)FConnector).Change();
  //public -----------------------------------------------------------
  public TLMDBorImageListItems(TLMDImageListConnector Connector):base(TLMDBorImageListItem.ImageListItemFactory.Instance){FConnector = Connector ;}
  /// <summary>
  /// Guards against running the base destruction twice.
  /// </summary>
  public override void Destroy()
  {
    if ( ! Disposed_ )
	{
	  base.Destroy();
      Disposed_ = true;
    }
  }
  //public -----------------------------------------------------------

  public  TLMDBorImageListItem Add() => base.Add() as TLMDBorImageListItem;


  //--------------------------------------------------------------------------
  // Properties - Publics
  //--------------------------------------------------------------------------

  [IndexerName("Items")]
  [Browsable(false)]
  public TLMDBorImageListItem this[int Index]  { get => GetItem(Index); set => SetItem(Index, value); }
}

}
