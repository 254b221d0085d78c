using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using Borland.Delphi.System;
using Borland.Vcl.Classes;

namespace ZALNETOR.Vcl.ZALNETORCustomContainer
{
  /// <summary>
  ///  The base of the items a container holds: a component whose data is read from and written
  ///  to a stream by ReadData and WriteData (the container's streams and list files carry it), and
  ///  which can be emptied by FreeData.
  /// </summary>
  public class TLMDCustomListItem : TComponent
  {
    public TLMDCustomListItem(Component AOwner) : base(AOwner)
    {
    }

    /// <summary>True when the item holds no data; an item of this class never does.</summary>
    protected internal virtual bool GetEmpty()
    {
      return true;
    }

    /// <summary>Reads the item's data, as WriteData wrote it.</summary>
    protected internal virtual void ReadData(TStream Stream)
    {
    }

    protected internal virtual void WriteData(TStream Stream)
    {
    }

    /// <summary>Empties the item's data.</summary>
    protected internal virtual void FreeData()
    {
    }

    [Browsable(false)]
    public bool Empty { get { return GetEmpty(); } }
  }

  /// <summary>
  ///  An item of a container with the standard fields every item streams first: a number
  ///  (Ident), a name (Description, by which the container finds it) and whether its data is
  ///  stored compressed. WriteStd writes them after the flag byte of WriteFlag, ReadStd reads
  ///  them back and returns the flags, so that descendants read their own data only when their
  ///  flag bit says it follows. A change is reported to the owning container.
  /// </summary>
  public class TLMDListItem : TLMDCustomListItem
  {
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class ListItemFactory : ComponentClass
    {
      public static ListItemFactory Instance;

      public ListItemFactory()
      {
        FInstanceTypeHandle = typeof(TLMDListItem).TypeHandle;
      }

      static ListItemFactory()
      {
        Instance = new ListItemFactory();
        RuntimeHelpers.RunClassConstructor(typeof(TLMDListItem).TypeHandle);
      }

      public override object CreateInstance(Component AOwner)
      {
        return new TLMDListItem(AOwner);
      }
    }

    // Flag bits of the standard header; descendants use 8 and up for their own data.
    internal const byte FLAG_COMPRESSED = 1;
    internal const byte FLAG_IDENT = 2;
    internal const byte FLAG_DESCRIPTION = 4;

    protected internal ushort FIdent;
    protected internal string FDescription = "";
    protected internal bool FCompressed;
    internal int FUpdateCount;

    public TLMDListItem(Component AOwner) : base(AOwner)
    {
      // A new item takes the default compression of the container it is created in.
      TLMDCustomContainer container = AOwner as TLMDCustomContainer;
      if (container != null)
        FCompressed = container.DefaultCompressed;
    }

    /// <summary>
    /// The flag byte written before the standard fields: 1 compressed, 2 an Ident follows, 4 a
    /// Description follows.
    /// </summary>
    protected internal virtual byte WriteFlag()
    {
      byte result = 0;
      if (FCompressed)
        result |= FLAG_COMPRESSED;
      if (FIdent != 0)
        result |= FLAG_IDENT;
      if (!string.IsNullOrEmpty(FDescription))
        result |= FLAG_DESCRIPTION;
      return result;
    }

    /// <summary>
    /// Writes the flags of WriteFlag, then the Ident (two bytes) and the Description (an Int32 byte
    /// count and its UTF-8 bytes) when their flags are set.
    /// </summary>
    protected internal void WriteStd(TStream Stream)
    {
      byte fl = WriteFlag();
      Stream.WriteBuffer(new byte[] { fl }, 1);
      if ((fl & FLAG_IDENT) != 0)
        Stream.WriteBuffer(BitConverter.GetBytes(FIdent), 2);
      if ((fl & FLAG_DESCRIPTION) != 0)
      {
        byte[] b = Encoding.UTF8.GetBytes(FDescription);
        Stream.Write(b.Length);
        Stream.WriteBuffer(b, b.Length);
      }
    }

    /// <summary>
    /// Reads what WriteStd wrote into Compressed, Ident and Description, and returns the flags.
    /// </summary>
    protected internal byte ReadStd(TStream Stream)
    {
      byte[] b = new byte[2];
      Stream.ReadBuffer(b, 1);
      byte fl = b[0];
      FCompressed = (fl & FLAG_COMPRESSED) != 0;
      FIdent = 0;
      if ((fl & FLAG_IDENT) != 0)
      {
        Stream.ReadBuffer(b, 2);
        FIdent = BitConverter.ToUInt16(b, 0);
      }
      FDescription = "";
      if ((fl & FLAG_DESCRIPTION) != 0)
      {
        int n = 0;
        if (Stream.Read(ref n) != 4 || n < 0)
          throw new EReadError("Stream read error");
        byte[] text = new byte[n];
        Stream.ReadBuffer(text, n);
        FDescription = Encoding.UTF8.GetString(text);
      }
      return fl;
    }

    /// <summary>Copies the standard fields of another item.</summary>
    protected internal void AssignStd(MarshalByRefObject Source)
    {
      TLMDListItem item = Source as TLMDListItem;
      if (item == null)
        return;
      FIdent = item.FIdent;
      FDescription = item.FDescription;
      FCompressed = item.FCompressed;
    }

    protected internal override void ReadData(TStream Stream)
    {
      ReadStd(Stream);
    }

    protected internal override void WriteData(TStream Stream)
    {
      WriteStd(Stream);
    }

    public void BeginUpdate()
    {
      FUpdateCount++;
    }

    /// <summary>Ends an update; the last one reports a change when aValue is set.</summary>
    public void EndUpdate(bool aValue)
    {
      if (FUpdateCount > 0)
        FUpdateCount--;
      if (FUpdateCount == 0 && aValue)
        Change();
    }

    /// <summary>Tells the owning container that the item changed (not during an update).</summary>
    protected internal virtual void Change()
    {
      if (FUpdateCount > 0)
        return;
      TLMDCustomContainer container = Owner as TLMDCustomContainer;
      if (container != null)
        container.GetChange(this);
    }

    /// <summary>Writes the item's data to a file of its own.</summary>
    public void SaveToFile(string FileName)
    {
      TFileStream Stream = new TFileStream(FileName, TFileStream.fmCreate);
      try
      {
        WriteData(Stream);
      }
      finally
      {
        Stream.Free();
      }
    }

    /// <summary>Reads the item's data from a file that SaveToFile wrote.</summary>
    public void LoadFromFile(string FileName)
    {
      TFileStream Stream = new TFileStream(FileName, TFileStream.fmOpenRead);
      try
      {
        ReadData(Stream);
      }
      finally
      {
        Stream.Free();
      }
      Change();
    }

    [Browsable(false)]
    public bool Compressed
    {
      get { return FCompressed; }
      set
      {
        if (value != FCompressed)
        {
          FCompressed = value;
          Change();
        }
      }
    }

    [Browsable(false)]
    public string Description
    {
      get { return FDescription; }
      set
      {
        if (value != FDescription)
        {
          FDescription = value ?? "";
          Change();
        }
      }
    }

    [Browsable(false)]
    public ushort Ident
    {
      get { return FIdent; }
      set
      {
        if (value != FIdent)
        {
          FIdent = value;
          Change();
        }
      }
    }

    static TLMDListItem()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
    }
  }
}
