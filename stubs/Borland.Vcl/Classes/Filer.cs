// Stand-in for Borland.Vcl.Classes: the filer. A component's DefineProperties data is written as
// records, each its property name, its length and its values; each value is a tag byte and its
// data. This is the stand-in's own simple binary format, read back by TReader. Outside
// DefineProperties a reader or writer made on a stream reads and writes values on the stream
// itself. A collection is vaCollection, then per item a vaList of the item's stored properties,
// each a record (a short name: a length byte and UTF-8, the value's length, the value), vaNull
// after each item and after the last; a record the item's DefineProperties does not take sets the
// published property of that name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using Borland.Vcl.TypInfo;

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
    // Set while the records written are a collection item's properties (short names, written to
    // Out), with the dotted path of the sub-object they belong to.
    bool FInItem;
    string FPrefix = "";

    public TWriter(TStream Stream) : base(Stream) { }

    /// <summary>A writer on Stream; BufSize is the size of the real filer's buffer (this one writes at once).</summary>
    public TWriter(TStream Stream, int BufSize) : base(Stream) { }

    /// <summary>Where values go: the record being built, else the stream.</summary>
    Stream Out { get { return FOut ?? FStream.BaseStream; } }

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
      bool inItem = FInItem;
      string prefix = FPrefix;
      FInItem = false;
      FPrefix = "";
      try { body(payload); }
      finally { FInItem = inItem; FPrefix = prefix; }
      var rec = new MemoryStream();
      if (FInItem)
      {
        byte[] name = Encoding.UTF8.GetBytes(FPrefix + Name);
        if (name.Length == 0 || name.Length > 255)
          throw new EFilerError("Invalid property name " + FPrefix + Name);
        rec.WriteByte((byte)name.Length);
        rec.Write(name, 0, name.Length);
      }
      else
        WriteRaw(rec, Name);
      rec.Write(BitConverter.GetBytes((int)payload.Length), 0, 4);
      payload.WriteTo(rec);
      Out.Write(rec.ToArray(), 0, (int)rec.Length);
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

    void Tag(TValueType t) { Out.WriteByte((byte)t); }

    public void WriteInteger(int Value) { Tag(TValueType.vaInt32); Out.Write(BitConverter.GetBytes(Value), 0, 4); }
    public void WriteBoolean(bool Value) { Tag(Value ? TValueType.vaTrue : TValueType.vaFalse); }
    public void WriteString(string Value) { Tag(TValueType.vaString); WriteRaw(Out, Value); }
    public void WriteIdent(string Ident) { Tag(TValueType.vaIdent); WriteRaw(Out, Ident); }
    public void WriteFloat(double Value) { Tag(TValueType.vaExtended); Out.Write(BitConverter.GetBytes(Value), 0, 8); }
    public void WriteCurrency(decimal Value) { Tag(TValueType.vaCurrency); Out.Write(BitConverter.GetBytes((double)Value), 0, 8); }
    public void WriteListBegin() { Tag(TValueType.vaList); }
    public void WriteListEnd() { Tag(TValueType.vaNull); }

    void WriteInt64(long Value) { Tag(TValueType.vaInt64); Out.Write(BitConverter.GetBytes(Value), 0, 8); }

    /// <summary>
    ///  Writes a component as the clipboard keeps it: its class name, then, as a list, its stored
    ///  published properties and the records of its DefineProperties (as a collection item's).
    /// </summary>
    internal void WriteComponent(TComponent Component)
    {
      WriteRaw(Out, Component.GetType().Name);
      Component.SetState(TComponentState.csWriting, true);
      try
      {
        WriteListBegin();
        WriteProperties(Component, "");
        WriteListEnd();
      }
      finally { Component.SetState(TComponentState.csWriting, false); }
    }

    /// <summary>Writes the collection: vaCollection, each item's stored properties as a list, vaNull.</summary>
    public void WriteCollection(TCollection Value)
    {
      Tag(TValueType.vaCollection);
      if (Value != null)
        for (int i = 0; i < Value.Count; i++)
        {
          WriteListBegin();
          WriteProperties(Value.get_Items(i), "");
          WriteListEnd();
        }
      WriteListEnd();
    }

    /// <summary>
    ///  Writes an object's stored published properties as records (a sub-object's under the dotted
    ///  path), then the records of its DefineProperties.
    /// </summary>
    void WriteProperties(object Instance, string Prefix)
    {
      bool inItem = FInItem;
      string prefix = FPrefix;
      FInItem = true;
      FPrefix = Prefix;
      try
      {
        foreach (MemberInfo m in Borland.Vcl.TypInfo.Unit.GetPropInfos(Instance.GetType()))
        {
          var p = (PropertyInfo)m;
          // The collection item's own members (Collection, Index, DisplayName) are not published;
          // a handle is a run-time identity, never stored.
          if (p.DeclaringType == typeof(TCollectionItem) || p.Name == "Handle" || !Borland.Vcl.TypInfo.Unit.IsStoredProp(Instance, m))
            continue;
          WriteProperty(Instance, p);
        }
        if (Instance is TPersistent persistent)
          persistent.DefineProperties(this);
        else if (Instance is TComponent component)
          component.DefineProperties(this);
      }
      finally
      {
        FInItem = inItem;
        FPrefix = prefix;
      }
    }

    void WriteProperty(object Instance, PropertyInfo p)
    {
      Type t = p.PropertyType;
      switch (TTypeInfoHelper.TypeKind(t))
      {
        case TTypeKind.tkClass:
          object v = p.GetValue(Instance, null);
          if (v is TStrings strings)
            Record(p.Name, payload =>
            {
              Stream saved = FOut;
              FOut = payload;
              try
              {
                WriteListBegin();
                for (int i = 0; i < strings.Count; i++) WriteString(strings.get_Strings(i));
                WriteListEnd();
              }
              finally { FOut = saved; }
            });
          else if (v is TCollection collection)
            Record(p.Name, payload =>
            {
              Stream saved = FOut;
              FOut = payload;
              try { WriteCollection(collection); }
              finally { FOut = saved; }
            });
          else if (v is TPersistent sub)
            WriteProperties(sub, FPrefix + p.Name + ".");
          return;
        case TTypeKind.tkInteger:
        case TTypeKind.tkChar:
        case TTypeKind.tkWChar:
        case TTypeKind.tkEnumeration:
        case TTypeKind.tkSet:
        case TTypeKind.tkInt64:
        case TTypeKind.tkFloat:
        case TTypeKind.tkLString:
        case TTypeKind.tkString:
        case TTypeKind.tkWString:
          if (!p.CanWrite)
            return;
          object value = p.GetValue(Instance, null);
          if (IsDefault(p, value))
            return;
          Record(p.Name, payload =>
          {
            Stream saved = FOut;
            FOut = payload;
            try { WriteValue(value); }
            finally { FOut = saved; }
          });
          return;
      }
    }

    /// <summary>Whether the value is the property's default: its [DefaultValue], else "" for a string and 0 for a float.</summary>
    static bool IsDefault(PropertyInfo p, object value)
    {
      var d = (System.ComponentModel.DefaultValueAttribute)Attribute.GetCustomAttribute(p, typeof(System.ComponentModel.DefaultValueAttribute));
      if (d != null)
        return Equals(d.Value, value) || (d.Value != null && value != null && d.Value.GetType() != value.GetType() &&
          (value is Enum || value.GetType().IsPrimitive) && (d.Value is Enum || d.Value.GetType().IsPrimitive) &&
          Convert.ToInt64(d.Value) == Convert.ToInt64(value));
      if (value is string s) return s.Length == 0;
      if (value is double f) return f == 0;
      if (value is float g) return g == 0;
      return false;
    }

    void WriteValue(object value)
    {
      switch (value)
      {
        case bool b: WriteBoolean(b); break;
        case string s: WriteString(s); break;
        case char c: WriteString(c.ToString()); break;
        case Enum e:
          if (!Attribute.IsDefined(e.GetType(), typeof(FlagsAttribute)) && Enum.IsDefined(e.GetType(), e))
            WriteIdent(e.ToString());
          else
            WriteInt64(Convert.ToInt64(e));
          break;
        case double d: WriteFloat(d); break;
        case float f: WriteFloat(f); break;
        case decimal m: WriteFloat((double)m); break;
        case Borland.Delphi.System.TDateTime dt: WriteFloat(dt); break;
        case long l: WriteInt64(l); break;
        case ulong ul: WriteInt64(unchecked((long)ul)); break;
        case uint ui: WriteInt64(ui); break;
        default: WriteInteger(Convert.ToInt32(value)); break;
      }
    }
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

    /// <summary>A reader on Stream; BufSize is the size of the real filer's buffer (this one reads no further than asked).</summary>
    public TReader(TStream Stream, int BufSize) : base(Stream) { }

    /// <summary>The control the component being read is put into (while a form file's components are read); else null.</summary>
    public Borland.Vcl.Controls.TWinControl Parent { get { return FParent; } }
    Borland.Vcl.Controls.TWinControl FParent;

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
      string savedName = FPropName;
      object savedValue = FPropValue;
      bool savedRead = FPropRead;
      FPropName = Name;
      FPropValue = Value;
      FPropRead = false;
      try
      {
        if (Instance is TPersistent p) p.DefineProperties(this);
        else if (Instance is TComponent c) c.DefineProperties(this);
        return FPropRead;
      }
      finally
      {
        FPropName = savedName;
        FPropValue = savedValue;
        FPropRead = savedRead;
      }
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
      byte[] buf = FBuf;
      int pos = FPos, end = FEnd;
      Load(FPropValue as byte[] ?? EncodeText(FPropValue));
      try { ReadData(this); }
      finally { FBuf = buf; FPos = pos; FEnd = end; }
    }

    public override void DefineBinaryProperty(string Name, TStreamProc ReadData, TStreamProc WriteData, bool HasData)
    {
      if (ReadData == null || !Matches(Name))
        return;
      FPropRead = true;
      byte[] data;
      if (FPropValue is byte[] payload)
      {
        byte[] buf = FBuf;
        int pos = FPos, end = FEnd;
        Load(payload);
        try
        {
          Expect(TValueType.vaBinary);
          data = Bytes(Int32());
        }
        finally { FBuf = buf; FPos = pos; FEnd = end; }
      }
      else
        data = BinaryOfText(FPropValue);
      var stream = new TMemoryStream();
      stream.WriteBuffer(data, data.Length);
      stream.Position = 0;
      ReadData(stream);
    }

    /// <summary>The next n bytes: of the stored property being read, else of the stream.</summary>
    byte[] Bytes(int n)
    {
      byte[] b = new byte[n];
      if (FBuf == null)
      {
        if (n > 0) FStream.ReadBuffer(b, n);
        return b;
      }
      if (n < 0 || FPos + n > FEnd)
        throw new EReadError("Stream read error");
      Array.Copy(FBuf, FPos, b, 0, n);
      FPos += n;
      return b;
    }

    int Int32() { return BitConverter.ToInt32(Bytes(4), 0); }
    string Raw() { return Encoding.UTF8.GetString(Bytes(Int32())); }

    public TValueType NextValue()
    {
      if (FBuf == null)
      {
        Stream s = FStream.BaseStream;
        int b = s.ReadByte();
        if (b < 0)
          throw new EReadError("Stream read error");
        s.Position--;
        return (TValueType)b;
      }
      if (FPos >= FEnd)
        throw new EReadError("Stream read error");
      return (TValueType)FBuf[FPos];
    }

    TValueType ReadValue()
    {
      return (TValueType)Bytes(1)[0];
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

    /// <summary>Reads a one-character string.</summary>
    public char ReadChar()
    {
      string s = ReadString();
      if (s.Length != 1)
        throw new EReadError("Invalid property value");
      return s[0];
    }

    /// <summary>Reads the next value's type; EReadError when it is not Value.</summary>
    public void CheckValue(TValueType Value)
    {
      if (ReadValue() != Value)
        throw new EReadError("Invalid property value");
    }

    /// <summary>
    ///  Reads Count raw bytes (no value type before them) into a word: the first two, little-endian;
    ///  bytes past the variable are read and dropped.
    /// </summary>
    public void Read(ref ushort Buf, int Count)
    {
      Buf = (ushort)RawValue(Count, 2);
    }

    /// <summary>Reads Count raw bytes into an integer: the first four, little-endian; bytes past it are read and dropped.</summary>
    public void Read(ref int Buf, int Count)
    {
      Buf = (int)RawValue(Count, 4);
    }

    uint RawValue(int Count, int Size)
    {
      byte[] b = Bytes(Count);
      uint v = 0;
      for (int i = Math.Min(Count, Size) - 1; i >= 0; i--)
        v = (v << 8) | b[i];
      return v;
    }

    /// <summary>
    ///  Reads the items of a collection written by TWriter.WriteCollection, after its vaCollection
    ///  (which the caller has read, for example with CheckValue), in place of the collection's items.
    /// </summary>
    public void ReadCollection(TCollection Value)
    {
      Value.BeginUpdate();
      try
      {
        Value.Clear();
        while (!EndOfList())
        {
          ReadListBegin();
          TCollectionItem item = Value.Add();
          ReadProperties(item);
          ReadListEnd();
        }
        ReadListEnd();
      }
      finally
      {
        Value.EndUpdate();
      }
    }

    /// <summary>
    ///  Reads a component that TWriter.WriteComponent wrote: a new one of the class of that name,
    ///  owned by Owner and put into Parent (when it is a control and Parent is given), with the
    ///  properties read.
    /// </summary>
    internal TComponent ReadComponent(System.ComponentModel.Component Owner, Borland.Vcl.Controls.TWinControl Parent)
    {
      Type t = Unit.FindClass(Raw());
      var c = (TComponent)t.GetConstructor(new[] { typeof(System.ComponentModel.Component) }).Invoke(new object[] { Owner });
      c.SetState(TComponentState.csLoading | TComponentState.csReading, true);
      if (c is Borland.Vcl.Controls.TControl ctl && Parent != null)
        ctl.Parent = Parent;
      FParent = Parent;
      ReadListBegin();
      ReadProperties(c);
      ReadListEnd();
      c.SetState(TComponentState.csReading, false);
      c.Loaded();
      return c;
    }

    /// <summary>Reads an item's property records up to the end of its list.</summary>
    void ReadProperties(object Instance)
    {
      while (!EndOfList())
      {
        int n = Bytes(1)[0];
        string path = Encoding.UTF8.GetString(Bytes(n));
        byte[] payload = Bytes(Int32());
        ReadProperty(Instance, path, payload);
      }
    }

    /// <summary>
    ///  Hands one property record to the DefineProperties of the object it belongs to (a dotted
    ///  path reaches a sub-object); one that is not defined there sets the published property.
    /// </summary>
    void ReadProperty(object Instance, string Path, byte[] Payload)
    {
      string[] parts = Path.Split('.');
      object target = Instance;
      for (int i = 0; i < parts.Length - 1 && target != null; i++)
      {
        MemberInfo sub = Borland.Vcl.TypInfo.Unit.GetPropInfo(target.GetType(), parts[i]);
        target = sub == null ? null : ((PropertyInfo)sub).GetValue(target, null);
      }
      string name = parts[parts.Length - 1];
      if (target == null)
        throw new EReadError("Error reading " + Path + ": property does not exist");
      if (ReadDefined(target, name, Payload))
        return;
      MemberInfo m = Borland.Vcl.TypInfo.Unit.GetPropInfo(target.GetType(), name);
      if (m == null)
        throw new EReadError("Error reading " + Path + ": property does not exist");
      byte[] buf = FBuf;
      int pos = FPos, end = FEnd;
      Load(Payload);
      try { ReadPropValue(target, (PropertyInfo)m); }
      finally { FBuf = buf; FPos = pos; FEnd = end; }
    }

    void ReadPropValue(object Instance, PropertyInfo p)
    {
      Type t = p.PropertyType;
      switch (NextValue())
      {
        case TValueType.vaList:
          var strings = p.GetValue(Instance, null) as TStrings;
          if (strings == null)
            throw new EReadError("Invalid property value: " + p.Name);
          ReadListBegin();
          strings.BeginUpdate();
          try
          {
            strings.Clear();
            while (!EndOfList())
              strings.Add(ReadString());
          }
          finally { strings.EndUpdate(); }
          ReadListEnd();
          return;
        case TValueType.vaCollection:
          var collection = p.GetValue(Instance, null) as TCollection;
          if (collection == null)
            throw new EReadError("Invalid property value: " + p.Name);
          CheckValue(TValueType.vaCollection);
          ReadCollection(collection);
          return;
      }
      object value;
      switch (ReadValue())
      {
        case TValueType.vaInt32: value = (long)Int32(); break;
        case TValueType.vaInt64: value = BitConverter.ToInt64(Bytes(8), 0); break;
        case TValueType.vaExtended: value = BitConverter.ToDouble(Bytes(8), 0); break;
        case TValueType.vaString: value = Raw(); break;
        case TValueType.vaIdent:
          string ident = Raw();
          if (!t.IsEnum)
            throw new EReadError("Invalid property value: " + p.Name);
          value = Enum.Parse(t, ident, true);
          break;
        case TValueType.vaTrue: value = true; break;
        case TValueType.vaFalse: value = false; break;
        default: throw new EReadError("Invalid property value: " + p.Name);
      }
      if (t.IsEnum)
        value = value is Enum ? value : Enum.ToObject(t, Convert.ToInt64(value));
      else if (t == typeof(char))
        value = value is string s && s.Length == 1 ? s[0] : Convert.ToChar(value);
      else if (t == typeof(Borland.Delphi.System.TDateTime))
        value = (Borland.Delphi.System.TDateTime)Convert.ToDouble(value);
      else if (t == typeof(uint))
        value = unchecked((uint)Convert.ToInt64(value));
      else if (t == typeof(ulong))
        value = unchecked((ulong)Convert.ToInt64(value));
      else
        value = Convert.ChangeType(value, t, System.Globalization.CultureInfo.InvariantCulture);
      p.SetValue(Instance, value, null);
    }
  }
}
