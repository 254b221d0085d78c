// Stand-in for Borland.Vcl.Classes: the filer. A component's DefineProperties data is written as
// records, each its property name, its length and its values; each value is a tag byte and its
// data. This is the stand-in's own simple binary format, read back by TReader.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Borland.Vcl.Classes
{
  public enum TValueType : byte
  {
    vaNull, vaList, vaInt8, vaInt16, vaInt32, vaExtended, vaString, vaIdent, vaFalse, vaTrue,
    vaBinary, vaSet, vaLString, vaNil, vaCollection, vaSingle, vaCurrency, vaDate, vaWString,
    vaInt64, vaUTF8String
  }

  /// <summary>The base of the reader and the writer: a stream and the property definitions.</summary>
  public abstract class TFiler
  {
    protected TStream FStream;
    public TPersistent Ancestor;
    public MarshalByRefObject Root;

    protected TFiler(TStream Stream)
    {
      FStream = Stream;
    }

    public abstract void DefineProperty(string Name, TReaderProc ReadData, TWriterProc WriteData, bool HasData);
    public abstract void DefineBinaryProperty(string Name, TStreamProc ReadData, TStreamProc WriteData, bool HasData);

    internal static void WriteRaw(Stream s, string text)
    {
      byte[] b = Encoding.UTF8.GetBytes(text ?? "");
      s.Write(BitConverter.GetBytes(b.Length), 0, 4);
      s.Write(b, 0, b.Length);
    }
  }

  /// <summary>Writes DefineProperties data.</summary>
  public class TWriter : TFiler
  {
    Stream FOut;

    public TWriter(TStream Stream) : base(Stream) { }

    /// <summary>Writes every property the instance defines with data, then an empty name.</summary>
    public void WriteData(object Instance)
    {
      if (Instance is TComponent c)
      {
        c.SetState(TComponentState.csWriting, true);
        try { c.DefineProperties(this); }
        finally { c.SetState(TComponentState.csWriting, false); }
      }
      else if (Instance is TPersistent p)
        p.DefineProperties(this);
      var end = new MemoryStream();
      WriteRaw(end, "");
      FStream.WriteBuffer(end.ToArray(), (int)end.Length);
    }

    void Record(string Name, Action<MemoryStream> body)
    {
      var payload = new MemoryStream();
      body(payload);
      var rec = new MemoryStream();
      WriteRaw(rec, Name);
      rec.Write(BitConverter.GetBytes((int)payload.Length), 0, 4);
      payload.WriteTo(rec);
      FStream.WriteBuffer(rec.ToArray(), (int)rec.Length);
    }

    public override void DefineProperty(string Name, TReaderProc ReadData, TWriterProc WriteData, bool HasData)
    {
      if (HasData && WriteData != null)
        Record(Name, payload =>
        {
          Stream saved = FOut;
          FOut = payload;
          try { WriteData(this); }
          finally { FOut = saved; }
        });
    }

    public override void DefineBinaryProperty(string Name, TStreamProc ReadData, TStreamProc WriteData, bool HasData)
    {
      if (HasData && WriteData != null)
        Record(Name, payload =>
        {
          var data = new TMemoryStream();
          WriteData(data);
          byte[] b = data.Memory;
          payload.WriteByte((byte)TValueType.vaBinary);
          payload.Write(BitConverter.GetBytes(b.Length), 0, 4);
          payload.Write(b, 0, b.Length);
        });
    }

    void Tag(TValueType t) { FOut.WriteByte((byte)t); }

    public void WriteInteger(int Value) { Tag(TValueType.vaInt32); FOut.Write(BitConverter.GetBytes(Value), 0, 4); }
    public void WriteBoolean(bool Value) { Tag(Value ? TValueType.vaTrue : TValueType.vaFalse); }
    public void WriteString(string Value) { Tag(TValueType.vaString); WriteRaw(FOut, Value); }
    public void WriteIdent(string Ident) { Tag(TValueType.vaIdent); WriteRaw(FOut, Ident); }
    public void WriteFloat(double Value) { Tag(TValueType.vaExtended); FOut.Write(BitConverter.GetBytes(Value), 0, 8); }
    public void WriteCurrency(decimal Value) { Tag(TValueType.vaCurrency); FOut.Write(BitConverter.GetBytes((double)Value), 0, 8); }
    public void WriteListBegin() { Tag(TValueType.vaList); }
    public void WriteListEnd() { Tag(TValueType.vaNull); }
  }

  /// <summary>Reads DefineProperties data back.</summary>
  public partial class TReader : TFiler
  {
    // The stored property being read: DefineProperties is asked once per stored property, and
    // the definition of that name reads it at once, as the instance's definitions may depend on
    // state set just before each one.
    string FPropName;
    object FPropValue;
    bool FPropRead;
    byte[] FBuf;
    int FPos, FEnd;

    public TReader(TStream Stream) : base(Stream) { }

    string ReadRawFromStream()
    {
      int n = 0;
      if (FStream.Read(ref n) != 4)
        throw new EReadError("Stream read error");
      byte[] b = new byte[n];
      FStream.ReadBuffer(b, n);
      return Encoding.UTF8.GetString(b);
    }

    /// <summary>Hands one stored property to the instance's definition of that name; false when it has none.</summary>
    bool ReadDefined(object Instance, string Name, object Value)
    {
      FPropName = Name;
      FPropValue = Value;
      FPropRead = false;
      try
      {
        if (Instance is TPersistent p) p.DefineProperties(this);
        else if (Instance is TComponent c) c.DefineProperties(this);
      }
      finally
      {
        FPropName = null;
      }
      return FPropRead;
    }

    /// <summary>Reads the records written for the instance, handing each to its definition.</summary>
    public void ReadData(object Instance)
    {
      if (FText != null)
      {
        ReadTextData(Instance);
        return;
      }
      while (true)
      {
        string name = ReadRawFromStream();
        if (name.Length == 0)
          break;
        int len = 0;
        FStream.Read(ref len);
        byte[] payload = new byte[len];
        FStream.ReadBuffer(payload, len);
        if (!ReadDefined(Instance, name, payload))
          throw new EReadError("Error reading " + name + ": property does not exist");
      }
    }

    bool Matches(string Name)
    {
      return FPropName != null && !FPropRead && string.Equals(Name, FPropName, StringComparison.OrdinalIgnoreCase);
    }

    void Load(byte[] payload)
    {
      FBuf = payload;
      FPos = 0;
      FEnd = payload.Length;
    }

    public override void DefineProperty(string Name, TReaderProc ReadData, TWriterProc WriteData, bool HasData)
    {
      if (ReadData == null || !Matches(Name))
        return;
      FPropRead = true;
      Load(FPropValue as byte[] ?? EncodeText(FPropValue));
      ReadData(this);
    }

    public override void DefineBinaryProperty(string Name, TStreamProc ReadData, TStreamProc WriteData, bool HasData)
    {
      if (ReadData == null || !Matches(Name))
        return;
      FPropRead = true;
      byte[] data;
      if (FPropValue is byte[] payload)
      {
        Load(payload);
        Expect(TValueType.vaBinary);
        data = Bytes(Int32());
      }
      else
        data = BinaryOfText(FPropValue);
      var stream = new TMemoryStream();
      stream.WriteBuffer(data, data.Length);
      stream.Position = 0;
      ReadData(stream);
    }

    byte[] Bytes(int n)
    {
      if (FPos + n > FEnd)
        throw new EReadError("Stream read error");
      byte[] b = new byte[n];
      Array.Copy(FBuf, FPos, b, 0, n);
      FPos += n;
      return b;
    }

    int Int32() { return BitConverter.ToInt32(Bytes(4), 0); }
    string Raw() { return Encoding.UTF8.GetString(Bytes(Int32())); }

    public TValueType NextValue()
    {
      if (FPos >= FEnd)
        throw new EReadError("Stream read error");
      return (TValueType)FBuf[FPos];
    }

    TValueType ReadValue()
    {
      TValueType t = NextValue();
      FPos++;
      return t;
    }

    void Expect(TValueType t)
    {
      if (ReadValue() != t)
        throw new EReadError("Invalid property value");
    }

    public int ReadInteger() { Expect(TValueType.vaInt32); return Int32(); }
    public string ReadString() { Expect(TValueType.vaString); return Raw(); }
    public string ReadIdent() { Expect(TValueType.vaIdent); return Raw(); }
    public double ReadFloat() { Expect(TValueType.vaExtended); return BitConverter.ToDouble(Bytes(8), 0); }
    public decimal ReadCurrency() { Expect(TValueType.vaCurrency); return (decimal)BitConverter.ToDouble(Bytes(8), 0); }

    public bool ReadBoolean()
    {
      TValueType t = ReadValue();
      if (t != TValueType.vaTrue && t != TValueType.vaFalse)
        throw new EReadError("Invalid property value");
      return t == TValueType.vaTrue;
    }

    public void ReadListBegin() { Expect(TValueType.vaList); }
    public void ReadListEnd() { Expect(TValueType.vaNull); }
    public bool EndOfList() { return NextValue() == TValueType.vaNull; }
  }
}
