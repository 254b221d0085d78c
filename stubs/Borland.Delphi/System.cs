// Stand-in for Borland.Delphi.System, the Delphi-for-.NET runtime unit: the unit's start-up class
// and routines, class references (TClass), the attributes the compiler puts on resource strings,
// sets, subranges and aliases, the runtime's value types (TDateTime, Currency, LongBool), text
// files, and the members TObject adds to every .NET object (TObjectHelper; Free, null-safe, in
// scope everywhere as TObjectFree).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Threading;

[assembly: InternalsVisibleTo("ZALNETOR.Vcl")]

namespace Borland.Delphi.System
{
  public partial class Unit
  {
    static Unit()
    {
      FMainThread = Thread.CurrentThread;
      AppDomain.CurrentDomain.ProcessExit += (sender, e) => RunFinalization();
    }

    // ---- Strings (1-based, as in Pascal) ----

    /// <summary>The 1-based position of Substr in S; 0 when it is absent or empty.</summary>
    public static int Pos(string Substr, string S)
    {
      if (string.IsNullOrEmpty(Substr) || string.IsNullOrEmpty(S))
        return 0;
      return S.IndexOf(Substr, StringComparison.Ordinal) + 1;
    }

    /// <summary>Count characters of S from the 1-based Index; out-of-range parts are cut off.</summary>
    public static string Copy(string S, int Index, int Count)
    {
      if (S == null)
        return string.Empty;
      if (Index < 1)
        Index = 1;
      if (Index > S.Length || Count <= 0)
        return string.Empty;
      if (Count > S.Length - Index + 1)
        Count = S.Length - Index + 1;
      return S.Substring(Index - 1, Count);
    }

    /// <summary>Removes Count characters of S from the 1-based Index.</summary>
    public static void Delete(ref string S, int Index, int Count)
    {
      if (S == null || Index < 1 || Index > S.Length || Count <= 0)
        return;
      if (Count > S.Length - Index + 1)
        Count = S.Length - Index + 1;
      S = S.Remove(Index - 1, Count);
    }

    /// <summary>Upper case of an ASCII letter; every other character is returned unchanged.</summary>
    public static char UpCase(char Ch)
    {
      return Ch >= 'a' && Ch <= 'z' ? (char)(Ch - 32) : Ch;
    }

    /// <summary>Ordinal comparison: negative, zero or positive.</summary>
    public static int CompareStr(string S1, string S2)
    {
      return string.CompareOrdinal(S1 ?? string.Empty, S2 ?? string.Empty);
    }

    /// <summary>The bytes of a string in the system's ANSI code page.</summary>
    public static byte[] BytesOf(string Val)
    {
      return global::System.Text.Encoding.Default.GetBytes(Val ?? string.Empty);
    }

    // ---- Arithmetic ----

    public static double Sqrt(double X) { return Math.Sqrt(X); }
    public static double Sin(double X) { return Math.Sin(X); }
    public static double Cos(double X) { return Math.Cos(X); }

    /// <summary>The integer part of X, rounded toward zero.</summary>
    public static double Int(double X) { return Math.Truncate(X); }

    /// <summary>The fractional part of X (X - Int(X)).</summary>
    public static double Frac(double X) { return X - Math.Truncate(X); }

    static readonly Random FRandom = new Random();

    /// <summary>A random integer in 0 .. Range - 1.</summary>
    public static int Random(int Range)
    {
      if (Range <= 0)
        return 0;
      lock (FRandom)
        return FRandom.Next(Range);
    }

    // ---- Program, threads, files ----

    static readonly Thread FMainThread;

    /// <summary>The thread that started the runtime (the program's main thread).</summary>
    public static Thread MainThread()
    {
      return FMainThread;
    }

    /// <summary>True when the program is not an executable of its own (no entry point).</summary>
    public static bool IsLibrary()
    {
      Assembly entry = Assembly.GetEntryAssembly();
      return entry == null || entry.EntryPoint == null;
    }

    /// <summary>ParamStr(0) is the program's file; 1.. are the command-line parameters; "" past the end.</summary>
    public static string ParamStr(int Index)
    {
      string[] args = Environment.GetCommandLineArgs();
      if (Index == 0)
      {
        Assembly entry = Assembly.GetEntryAssembly();
        if (entry != null && !string.IsNullOrEmpty(entry.Location))
          return entry.Location;
        return args.Length > 0 ? Path.GetFullPath(args[0]) : string.Empty;
      }
      // Under a host (mono prog.exe ...) the first argument is the program itself.
      return Index > 0 && Index < args.Length ? args[Index] : string.Empty;
    }

    [ThreadStatic] static int FInOutRes;

    /// <summary>The error code of the last I/O routine (0 = success), cleared by reading it.</summary>
    public static int IOResult()
    {
      int result = FInOutRes;
      FInOutRes = 0;
      return result;
    }

    /// <summary>Creates one directory; a failure is kept for IOResult (183 exists, 3 no parent, 5 denied).</summary>
    public static void MkDir(string S)
    {
      try
      {
        string full = Path.GetFullPath(S);
        string parent = Path.GetDirectoryName(full.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
        if (Directory.Exists(full) || File.Exists(full))
          FInOutRes = 183;
        else if (parent != null && !Directory.Exists(parent))
          FInOutRes = 3;
        else
          Directory.CreateDirectory(full);
      }
      catch (UnauthorizedAccessException)
      {
        FInOutRes = 5;
      }
      catch (ArgumentException)
      {
        FInOutRes = 123;
      }
      catch (IOException)
      {
        FInOutRes = 5;
      }
    }

    /// <summary>Opens a text file for writing, emptying it.</summary>
    public static void Rewrite(Text F)
    {
      F.Rewrite();
    }

    /// <summary>Closes a text file.</summary>
    public static void CloseFile(Text F)
    {
      F.Close();
    }

    // ---- Exceptions ----

    [ThreadStatic] static object FExceptObject;

    /// <summary>The exception being handled (set on entry to an except block, cleared at its end).</summary>
    public static object ExceptObject
    {
      get { return FExceptObject; }
      set { FExceptObject = value; }
    }

    // ---- Class references ----

    /// <summary>The class reference of an object (its own factory where it has one).</summary>
    public static TClass ClassOf(object Obj)
    {
      return TClass.ClassOf(Obj.GetType());
    }

    // ---- Strings, rounding and sets ----

    // Stores a character into a string at a 0-based index (S[Index + 1] := Ch).
    public static void SetChar(ref string S, int Index, char Ch)
    {
      if (S == null || Index < 0 || Index >= S.Length)
        throw new IndexOutOfRangeException();
      char[] chars = S.ToCharArray();
      chars[Index] = Ch;
      S = new string(chars);
    }

    // Round: the nearest integer, halves to even.
    public static long Round(double X)
    {
      return (long)Math.Round(X, MidpointRounding.ToEven);
    }

    // Converts a set value between two layouts: bits of the source's low bound move to the target's
    // low bound and are cut to the target's size in bytes.
    public static ulong ConvertSet(ulong Value, int SrcSize, int SrcLow, int DstSize, int DstLow)
    {
      int shift = SrcLow - DstLow;
      ulong result = shift >= 0 ? Value << shift : Value >> -shift;
      if (DstSize < 8)
        result &= (1UL << (DstSize * 8)) - 1;
      return result;
    }

    /// <summary>The text of a length-prefixed Pascal short string (one byte per character).</summary>
    public static string ShortStringToString(byte[] S)
    {
      if (S == null || S.Length == 0)
        return string.Empty;
      int len = Math.Min(S[0], S.Length - 1);
      char[] chars = new char[len];
      for (int i = 0; i < len; i++)
        chars[i] = (char)S[i + 1];
      return new string(chars);
    }

    // ---- Resource strings ----

    static readonly Dictionary<string, ResourceSet> FResourceSets = new Dictionary<string, ResourceSet>();

    /// <summary>
    ///  A resource string "Unit.Name:Ident": looked up in the resource named after the unit in the
    ///  unit's assembly (by the whole key, then by Ident); Ident itself when there is none.
    /// </summary>
    public static string LoadResString(Type UnitType, string Key)
    {
      int colon = Key == null ? -1 : Key.IndexOf(':');
      string ident = colon < 0 ? Key : Key.Substring(colon + 1);
      string unitName = colon > 0 ? Key.Substring(0, colon) : UnitType == null ? null : UnitType.Namespace;
      ResourceSet set = unitName == null || UnitType == null ? null : FindResourceSet(UnitType.Assembly, unitName);
      if (set != null)
      {
        string text = set.GetString(Key, true) ?? set.GetString(ident, true);
        if (text != null)
          return text;
      }
      return ident ?? string.Empty;
    }

    /// <summary>A resource string held as a Pascal short string constant: its text.</summary>
    public static string LoadResString(byte[] Ident)
    {
      return ShortStringToString(Ident);
    }

    static ResourceSet FindResourceSet(Assembly asm, string unitName)
    {
      string cacheKey = asm.FullName + "|" + unitName;
      lock (FResourceSets)
      {
        ResourceSet set;
        if (FResourceSets.TryGetValue(cacheKey, out set))
          return set;
        string wanted = unitName + ".resources";
        string found = null;
        foreach (string name in asm.GetManifestResourceNames())
          if (string.Equals(name, wanted, StringComparison.OrdinalIgnoreCase))
          {
            found = name;
            break;
          }
        if (found == null)
          foreach (string name in asm.GetManifestResourceNames())
            if (name.StartsWith(unitName + ".", StringComparison.OrdinalIgnoreCase) && name.EndsWith(".resources", StringComparison.OrdinalIgnoreCase)
                && name.Length - unitName.Length - ".resources".Length - 1 > 0
                && name.Substring(unitName.Length + 1, name.Length - unitName.Length - 1 - ".resources".Length).IndexOf('.') < 0)
            {
              found = name;
              break;
            }
        if (found != null)
        {
          Stream stream = asm.GetManifestResourceStream(found);
          if (stream != null)
            set = new ResourceSet(stream);
        }
        FResourceSets[cacheKey] = set;
        return set;
      }
    }

    // ---- Unit finalization ----

    /// <summary>The finalization routines of the started units, run in reverse order at exit.</summary>
    public static _FinalizeHandler finalization_procs;

    // Registers a unit's finalization routine (finalization_procs += Handler).
    public static void AddFinalization(_FinalizeHandler Handler)
    {
      finalization_procs += Handler;
    }

    static void RunFinalization()
    {
      _FinalizeHandler procs = finalization_procs;
      finalization_procs = null;
      if (procs == null)
        return;
      Delegate[] list = procs.GetInvocationList();
      for (int i = list.Length - 1; i >= 0; i--)
        ((_FinalizeHandler)list[i])();
    }
  }

  /// <summary>A unit's finalization routine.</summary>
  public delegate void _FinalizeHandler();

  /// <summary>
  ///  A date and time: days since 1899-12-30 in the whole part, the time of day in the fraction.
  ///  Converts to and from double freely, so arithmetic and comparisons work on the day count.
  /// </summary>
  public struct TDateTime
  {
    readonly double FValue;

    public TDateTime(double Value) { FValue = Value; }

    public static implicit operator double(TDateTime D) { return D.FValue; }
    public static implicit operator TDateTime(double D) { return new TDateTime(D); }

    public override bool Equals(object obj) { return obj is TDateTime d && d.FValue == FValue; }
    public override int GetHashCode() { return FValue.GetHashCode(); }
    public override string ToString() { return FValue.ToString(global::System.Globalization.CultureInfo.InvariantCulture); }
  }

  /// <summary>
  ///  A fixed-point money amount with four decimal places. Converts implicitly from decimal and
  ///  whole numbers, explicitly from and to double; compares and computes as a decimal.
  /// </summary>
  public struct Currency
  {
    readonly decimal FValue;

    public Currency(decimal Value) { FValue = Math.Round(Value, 4, MidpointRounding.ToEven); }

    public static implicit operator Currency(decimal D) { return new Currency(D); }
    public static implicit operator Currency(int I) { return new Currency(I); }
    public static implicit operator Currency(long I) { return new Currency(I); }
    public static explicit operator Currency(double D) { return new Currency((decimal)D); }
    public static implicit operator decimal(Currency C) { return C.FValue; }
    public static explicit operator double(Currency C) { return (double)C.FValue; }

    public static Currency operator +(Currency A, Currency B) { return new Currency(A.FValue + B.FValue); }
    public static Currency operator -(Currency A, Currency B) { return new Currency(A.FValue - B.FValue); }
    public static Currency operator -(Currency A) { return new Currency(-A.FValue); }
    public static Currency operator *(Currency A, Currency B) { return new Currency(A.FValue * B.FValue); }
    public static Currency operator /(Currency A, Currency B) { return new Currency(A.FValue / B.FValue); }
    public static bool operator ==(Currency A, Currency B) { return A.FValue == B.FValue; }
    public static bool operator !=(Currency A, Currency B) { return A.FValue != B.FValue; }
    public static bool operator <(Currency A, Currency B) { return A.FValue < B.FValue; }
    public static bool operator >(Currency A, Currency B) { return A.FValue > B.FValue; }
    public static bool operator <=(Currency A, Currency B) { return A.FValue <= B.FValue; }
    public static bool operator >=(Currency A, Currency B) { return A.FValue >= B.FValue; }

    public override bool Equals(object obj) { return obj is Currency c && c.FValue == FValue; }
    public override int GetHashCode() { return FValue.GetHashCode(); }
    public override string ToString() { return FValue.ToString(global::System.Globalization.CultureInfo.InvariantCulture); }
  }

  /// <summary>
  ///  A 4-byte Windows boolean (BOOL): zero is false, anything else true. Converts to and from bool,
  ///  and explicitly from and to int; two values are equal when both are true or both false.
  /// </summary>
  public struct LongBool
  {
    readonly int FValue;

    public LongBool(int Value) { FValue = Value; }

    public static implicit operator bool(LongBool B) { return B.FValue != 0; }
    public static implicit operator LongBool(bool B) { return new LongBool(B ? -1 : 0); }
    public static explicit operator LongBool(int I) { return new LongBool(I); }
    public static explicit operator int(LongBool B) { return B.FValue; }

    public static bool operator ==(LongBool A, LongBool B) { return (A.FValue != 0) == (B.FValue != 0); }
    public static bool operator !=(LongBool A, LongBool B) { return (A.FValue != 0) != (B.FValue != 0); }

    public override bool Equals(object obj) { return obj is LongBool b && b == this; }
    public override int GetHashCode() { return FValue != 0 ? 1 : 0; }
    public override string ToString() { return FValue != 0 ? "True" : "False"; }
  }

  /// <summary>Marks a double as Delphi's 10-byte Extended type.</summary>
  [AttributeUsage(AttributeTargets.All)]
  public class ExtendedAttribute : Attribute { }

  /// <summary>The base of a type declared as a distinct copy of another ("type X = type Y").</summary>
  public class TUniqueTypeModifier { }

  /// <summary>A string of one-byte (ANSI) characters, held as its bytes.</summary>
  public struct AnsiString
  {
    public byte[] Data;
  }

  /// <summary>A one-byte (ANSI) character.</summary>
  public struct AnsiChar
  {
    public byte Value;
  }

  /// <summary>A method pointer: the method (Code) and the object it is called on (Data).</summary>
  public struct TMethod
  {
    public MethodInfo Code;
    public object Data;

    public static implicit operator TMethod(Delegate D)
    {
      TMethod m;
      m.Code = D == null ? null : D.Method;
      m.Data = D == null ? null : D.Target;
      return m;
    }

    /// <summary>True when there is a method to call (and an object for an instance method).</summary>
    public bool CanInvoke()
    {
      return Code != null && (Code.IsStatic || Data != null);
    }

    /// <summary>Calls the method with the arguments; returns its result.</summary>
    public object Invoke(params object[] Args)
    {
      return Code.Invoke(Data, Args);
    }
  }

  /// <summary>
  ///  A class reference (metaclass). The library's factories derive from it and set
  ///  FInstanceTypeHandle (and FClassParent) in their constructors.
  /// </summary>
  public class TClass
  {
    protected RuntimeTypeHandle FInstanceTypeHandle;
    protected TClass FClassParent;
    static readonly List<TClass> Known = new List<TClass>();

    public TClass()
    {
      lock (Known)
        Known.Add(this);
    }

    internal TClass(Type type) : this()
    {
      FInstanceTypeHandle = type.TypeHandle;
    }

    public Type InstanceType()
    {
      return Type.GetTypeFromHandle(FInstanceTypeHandle);
    }

    public TClass ClassParent
    {
      get
      {
        if (FClassParent != null)
          return FClassParent;
        Type t = InstanceType();
        return t == null || t.BaseType == null ? null : ClassOf(t.BaseType);
      }
    }

    /// <summary>Creates an object of the referenced class.</summary>
    public virtual object CreateInstance()
    {
      return Activator.CreateInstance(InstanceType(), true);
    }

    /// <summary>The class reference of a type: its own factory where it has one.</summary>
    public static TClass ClassOf(Type type)
    {
      lock (Known)
        foreach (TClass c in Known)
          if (c.FInstanceTypeHandle.Equals(type.TypeHandle) && c.GetType().DeclaringType == type)
            return c;
      foreach (Type nested in type.GetNestedTypes(BindingFlags.Public | BindingFlags.NonPublic))
        if (typeof(TClass).IsAssignableFrom(nested) && !nested.IsAbstract && nested.GetConstructor(Type.EmptyTypes) != null)
        {
          RuntimeHelpers.RunClassConstructor(nested.TypeHandle);
          lock (Known)
            foreach (TClass c in Known)
              if (c.GetType() == nested)
                return c;
          return (TClass)Activator.CreateInstance(nested, true);
        }
      lock (Known)
        foreach (TClass c in Known)
          if (c.FInstanceTypeHandle.Equals(type.TypeHandle))
            return c;
      // Every class reference the code names is a ComponentClass (the base of all its factories).
      return new ComponentClass(type);
    }
  }

  /// <summary>A class reference to a component class.</summary>
  public class ComponentClass : TClass
  {
    public ComponentClass() { }
    internal ComponentClass(Type type) : base(type) { }

    /// <summary>Creates a component of the referenced class with the given owner.</summary>
    public virtual object CreateInstance(global::System.ComponentModel.Component AOwner)
    {
      return Activator.CreateInstance(InstanceType(), new object[] { AOwner });
    }
  }

  /// <summary>Marks a constant as the key of a resource string.</summary>
  [AttributeUsage(AttributeTargets.All)]
  public class TResourceKeyStringAttribute : Attribute { }

  /// <summary>Names the element type of a set type.</summary>
  [AttributeUsage(AttributeTargets.All)]
  public class TSetElementTypeAttribute : Attribute
  {
    public TSetElementTypeAttribute(Type elementType) { ElementType = elementType; }
    public Type ElementType;
  }

  /// <summary>Marks a subrange type.</summary>
  [AttributeUsage(AttributeTargets.All)]
  public class TSubrangeAttribute : Attribute { }

  /// <summary>The bounds of an unsigned subrange type.</summary>
  [AttributeUsage(AttributeTargets.All)]
  public class TUnsignedSubrangeAttribute : Attribute
  {
    public TUnsignedSubrangeAttribute(ulong low, ulong high, Type baseType) { Low = low; High = high; BaseType = baseType; }
    public ulong Low, High;
    public Type BaseType;
  }

  /// <summary>The bounds of a signed subrange type.</summary>
  [AttributeUsage(AttributeTargets.All)]
  public class TSignedSubrangeAttribute : Attribute
  {
    public TSignedSubrangeAttribute(long low, long high, Type baseType) { Low = low; High = high; BaseType = baseType; }
    public long Low, High;
    public Type BaseType;
  }

  /// <summary>Names the Delphi type that a .NET type stands for.</summary>
  [AttributeUsage(AttributeTargets.All)]
  public class TAliasTypeAttribute : Attribute
  {
    public TAliasTypeAttribute(Type aliasOf) { AliasOf = aliasOf; }
    public Type AliasOf;
  }

  /// <summary>
  ///  A text file variable. FileName names the file Rewrite opens; a device (a printer) derives
  ///  from it and overrides Rewrite and Close to write elsewhere.
  /// </summary>
  public class Text
  {
    public string FileName;
    protected TextWriter FWriter;

    /// <summary>Opens the file for writing, emptying it.</summary>
    public virtual void Rewrite()
    {
      if (string.IsNullOrEmpty(FileName))
        throw new IOException("File not assigned");
      Close();
      FWriter = new StreamWriter(FileName, false, global::System.Text.Encoding.Default);
    }

    /// <summary>Flushes and closes the file.</summary>
    public virtual void Close()
    {
      if (FWriter != null)
        FWriter.Dispose();
      FWriter = null;
    }

    TextWriter Writer()
    {
      if (FWriter == null)
        throw new IOException("File not open for output");
      return FWriter;
    }

    /// <summary>Write(F, S:Width): S right-aligned in Width characters.</summary>
    public Text WriteWideString(string S, int Width)
    {
      Writer().Write((S ?? string.Empty).PadLeft(Width));
      return this;
    }

    /// <summary>Ends the line.</summary>
    public Text WriteLn()
    {
      Writer().WriteLine();
      return this;
    }
  }

  /// <summary>The members that Delphi's TObject adds to every .NET object.</summary>
  public static class TObjectHelper
  {
    /// <summary>Destroys the object: disposes it when it is disposable; null is ignored.</summary>
    public static void Free(this object self)
    {
      if (self is IDisposable d)
        d.Dispose();
    }

    /// <summary>Calls the object's handler of the message, else its DefaultHandler.</summary>
    public static void Dispatch(object self, ref Borland.Vcl.Messages.TMessage Message)
    {
      if (!MessageDispatcher.Dispatch(self, Message) && self is Borland.Vcl.Controls.TControl c)
        c.DefaultHandler(ref Message);
    }

    public static string ClassName(object self)
    {
      return self is TClass c ? c.InstanceType().Name : self.GetType().Name;
    }

    /// <summary>The class an object is, or the class a class reference stands for.</summary>
    static Type TypeOf(object self)
    {
      return self is TClass c ? c.InstanceType() : self.GetType();
    }

    /// <summary>The class reference of an object: its class's own factory where it has one.</summary>
    public static ComponentClass ClassType(this object self)
    {
      TClass c = TClass.ClassOf(self.GetType());
      return c as ComponentClass ?? new ComponentClass(self.GetType());
    }

    /// <summary>True when the class name is Name (case-insensitive).</summary>
    public static bool ClassNameIs(object self, string Name)
    {
      return string.Equals(ClassName(self), Name, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>The class reference of the parent class; null for the root.</summary>
    public static ComponentClass ClassParent(object self)
    {
      TClass parent = self is TClass c ? c.ClassParent : self.GetType().BaseType == null ? null : TClass.ClassOf(self.GetType().BaseType);
      return parent == null ? null : parent as ComponentClass ?? new ComponentClass(parent.InstanceType());
    }

    /// <summary>The type information of the class.</summary>
    public static Type ClassInfo(object self)
    {
      return TypeOf(self);
    }

    /// <summary>True when the class is AClass or derives from it.</summary>
    public static bool InheritsFrom(object self, TClass AClass)
    {
      return AClass != null && AClass.InstanceType().IsAssignableFrom(TypeOf(self));
    }

    const BindingFlags AllInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>The method called AName (case-insensitive), most derived first; null when none.</summary>
    public static MemberInfo MethodAddress(object self, string AName)
    {
      for (Type t = TypeOf(self); t != null; t = t.BaseType)
        foreach (MethodInfo m in t.GetMethods(AllInstance | BindingFlags.DeclaredOnly))
          if (string.Equals(m.Name, AName, StringComparison.OrdinalIgnoreCase))
            return m;
      return null;
    }

    /// <summary>The name of a method of the class; "" when ACode is not one.</summary>
    public static string MethodName(object self, MemberInfo ACode)
    {
      return ACode != null && ACode.DeclaringType != null && ACode.DeclaringType.IsAssignableFrom(TypeOf(self)) ? ACode.Name : string.Empty;
    }

    /// <summary>The value of the object's field called AName (case-insensitive); null when none.</summary>
    public static object FieldAddress(object self, string AName)
    {
      for (Type t = self.GetType(); t != null; t = t.BaseType)
        foreach (FieldInfo f in t.GetFields(AllInstance | BindingFlags.DeclaredOnly))
          if (string.Equals(f.Name, AName, StringComparison.OrdinalIgnoreCase))
            return f.GetValue(self);
      return null;
    }

    /// <summary>
    ///  Dispatch of a message held as an object: a TMessage goes through Dispatch above; another
    ///  message record (with a Msg field) goes to the handler of its Msg that takes its type.
    /// </summary>
    public static void Dispatch(object self, ref object Message)
    {
      if (Message is Borland.Vcl.Messages.TMessage m)
      {
        Dispatch(self, ref m);
        Message = m;
        return;
      }
      FieldInfo msg = Message == null ? null : Message.GetType().GetField("Msg");
      if (msg == null)
        return;
      MethodInfo handler = MessageDispatcher.Find(self.GetType(), Convert.ToInt32(msg.GetValue(Message)));
      if (handler == null)
        return;
      Type p = handler.GetParameters()[0].ParameterType;
      if (!(p.IsByRef ? p.GetElementType() : p).IsInstanceOfType(Message))
        return;
      object[] args = { Message };
      handler.Invoke(self, args);
      Message = args[0];
    }
  }
}

namespace Borland.Delphi.System
{
  /// <summary>Marks a method as the handler of the window message with this id.</summary>
  [AttributeUsage(AttributeTargets.Method)]
  public class MessageMethodAttribute : Attribute
  {
    public MessageMethodAttribute(int id) { ID = id; }
    public MessageMethodAttribute(long id) { ID = unchecked((int)id); }
    public int ID;
  }

  /// <summary>Finds and calls message handlers, as TObject.Dispatch does.</summary>
  public static class MessageDispatcher
  {
    static readonly Dictionary<KeyValuePair<Type, int>, MethodInfo> Cache = new Dictionary<KeyValuePair<Type, int>, MethodInfo>();

    /// <summary>The handler of message id in type t, searching from t up to its bases; null if none.</summary>
    public static MethodInfo Find(Type t, int id)
    {
      var key = new KeyValuePair<Type, int>(t, id);
      lock (Cache)
      {
        MethodInfo found;
        if (Cache.TryGetValue(key, out found))
          return found;
        for (Type c = t; c != null && found == null; c = c.BaseType)
          foreach (MethodInfo m in c.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
          {
            var a = (MessageMethodAttribute)Attribute.GetCustomAttribute(m, typeof(MessageMethodAttribute), false);
            if (a != null && a.ID == id && m.GetParameters().Length == 1)
            {
              found = m;
              break;
            }
          }
        Cache[key] = found;
        return found;
      }
    }

    /// <summary>
    ///  Calls the handler of the message's id (a TMessage parameter gets the message itself, a
    ///  cracker parameter a cracker over it); returns false when the object has none.
    /// </summary>
    public static bool Dispatch(object self, Borland.Vcl.Messages.TMessage message)
    {
      MethodInfo m = Find(self.GetType(), message.Msg);
      if (m == null)
        return false;
      Type p = m.GetParameters()[0].ParameterType;
      if (p.IsByRef) p = p.GetElementType();
      object arg = p.IsInstanceOfType(message) ? message : Activator.CreateInstance(p, message);
      try
      {
        m.Invoke(self, new object[] { arg });
      }
      catch (TargetInvocationException e)
      {
        global::System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
      }
      return true;
    }
  }
}

/// <summary>
///  TObject.Free on every object, in scope everywhere as Delphi's System unit is (members that the
///  library's objects declare themselves come first): frees the object; null is ignored.
/// </summary>
public static class TObjectFree
{
  public static void Free(this object self)
  {
    Borland.Delphi.System.TObjectHelper.Free(self);
  }
}
