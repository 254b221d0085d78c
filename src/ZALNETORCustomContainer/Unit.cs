using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;

namespace ZALNETOR.Vcl.ZALNETORCustomContainer
{
  /// <summary>
  ///  The container unit: which item classes are registered with the form-file reader, the file
  ///  suffixes of each kind of list and item, and the list files. A list file starts with the four
  ///  bytes "LMDL" and the kind (a TLMDListItemClassType byte); the container's item block follows
  ///  (see TLMDCustomContainer.SaveToStream).
  /// </summary>
  public class Unit
  {
    /// <summary>Per kind of list (by the ordinal of TLMDListItemClassType): its item class is registered.</summary>
    public static bool[] ZALNETOR_ICRegistered = new bool[(int)TLMDListItemClassType.icInvalid + 1];

    // The suffixes of list files and of single item files, by the ordinal of TLMDListItemClassType.
    static readonly string[] ListSuffixes = { "lil", "lbl", "lwl", "lsl", "lgl", "lrl", "" };
    static readonly string[] ItemSuffixes = { "lii", "bmp", "wav", "txt", "dat", "rtf", "" };

    static readonly byte[] ListSignature = { (byte)'L', (byte)'M', (byte)'D', (byte)'L' };

    static Unit()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
      InitializeZALNETORCustomContainer();
    }

    public static void InitializeZALNETORCustomContainer()
    {
    }

    /// <summary>The suffix of a list file of that kind, e.g. ".lbl" for a bitmap list (without the dot unless Dot).</summary>
    public static string LMDICGetSuffix(TLMDListItemClassType aValue, bool Dot)
    {
      string s = ListSuffixes[Math.Min((int)aValue, ListSuffixes.Length - 1)];
      return Dot && s.Length > 0 ? "." + s : s;
    }

    /// <summary>The suffix of a file holding one item of that kind, e.g. ".bmp" for a bitmap (without the dot unless Dot).</summary>
    public static string LMDICGetItemSuffix(TLMDListItemClassType aValue, bool Dot)
    {
      string s = ItemSuffixes[Math.Min((int)aValue, ItemSuffixes.Length - 1)];
      return Dot && s.Length > 0 ? "." + s : s;
    }

    /// <summary>
    /// Reads one item of a list file of the kind aType into aItem: the item named aName (its
    /// Description, case-insensitive) when a name is given, else the item at Index. False when the
    /// file is missing, of another kind, or holds no such item; aItem is then left unchanged.
    /// </summary>
    public static bool ZALNETORListGetItemFromFile(string FileName, TLMDListItemClassType aType, string aName, int Index, TLMDCustomListItem aItem)
    {
      if (aItem == null || string.IsNullOrEmpty(FileName) || !System.IO.File.Exists(FileName))
        return false;
      TFileStream Stream = new TFileStream(FileName, TFileStream.fmOpenRead);
      try
      {
        if (!CheckListHeader(Stream, aType))
          return false;
        int count = ReadInt(Stream);
        for (int i = 0; i < count; i++)
        {
          TMemoryStream data = ReadBlock(Stream);
          try
          {
            if (string.IsNullOrEmpty(aName))
            {
              if (i != Index)
                continue;
            }
            else
            {
              // The name is the Description of the standard header, read into a scratch item.
              TLMDListItem probe = new TLMDListItem(null);
              try
              {
                probe.ReadStd(data);
                if (!string.Equals(probe.Description, aName, StringComparison.OrdinalIgnoreCase))
                  continue;
              }
              finally
              {
                probe.Free();
              }
              data.Position = 0;
            }
            aItem.ReadData(data);
            return true;
          }
          finally
          {
            data.Free();
          }
        }
        return false;
      }
      catch (EStreamError)
      {
        return false;
      }
      finally
      {
        Stream.Free();
      }
    }

    internal static void WriteListHeader(TStream Stream, TLMDListItemClassType aType)
    {
      Stream.WriteBuffer(ListSignature, ListSignature.Length);
      Stream.WriteBuffer(new byte[] { (byte)aType }, 1);
    }

    /// <summary>Reads a list file header; EReadError when it is not one of the kind aType.</summary>
    internal static void ReadListHeader(TStream Stream, TLMDListItemClassType aType)
    {
      if (!CheckListHeader(Stream, aType))
        throw new EReadError("Not a " + LMDICGetSuffix(aType, true) + " list file");
    }

    static bool CheckListHeader(TStream Stream, TLMDListItemClassType aType)
    {
      byte[] b = new byte[ListSignature.Length + 1];
      if (Stream.Read(b, b.Length) != b.Length)
        return false;
      for (int i = 0; i < ListSignature.Length; i++)
        if (b[i] != ListSignature[i])
          return false;
      return b[ListSignature.Length] == (byte)aType;
    }

    internal static int ReadInt(TStream Stream)
    {
      int value = 0;
      if (Stream.Read(ref value) != 4 || value < 0)
        throw new EReadError("Stream read error");
      return value;
    }

    /// <summary>One item's bytes (an Int32 byte count and the bytes) as a stream at its start.</summary>
    static TMemoryStream ReadBlock(TStream Stream)
    {
      int size = ReadInt(Stream);
      byte[] b = new byte[size];
      Stream.ReadBuffer(b, size);
      TMemoryStream data = new TMemoryStream();
      data.WriteBuffer(b, size);
      data.Position = 0;
      return data;
    }

    /// <summary>Reads one item written by TLMDCustomContainer.SaveToStream into aItem.</summary>
    internal static void ReadItem(TStream Stream, TLMDCustomListItem aItem)
    {
      TMemoryStream data = ReadBlock(Stream);
      try
      {
        aItem.ReadData(data);
      }
      finally
      {
        data.Free();
      }
    }
  }
}
