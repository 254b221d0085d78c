// Stand-in for Borland.Vcl.Classes: streams (TStream over a System.IO stream, in memory or on a
// file), and reading and writing a component's DefineProperties data.
using System;
using System.IO;

namespace Borland.Vcl.Classes
{
  /// <summary>A stream of bytes, over a System.IO stream.</summary>
  public abstract class TStream : IDisposable
  {
    protected Stream FStream;

    public long Position
    {
      get { return FStream.Position; }
      set { FStream.Position = value; }
    }

    public long Size
    {
      get { return FStream.Length; }
      set { FStream.SetLength(value); }
    }

    /// <summary>Reads up to Count bytes; returns the number read.</summary>
    public int Read(byte[] Buffer, int Count)
    {
      return FStream.Read(Buffer, 0, Count);
    }

    /// <summary>Reads an Int32; returns the number of bytes read.</summary>
    public int Read(ref int value)
    {
      byte[] b = new byte[4];
      int n = FStream.Read(b, 0, 4);
      if (n == 4)
        value = BitConverter.ToInt32(b, 0);
      return n;
    }

    /// <summary>Reads exactly Count bytes, else raises EReadError.</summary>
    public void ReadBuffer(byte[] Buffer, int Count)
    {
      int total = 0, n;
      while (total < Count && (n = FStream.Read(Buffer, total, Count - total)) > 0)
        total += n;
      if (total != Count)
        throw new EReadError("Stream read error");
    }

    /// <summary>Reads exactly Count bytes into a word: the first two, little-endian (fewer leave the rest zero); more are read and dropped.</summary>
    public void ReadBuffer(ref ushort Buffer, int Count)
    {
      Buffer = (ushort)ReadValueBytes(Count, 2);
    }

    /// <summary>Reads exactly Count bytes into an integer: the first four, little-endian (fewer leave the rest zero); more are read and dropped.</summary>
    public void ReadBuffer(ref int Buffer, int Count)
    {
      Buffer = (int)ReadValueBytes(Count, 4);
    }

    /// <summary>Writes Count bytes of a word, little-endian; past its two bytes come zeros.</summary>
    public void WriteBuffer(ushort Buffer, int Count)
    {
      WriteValueBytes(Buffer, 2, Count);
    }

    /// <summary>Writes Count bytes of an integer, little-endian; past its four bytes come zeros.</summary>
    public void WriteBuffer(int Buffer, int Count)
    {
      WriteValueBytes(unchecked((uint)Buffer), 4, Count);
    }

    /// <summary>Reads exactly Count bytes (else EReadError); the value of the first Size of them, little-endian.</summary>
    uint ReadValueBytes(int Count, int Size)
    {
      byte[] b = new byte[Count];
      ReadBuffer(b, Count);
      uint v = 0;
      for (int i = Math.Min(Count, Size) - 1; i >= 0; i--)
        v = (v << 8) | b[i];
      return v;
    }

    void WriteValueBytes(uint Value, int Size, int Count)
    {
      byte[] b = new byte[Count];
      for (int i = 0; i < Math.Min(Count, Size); i++)
        b[i] = (byte)(Value >> (8 * i));
      WriteBuffer(b, Count);
    }

    /// <summary>The System.IO stream underneath, for the filer.</summary>
    internal Stream BaseStream { get { return FStream; } }

    public int Write(byte[] Buffer, int Count)
    {
      FStream.Write(Buffer, 0, Count);
      return Count;
    }

    /// <summary>Reads Count (1) bytes into a byte value.</summary>
    public int Read(ref byte Value, int Count)
    {
      int b = FStream.ReadByte();
      if (b < 0) return 0;
      Value = (byte)b;
      return 1;
    }

    /// <summary>Writes Count (1) bytes of a byte value.</summary>
    public int Write(byte Value, int Count)
    {
      FStream.WriteByte(Value);
      return 1;
    }

    public int Write(int value)
    {
      return Write(BitConverter.GetBytes(value), 4);
    }

    public void WriteBuffer(byte[] Buffer, int Count)
    {
      FStream.Write(Buffer, 0, Count);
    }

    public long Seek(long Offset, SeekOrigin Origin)
    {
      return FStream.Seek(Offset, Origin);
    }

    /// <summary>Copies Count bytes from Source (all of it from the start when Count is 0).</summary>
    public long CopyFrom(TStream Source, long Count)
    {
      if (Count == 0)
      {
        Source.Position = 0;
        Count = Source.Size;
      }
      byte[] data = new byte[Count];
      Source.ReadBuffer(data, (int)Count);
      WriteBuffer(data, (int)Count);
      return Count;
    }

    /// <summary>Writes the component's DefineProperties data.</summary>
    public void WriteComponent(TComponent Instance)
    {
      var writer = new TWriter(this);
      writer.WriteData(Instance);
    }

    /// <summary>Reads DefineProperties data into the component, then calls its Loaded.</summary>
    public TComponent ReadComponent(TComponent Instance)
    {
      var reader = new TReader(this);
      Instance.SetState(TComponentState.csLoading | TComponentState.csReading, true);
      try
      {
        Instance.ReadState(reader);
      }
      finally
      {
        Instance.SetState(TComponentState.csReading, false);
      }
      Instance.Loaded();
      return Instance;
    }

    public virtual void Dispose()
    {
      FStream.Dispose();
    }
  }

  /// <summary>A stream held in memory.</summary>
  public class TMemoryStream : TStream
  {
    public TMemoryStream()
    {
      FStream = new MemoryStream();
    }

    /// <summary>The stream's own buffer, exactly Size bytes long: writing into it changes the stream.</summary>
    public byte[] Memory
    {
      get
      {
        var ms = (MemoryStream)FStream;
        if (ms.Capacity != ms.Length)
          ms.Capacity = (int)ms.Length;
        return ms.GetBuffer();
      }
    }

    public void SetSize(long NewSize)
    {
      FStream.SetLength(NewSize);
    }

    public void LoadFromFile(string FileName)
    {
      byte[] data = File.ReadAllBytes(FileName);
      FStream.SetLength(0);
      FStream.Write(data, 0, data.Length);
      FStream.Position = 0;
    }

    public void SaveToFile(string FileName)
    {
      File.WriteAllBytes(FileName, Memory);
    }

    public void Clear()
    {
      FStream.SetLength(0);
    }
  }

  /// <summary>A stream on a file.</summary>
  public class TFileStream : TStream
  {
    public const ushort fmCreate = 0xFFFF;
    public const ushort fmOpenRead = 0, fmOpenWrite = 1, fmOpenReadWrite = 2;

    public TFileStream(string FileName, ushort Mode)
    {
      if (Mode == fmCreate)
        FStream = new FileStream(FileName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
      else
        FStream = new FileStream(FileName, FileMode.Open,
          (Mode & 3) == fmOpenRead ? FileAccess.Read : (Mode & 3) == fmOpenWrite ? FileAccess.Write : FileAccess.ReadWrite,
          FileShare.ReadWrite);
    }
  }
}
