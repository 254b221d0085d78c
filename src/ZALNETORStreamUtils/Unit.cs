using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Text;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using ZALNETOR.Vcl.ZALNETORWave;

namespace ZALNETOR.Vcl.ZALNETORStreamUtils
{
/// <summary>
/// Reads and writes the values the library's list items store in a stream: single bytes,
/// bitmaps, waves and string lists. A bitmap or wave is kept as a block (an Int32 byte count, then
/// the bytes the object's own SaveToStream wrote); a compressed block is written by
/// SaveCompressedStream instead. All numbers are little-endian Int32, as TStream.Write(int) puts
/// them.
/// </summary>
public partial class Unit
{
    static Unit()
    {
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
        InitializeZALNETORStreamUtils();
    }

    /// <summary>
    /// Unit start-up; the stream helpers need no state.
    /// </summary>
    public static void InitializeZALNETORStreamUtils()
    {
    }

    /// <summary>
    /// Reads one byte; raises EReadError at the end of the stream.
    /// </summary>
    public static byte stReadByte(TStream Stream)
    {
        byte[] b = new byte[1];
        Stream.ReadBuffer(b, 1);
        return b[0];
    }

    /// <summary>
    /// Writes one byte.
    /// </summary>
    public static void stWriteByte(TStream Stream, byte Value)
    {
        Stream.WriteBuffer(new byte[] { Value }, 1);
    }

    /// <summary>
    /// Reads a bitmap written by stWriteBitmap with the same Compressed flag and loads it into
    /// Bitmap through the bitmap's own LoadFromStream. An empty block leaves Bitmap as it is.
    /// </summary>
    public static void stReadBitmap(TStream Stream, TBitmap Bitmap, bool Compressed)
    {
        byte[] data = ReadBlock(Stream, Compressed);
        if (data.Length == 0 || Bitmap == null)
            return;
        TMemoryStream ms = new TMemoryStream();
        try
        {
            ms.WriteBuffer(data, data.Length);
            ms.Position = 0;
            Bitmap.LoadFromStream(ms);
        }
        finally
        {
            ms.Dispose();
        }
    }

    /// <summary>
    /// Writes the bitmap as a block: the bytes of the bitmap's own SaveToStream, compressed when
    /// Compressed is set. Colors is the colour count the caller wants it saved with (-1 or 0: as
    /// it is); the bitmap keeps its own pixel format here, so the bytes are the same either way.
    /// A null bitmap writes an empty block.
    /// </summary>
    public static void stWriteBitmap(TStream Stream, TBitmap Bitmap, bool Compressed, int Colors)
    {
        byte[] data = new byte[0];
        if (Bitmap != null)
        {
            TMemoryStream ms = new TMemoryStream();
            try
            {
                Bitmap.SaveToStream(ms);
                data = ms.Memory;
            }
            finally
            {
                ms.Dispose();
            }
        }
        WriteBlock(Stream, data, Compressed);
    }

    /// <summary>
    /// Reads a wave written by stWriteWave with the same Compressed flag and loads it into Wave
    /// through its LoadFromStream; an empty block clears the wave.
    /// </summary>
    public static void stReadWave(TStream Stream, TLMDWave Wave, bool Compressed)
    {
        byte[] data = ReadBlock(Stream, Compressed);
        if (Wave == null)
            return;
        if (data.Length == 0)
        {
            Wave.FreeWave();
            return;
        }
        TMemoryStream ms = new TMemoryStream();
        try
        {
            ms.WriteBuffer(data, data.Length);
            ms.Position = 0;
            Wave.LoadFromStream(ms);
        }
        finally
        {
            ms.Dispose();
        }
    }

    /// <summary>
    /// Writes the wave as a block: the bytes of the wave's own SaveToStream, compressed when
    /// Compressed is set. A null or empty wave writes an empty block.
    /// </summary>
    public static void stWriteWave(TStream Stream, TLMDWave Wave, bool Compressed)
    {
        byte[] data = new byte[0];
        if (Wave != null && !Wave.Empty)
        {
            TMemoryStream ms = new TMemoryStream();
            try
            {
                Wave.SaveToStream(ms);
                data = ms.Memory;
            }
            finally
            {
                ms.Dispose();
            }
        }
        WriteBlock(Stream, data, Compressed);
    }

    /// <summary>
    /// Reads a string list written by stWriteStringList with the same Compressed flag and puts
    /// its lines into Strings, replacing what it held.
    /// </summary>
    public static void stReadStringList(TStream Stream, TStrings Strings, bool Compressed)
    {
        byte[] data = ReadBlock(Stream, Compressed);
        TMemoryStream ms = new TMemoryStream();
        try
        {
            ms.WriteBuffer(data, data.Length);
            ms.Position = 0;
            int count = data.Length == 0 ? 0 : ReadInt(ms);
            if (Strings == null)
                return;
            Strings.BeginUpdate();
            try
            {
                Strings.Clear();
                for (int i = 0; i < count; i++)
                    Strings.Add(ReadString(ms));
            }
            finally
            {
                Strings.EndUpdate();
            }
        }
        finally
        {
            ms.Dispose();
        }
    }

    /// <summary>
    /// Writes the lines of Strings as one block: an Int32 line count, then each line as an Int32
    /// byte count and its UTF-8 bytes; compressed as a whole when Compressed is set. A null list
    /// writes no lines.
    /// </summary>
    public static void stWriteStringList(TStream Stream, TStrings Strings, bool Compressed)
    {
        TMemoryStream ms = new TMemoryStream();
        try
        {
            int count = Strings == null ? 0 : Strings.Count;
            ms.Write(count);
            for (int i = 0; i < count; i++)
                WriteString(ms, Strings[i]);
            WriteBlock(Stream, ms.Memory, Compressed);
        }
        finally
        {
            ms.Dispose();
        }
    }

    /// <summary>
    /// Packs Count bytes of Source, from its current position, into Dest: an Int32 unpacked size,
    /// an Int32 packed size, then the packed (deflate) bytes. A negative Count takes the rest of
    /// Source. LoadCompressedStream reads it back.
    /// </summary>
    public static void SaveCompressedStream(TStream Source, TStream Dest, int Count)
    {
        if (Count < 0)
            Count = (int)(Source.Size - Source.Position);
        byte[] data = new byte[Count];
        if (Count > 0)
            Source.ReadBuffer(data, Count);
        byte[] packed;
        using (MemoryStream outMem = new MemoryStream())
        {
            using (DeflateStream deflate = new DeflateStream(outMem, CompressionMode.Compress, true))
                deflate.Write(data, 0, data.Length);
            packed = outMem.ToArray();
        }
        Dest.Write(Count);
        Dest.Write(packed.Length);
        if (packed.Length > 0)
            Dest.WriteBuffer(packed, packed.Length);
    }

    /// <summary>
    /// Reads what SaveCompressedStream wrote, from Source's current position, and writes the
    /// unpacked bytes to Dest at its current position. Raises EReadError when the data is cut
    /// short or does not unpack to the recorded size.
    /// </summary>
    public static void LoadCompressedStream(TStream Source, TStream Dest)
    {
        int size = ReadInt(Source);
        int packedSize = ReadInt(Source);
        if (size < 0 || packedSize < 0)
            throw new EReadError("Invalid compressed stream");
        byte[] packed = new byte[packedSize];
        if (packedSize > 0)
            Source.ReadBuffer(packed, packedSize);
        byte[] data = new byte[size];
        int total = 0;
        try
        {
            using (DeflateStream inflate = new DeflateStream(new MemoryStream(packed), CompressionMode.Decompress))
            {
                int n;
                while (total < size && (n = inflate.Read(data, total, size - total)) > 0)
                    total += n;
            }
        }
        catch (InvalidDataException)
        {
            throw new EReadError("Invalid compressed stream");
        }
        catch (IOException)
        {
            throw new EReadError("Invalid compressed stream");
        }
        if (total != size)
            throw new EReadError("Invalid compressed stream");
        if (size > 0)
            Dest.WriteBuffer(data, size);
    }

    /// <summary>
    /// Reads a block written by WriteBlock: compressed, or an Int32 byte count and the bytes.
    /// </summary>
    private static byte[] ReadBlock(TStream Stream, bool Compressed)
    {
        if (Compressed)
        {
            TMemoryStream ms = new TMemoryStream();
            try
            {
                LoadCompressedStream(Stream, ms);
                return ms.Memory;
            }
            finally
            {
                ms.Dispose();
            }
        }
        int size = ReadInt(Stream);
        if (size < 0)
            throw new EReadError("Stream read error");
        byte[] data = new byte[size];
        if (size > 0)
            Stream.ReadBuffer(data, size);
        return data;
    }

    /// <summary>
    /// Writes the bytes as a block: through SaveCompressedStream when Compressed is set, else an
    /// Int32 byte count and the bytes.
    /// </summary>
    private static void WriteBlock(TStream Stream, byte[] data, bool Compressed)
    {
        if (Compressed)
        {
            TMemoryStream ms = new TMemoryStream();
            try
            {
                ms.WriteBuffer(data, data.Length);
                ms.Position = 0;
                SaveCompressedStream(ms, Stream, data.Length);
            }
            finally
            {
                ms.Dispose();
            }
            return;
        }
        Stream.Write(data.Length);
        if (data.Length > 0)
            Stream.WriteBuffer(data, data.Length);
    }

    /// <summary>
    /// Reads a little-endian Int32; raises EReadError when fewer than four bytes are left.
    /// </summary>
    private static int ReadInt(TStream Stream)
    {
        int value = 0;
        if (Stream.Read(ref value) != 4)
            throw new EReadError("Stream read error");
        return value;
    }

    /// <summary>
    /// Reads a string written by WriteString: an Int32 byte count, then the UTF-8 bytes.
    /// </summary>
    private static string ReadString(TStream Stream)
    {
        int size = ReadInt(Stream);
        if (size < 0)
            throw new EReadError("Stream read error");
        if (size == 0)
            return string.Empty;
        byte[] data = new byte[size];
        Stream.ReadBuffer(data, size);
        return Encoding.UTF8.GetString(data);
    }

    /// <summary>
    /// Writes a string as an Int32 byte count, then its UTF-8 bytes; null is written as "".
    /// </summary>
    private static void WriteString(TStream Stream, string Value)
    {
        byte[] data = Encoding.UTF8.GetBytes(Value ?? string.Empty);
        Stream.Write(data.Length);
        if (data.Length > 0)
            Stream.WriteBuffer(data, data.Length);
    }
}
}
