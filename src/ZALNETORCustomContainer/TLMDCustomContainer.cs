using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORBaseController;
using ZALNETOR.Vcl.ZALNETORProcs;

namespace ZALNETOR.Vcl.ZALNETORCustomContainer
{
  /// <summary>
  ///  A list of items of one class (FListClass, of the kind FListType), owned by the container:
  ///  found by index (Contents) and by name (ContentsByName, the item's Description), added,
  ///  inserted, moved and deleted, and streamed as one block: an Int32 count, then each item as an
  ///  Int32 byte count and the bytes of its WriteData. The block is the container's binary property
  ///  in the form file, the content of its list files (after a header naming the kind) and what
  ///  SaveToStream writes. Every change is reported through the controller's links and OnChange.
  ///  Source, FileName and FilePrefix tell the items where to load their data from when it is not
  ///  kept in the form file.
  /// </summary>
  public class TLMDCustomContainer : TLMDBaseController, IDisposable
  {
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class CustomContainerFactory : TLMDBaseController.BaseControllerFactory
    {
      public static new CustomContainerFactory Instance;

      public CustomContainerFactory()
      {
        FInstanceTypeHandle = typeof(TLMDCustomContainer).TypeHandle;
        FClassParent = TLMDBaseController.BaseControllerFactory.Instance;
      }

      static CustomContainerFactory()
      {
        Instance = new CustomContainerFactory();
        RuntimeHelpers.RunClassConstructor(typeof(TLMDCustomContainer).TypeHandle);
      }

      public override object CreateInstance(Component AOwner)
      {
        return new TLMDCustomContainer(AOwner);
      }
    }

    internal TList FList;
    internal TLMDListItem.ListItemFactory FListClass;
    internal TLMDListItemClassType FListType;
    internal bool FDefault;
    internal TLMDContainerSource FSource;
    internal string FFileName = "";
    internal TLMDPathPrefix FFilePrefix = TLMDPathPrefix.ppProgram;

    public TLMDCustomContainer(Component AOwner) : base(AOwner)
    {
      FList = new TList();
      FListClass = TLMDListItem.ListItemFactory.Instance;
      FListType = TLMDListItemClassType.icGeneric;
    }

    public override void Dispose()
    {
      if (!Disposed_)
      {
        BeginUpdate();
        Clear();
        base.Dispose();
        Disposed_ = true;
      }
    }

    protected internal virtual int GetCount()
    {
      return FList.Count;
    }

    protected internal virtual bool GetEmpty()
    {
      return GetCount() == 0;
    }

    protected internal virtual TLMDListItem GetItem(int Index)
    {
      if (Index < 0 || Index >= FList.Count)
        throw new EListError("List index out of bounds (" + Index + ")");
      return (TLMDListItem)FList[Index];
    }

    /// <summary>The item whose Description is Name (case-insensitive); null when none.</summary>
    public TLMDListItem get_ContentsByName(string Name)
    {
      for (int i = 0; i < GetCount(); i++)
      {
        TLMDListItem item = GetItem(i);
        if (string.Equals(item.Description, Name, StringComparison.OrdinalIgnoreCase))
          return item;
      }
      return null;
    }

    /// <summary>A new item of the list's class, owned by the container (it takes DefaultCompressed).</summary>
    internal TLMDListItem CreateItem()
    {
      return (TLMDListItem)FListClass.CreateInstance(this);
    }

    /// <summary>Adds a new item, a copy of aValue when one is given; returns its index.</summary>
    public int Add(MarshalByRefObject aValue)
    {
      int result = FList.Count;
      Insert(result, aValue);
      return result;
    }

    /// <summary>Inserts a new item at Index, a copy of aValue when one is given.</summary>
    public void Insert(int Index, MarshalByRefObject aValue)
    {
      if (Index < 0 || Index > FList.Count)
        throw new EListError("List index out of bounds (" + Index + ")");
      TLMDListItem item = CreateItem();
      FList.Insert(Index, item);
      if (aValue != null)
      {
        item.BeginUpdate();
        try
        {
          item.Assign(aValue);
        }
        finally
        {
          item.EndUpdate(false);
        }
      }
      Change();
    }

    public void Delete(int Index)
    {
      TLMDListItem item = GetItem(Index);
      FList.Delete(Index);
      item.Free();
      Change();
    }

    public void Move(int CurIndex, int NewIndex)
    {
      if (CurIndex == NewIndex)
        return;
      TLMDListItem item = GetItem(CurIndex);
      if (NewIndex < 0 || NewIndex >= FList.Count)
        throw new EListError("List index out of bounds (" + NewIndex + ")");
      FList.Delete(CurIndex);
      FList.Insert(NewIndex, item);
      Change();
    }

    public void Clear()
    {
      if (FList.Count == 0)
        return;
      while (FList.Count > 0)
      {
        TLMDListItem item = (TLMDListItem)FList[FList.Count - 1];
        FList.Delete(FList.Count - 1);
        item.Free();
      }
      Change();
    }

    /// <summary>Appends a copy of every item of aList.</summary>
    public void AddList(TLMDCustomContainer aList)
    {
      if (aList == null || aList == this)
        return;
      BeginUpdate();
      try
      {
        for (int i = 0; i < aList.GetCount(); i++)
          Add(aList.GetItem(i));
      }
      finally
      {
        EndUpdate(true);
      }
    }

    /// <summary>Takes the items and settings of a container of the same kind.</summary>
    public override void Assign(MarshalByRefObject Source)
    {
      TLMDCustomContainer src = Source as TLMDCustomContainer;
      if (src != null && src.FListType == FListType)
      {
        if (src == this)
          return;
        BeginUpdate();
        try
        {
          Clear();
          FDefault = src.FDefault;
          AddList(src);
        }
        finally
        {
          EndUpdate(true);
        }
      }
      else
        base.Assign(Source);
    }

    /// <summary>An item freed from outside leaves the list.</summary>
    protected internal override void Notification(Component AComponent, TOperation Operation)
    {
      base.Notification(AComponent, Operation);
      if (Operation == TOperation.opRemove && AComponent is TLMDListItem && FList != null)
        if (FList.Remove(AComponent) >= 0)
          Change();
    }

    /// <summary>
    /// Writes the items: an Int32 count, then each item as an Int32 byte count and the bytes of its
    /// WriteData, so a reader can step over items without reading them.
    /// </summary>
    public void SaveToStream(TStream Stream)
    {
      int count = GetCount();
      Stream.Write(count);
      for (int i = 0; i < count; i++)
      {
        TMemoryStream data = new TMemoryStream();
        try
        {
          GetItem(i).WriteData(data);
          byte[] b = data.Memory;
          Stream.Write(b.Length);
          Stream.WriteBuffer(b, b.Length);
        }
        finally
        {
          data.Free();
        }
      }
    }

    /// <summary>Replaces the items by those SaveToStream wrote.</summary>
    public void LoadFromStream(TStream Stream)
    {
      BeginUpdate();
      try
      {
        Clear();
        int count = Unit.ReadInt(Stream);
        for (int i = 0; i < count; i++)
        {
          TLMDListItem item = CreateItem();
          FList.Add(item);
          Unit.ReadItem(Stream, item);
        }
      }
      finally
      {
        EndUpdate(true);
      }
    }

    /// <summary>Writes a list file: the header of the list's kind, then SaveToStream.</summary>
    public void SaveToFile(string FileName)
    {
      TFileStream Stream = new TFileStream(FileName, TFileStream.fmCreate);
      try
      {
        Unit.WriteListHeader(Stream, FListType);
        SaveToStream(Stream);
      }
      finally
      {
        Stream.Free();
      }
    }

    /// <summary>Reads a list file of the list's kind; EReadError for a file of another kind.</summary>
    public void LoadFromFile(string FileName)
    {
      TFileStream Stream = new TFileStream(FileName, TFileStream.fmOpenRead);
      try
      {
        Unit.ReadListHeader(Stream, FListType);
        LoadFromStream(Stream);
      }
      finally
      {
        Stream.Free();
      }
    }

    /// <summary>The items travel in the form file as one binary property, written when there are any.</summary>
    protected internal override void DefineProperties(TFiler Filer)
    {
      base.DefineProperties(Filer);
      Filer.DefineBinaryProperty(Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.ZALNETORBase.Unit.IDS_INTERNAL), new TStreamProc(LoadFromStream), new TStreamProc(SaveToStream), !GetEmpty());
    }

    [IndexerName("Contents")]
    [Browsable(false)]
    public TLMDListItem this[int Index] { get { return GetItem(Index); } }

    [Browsable(false)]
    public int Count { get { return GetCount(); } }

    [Browsable(false)]
    public bool Empty { get { return GetEmpty(); } }

    [DefaultValue(false)]
    [Browsable(false)]
    public bool DefaultCompressed { get { return FDefault; } set { FDefault = value; } }

    [Browsable(true)]
    public TLMDContainerSource Source { get { return FSource; } set { FSource = value; } }

    [Browsable(true)]
    public string FileName { get { return FFileName; } set { FFileName = value ?? ""; } }

    [Browsable(true)]
    public TLMDPathPrefix FilePrefix { get { return FFilePrefix; } set { FFilePrefix = value; } }

    static TLMDCustomContainer()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
    }
  }
}
