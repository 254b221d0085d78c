using System;
using System.Runtime.InteropServices;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;

namespace ZALNETOR.Vcl.ZALNETORUtils
{
  /// <summary>
  /// The helpers the edits and the memo call: 1-based string copy and insert, the font height,
  /// a structure written to a message's pointer, and text to and from a stream.
  /// </summary>
  public partial class Unit
  {
    /// <summary>
    /// Count characters of s from the 1-based position Index, as Pascal's Copy: an index below 1
    /// counts from 1, past the end or a count below 1 gives "", and the count is cut at the end.
    /// </summary>
    public static string ZALNETORCopy(string s, int Index, int Count)
    {
      if (string.IsNullOrEmpty(s)) return "";
      if (Index < 1) Index = 1;
      if (Index > s.Length || Count < 1) return "";
      if (Count > s.Length - Index + 1) Count = s.Length - Index + 1;
      return s.Substring(Index - 1, Count);
    }

    /// <summary>
    /// Inserts Source into s before the 1-based position Index, as Pascal's Insert: an index below
    /// 1 inserts at the start, one past the end appends.
    /// </summary>
    public static void ZALNETORInsert(string Source, ref string s, int Index)
    {
      if (string.IsNullOrEmpty(Source)) return;
      if (s == null) s = "";
      if (Index < 1) Index = 1;
      if (Index > s.Length + 1) Index = s.Length + 1;
      s = s.Insert(Index - 1, Source);
    }

    /// <summary>The height in pixels of a line of text in aFont.</summary>
    public static int ZALNETORGetFontHeight(TFont aFont)
    {
      TBitmap b = new TBitmap();
      try
      {
        b.Width = 1;
        b.Height = 1;
        b.Canvas.Font.Assign(aFont);
        return b.Canvas.TextHeight("Qp");
      }
      finally
      {
        b.Free();
      }
    }

    /// <summary>Writes aValue to the memory at the address Ptr (a message's pointer parameter).</summary>
    public static void ZALNETORCopyStructToPtr(object aValue, int Ptr)
    {
      if (Ptr != 0) Marshal.StructureToPtr(aValue, new IntPtr(Ptr), false);
    }

    /// <summary>Writes s to the stream at its position, one byte a character (ANSI).</summary>
    public static void ZALNETORStringToStream(string s, TStream Stream)
    {
      byte[] data = System.Text.Encoding.Default.GetBytes(s ?? "");
      if (data.Length > 0) Stream.WriteBuffer(data, data.Length);
    }

    /// <summary>Reads Size bytes of ANSI text from the stream at its position.</summary>
    public static string ZALNETORStreamToString(TStream Stream, int Size)
    {
      if (Size <= 0) return "";
      byte[] data = new byte[Size];
      Stream.ReadBuffer(data, Size);
      return System.Text.Encoding.Default.GetString(data);
    }
  }
}
