// Stand-in for Borland.Vcl.Classes: lists and streams.
namespace Borland.Vcl.Classes
{
  public class Unit
  {
    static Unit() { }
  }

  public class TList { }

  public delegate void TNotifyEvent(object Sender);

  public class TStrings { }

  /// <summary>A stream of bytes, over a System.IO stream.</summary>
  public abstract class TStream : global::System.IDisposable
  {
    protected global::System.IO.Stream FStream;

    public long Position
    {
      get { return FStream.Position; }
      set { FStream.Position = value; }
    }

    public long Size
    {
      get { return FStream.Length; }
    }

    /// <summary>Reads an Int32; returns the number of bytes read.</summary>
    public int Read(ref int value)
    {
      byte[] b = new byte[4];
      int n = FStream.Read(b, 0, 4);
      if (n == 4)
        value = global::System.BitConverter.ToInt32(b, 0);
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

    public void WriteBuffer(byte[] Buffer, int Count)
    {
      FStream.Write(Buffer, 0, Count);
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
      FStream = new global::System.IO.MemoryStream();
    }
  }

  public class EReadError : global::System.Exception
  {
    public EReadError(string message) : base(message) { }
  }
}
