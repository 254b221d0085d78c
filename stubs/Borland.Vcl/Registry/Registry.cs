// Stand-in for Borland.Vcl.Registry: TRegistry (a current key under a root key, opened by path),
// TRegIniFile (the registry read like an INI file: sections are subkeys of the current key,
// idents are values) with its class reference, and TRegistryIniFile (a TCustomIniFile over a
// TRegIniFile). All of it hands on to Microsoft.Win32.Registry, which Mono keeps in files.
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.Win32;
using Borland.Vcl.Classes;
using Borland.Vcl.IniFiles;

namespace Borland.Vcl.Registry
{
  public partial class Unit
  {
    static Unit() { }
  }

  /// <summary>Raised when the registry refuses a read or a write.</summary>
  public class ERegistryException : Exception { public ERegistryException(string message) : base(message) { } }

  /// <summary>
  ///  Access to the registry: a root key (one of the HKEY_* values) and a current key opened below
  ///  it. A path starting with a backslash is taken from the root, any other from the current key.
  /// </summary>
  public class TRegistry : IDisposable
  {
    // Access rights, as the Windows API numbers them.
    const uint KEY_SET_VALUE = 0x0002;
    const uint KEY_CREATE_SUB_KEY = 0x0004;
    const uint KEY_READ = 0x20019;
    const uint KEY_ALL_ACCESS = 0xF003F;

    uint FRootKey = Borland.Vcl.Windows.Unit.HKEY_CURRENT_USER;
    uint FAccess;
    RegistryKey FRootHandle;
    bool FRemote;
    RegistryKey FCurrentKey;
    string FCurrentPath = "";

    public TRegistry() : this(KEY_ALL_ACCESS) { }

    public TRegistry(uint AAccess)
    {
      FAccess = AAccess;
    }

    /// <summary>The root key; changing it closes the current key.</summary>
    [Borland.Vcl.Windows.HKEY]
    public uint RootKey
    {
      get { return FRootKey; }
      [param: Borland.Vcl.Windows.HKEY]
      set
      {
        if (value == FRootKey && !FRemote)
          return;
        CloseKey();
        CloseRoot();
        FRootKey = value;
      }
    }

    /// <summary>The rights keys are opened with; without KEY_SET_VALUE or KEY_CREATE_SUB_KEY they are read-only.</summary>
    public uint Access { get { return FAccess; } set { FAccess = value; } }

    /// <summary>The path of the current key below the root ("" when none is open).</summary>
    public string CurrentPath { get { return FCurrentPath; } }

    bool Writable { get { return (FAccess & (KEY_SET_VALUE | KEY_CREATE_SUB_KEY)) != 0; } }

    /// <summary>The root key's registry object, opened on first use.</summary>
    internal RegistryKey RootHandle
    {
      get
      {
        if (FRootHandle == null)
          FRootHandle = BaseKey(FRootKey);
        return FRootHandle;
      }
    }

    static RegistryKey BaseKey(uint Key)
    {
      switch (Key)
      {
        case Borland.Vcl.Windows.Unit.HKEY_CLASSES_ROOT: return Microsoft.Win32.Registry.ClassesRoot;
        case Borland.Vcl.Windows.Unit.HKEY_CURRENT_USER: return Microsoft.Win32.Registry.CurrentUser;
        case Borland.Vcl.Windows.Unit.HKEY_LOCAL_MACHINE: return Microsoft.Win32.Registry.LocalMachine;
        case Borland.Vcl.Windows.Unit.HKEY_USERS: return Microsoft.Win32.Registry.Users;
        case Borland.Vcl.Windows.Unit.HKEY_PERFORMANCE_DATA: return Microsoft.Win32.Registry.PerformanceData;
        case Borland.Vcl.Windows.Unit.HKEY_CURRENT_CONFIG: return Microsoft.Win32.Registry.CurrentConfig;
        case Borland.Vcl.Windows.Unit.HKEY_DYN_DATA:
          try { return RegistryKey.OpenBaseKey(RegistryHive.DynData, RegistryView.Default); }
          catch (Exception e) when (IsRegistryError(e)) { return null; }
      }
      return null;
    }

    internal static bool IsRegistryError(Exception e)
    {
      return e is IOException || e is SecurityException || e is UnauthorizedAccessException
        || e is ArgumentException || e is ObjectDisposedException || e is NotSupportedException
        || e is NotImplementedException || e is PlatformNotSupportedException;
    }

    /// <summary>The key's path parts joined with single backslashes, without leading or trailing ones.</summary>
    internal static string Normalize(string Key)
    {
      if (string.IsNullOrEmpty(Key))
        return "";
      return string.Join("\\", Key.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries));
    }

    /// <summary>The open current key, else the root key.</summary>
    internal RegistryKey BaseForRelative
    {
      get { return FCurrentKey ?? RootHandle; }
    }

    /// <summary>
    ///  Opens Key (created first when CanCreate) and makes it the current key. False when it does
    ///  not exist and may not be created, or the registry refuses.
    /// </summary>
    public bool OpenKey(string Key, bool CanCreate)
    {
      return Open(Key, CanCreate, Writable);
    }

    /// <summary>Opens an existing key for reading only and makes it the current key.</summary>
    public bool OpenKeyReadOnly(string Key)
    {
      return Open(Key, false, false);
    }

    bool Open(string Key, bool CanCreate, bool ForWriting)
    {
      Key = Key ?? "";
      bool relative = !Key.StartsWith("\\");
      string path = Normalize(Key);
      string full = relative && FCurrentKey != null ? Normalize(FCurrentPath + "\\" + path) : path;
      RegistryKey root = RootHandle;
      if (root == null)
        return false;
      RegistryKey key;
      try
      {
        if (full.Length == 0)
          key = root;
        else if (CanCreate)
          key = root.CreateSubKey(full, ForWriting ? RegistryKeyPermissionCheck.ReadWriteSubTree : RegistryKeyPermissionCheck.ReadSubTree);
        else
          key = root.OpenSubKey(full, ForWriting);
      }
      catch (Exception e) when (IsRegistryError(e))
      {
        key = null;
      }
      if (key == null)
        return false;
      CloseKey();
      FCurrentKey = key;
      FCurrentPath = full;
      return true;
    }

    /// <summary>Writes and closes the current key; later paths are taken from the root.</summary>
    public void CloseKey()
    {
      if (FCurrentKey != null)
      {
        if (FCurrentKey != FRootHandle)
        {
          try { FCurrentKey.Flush(); }
          catch (Exception e) when (IsRegistryError(e)) { }
          FCurrentKey.Close();
        }
        FCurrentKey = null;
      }
      FCurrentPath = "";
    }

    void CloseRoot()
    {
      if (FRootHandle != null && FRemote)
        FRootHandle.Close();
      FRootHandle = null;
      FRemote = false;
    }

    /// <summary>
    ///  Uses the root key of another computer. The local computer (by name, or an empty name)
    ///  always answers; a remote one only where the registry reaches it.
    /// </summary>
    public bool RegistryConnect(string UNCName)
    {
      string name = (UNCName ?? "").TrimStart('\\');
      CloseKey();
      CloseRoot();
      if (name.Length == 0 || string.Equals(name, Environment.MachineName, StringComparison.OrdinalIgnoreCase))
        return RootHandle != null;
      RegistryHive hive;
      switch (FRootKey)
      {
        case Borland.Vcl.Windows.Unit.HKEY_LOCAL_MACHINE: hive = RegistryHive.LocalMachine; break;
        case Borland.Vcl.Windows.Unit.HKEY_USERS: hive = RegistryHive.Users; break;
        case Borland.Vcl.Windows.Unit.HKEY_CLASSES_ROOT: hive = RegistryHive.ClassesRoot; break;
        case Borland.Vcl.Windows.Unit.HKEY_CURRENT_CONFIG: hive = RegistryHive.CurrentConfig; break;
        case Borland.Vcl.Windows.Unit.HKEY_PERFORMANCE_DATA: hive = RegistryHive.PerformanceData; break;
        default: return false;
      }
      try
      {
        FRootHandle = RegistryKey.OpenRemoteBaseKey(hive, name);
        FRemote = FRootHandle != null;
        return FRemote;
      }
      catch (Exception e) when (IsRegistryError(e))
      {
        return false;
      }
    }

    /// <summary>The text of value Name in the current key; "" when there is no such value.</summary>
    public string ReadString(string Name)
    {
      RegistryKey key = BaseForRelative;
      object v;
      RegistryValueKind kind;
      try
      {
        v = key?.GetValue(Name, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
        kind = v == null ? RegistryValueKind.Unknown : key.GetValueKind(Name);
      }
      catch (Exception e) when (IsRegistryError(e))
      {
        throw new ERegistryException("Invalid data type for '" + Name + "'");
      }
      if (v == null)
        return "";
      if (kind != RegistryValueKind.String && kind != RegistryValueKind.ExpandString)
        throw new ERegistryException("Invalid data type for '" + Name + "'");
      return (string)v;
    }

    /// <summary>Closes the keys.</summary>
    public virtual void Dispose()
    {
      CloseKey();
      CloseRoot();
    }
  }

  /// <summary>
  ///  The registry used like an INI file: the constructor opens (creating it) the key FileName
  ///  under HKEY_CURRENT_USER; a section is a subkey of the current key (the current key itself
  ///  when empty), an ident a value in it. Numbers and flags are written as text, as in an INI
  ///  file; integer values written by other programs are read too.
  /// </summary>
  public class TRegIniFile : TRegistry
  {
    /// <summary>The class reference of TRegIniFile.</summary>
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class RegIniFileType : Borland.Delphi.System.TClass
    {
      public RegIniFileType()
      {
        FInstanceTypeHandle = typeof(TRegIniFile).TypeHandle;
      }

      public static TRegIniFile.RegIniFileType Default = new TRegIniFile.RegIniFileType();

      /// <summary>Creates a TRegIniFile on the key FileName.</summary>
      public virtual object CreateInstance(string FileName)
      {
        return new TRegIniFile(FileName);
      }
    }

    string FFileName;

    public TRegIniFile(string FileName) : this(FileName, 0xF003F) { }

    /// <summary>Opens FileName with the given access; without write access it is opened read-only and not created.</summary>
    public TRegIniFile(string FileName, uint AAccess) : base(AAccess)
    {
      FFileName = FileName ?? "";
      if ((AAccess & 0x0006) != 0)
        OpenKey(FFileName, true);
      else
        OpenKeyReadOnly(FFileName);
    }

    public string FileName { get { return FFileName; } }

    /// <summary>The section's key: the current key for an empty name, else its subkey (created when asked).</summary>
    RegistryKey SectionKey(string Section, bool Create, out bool MustClose)
    {
      RegistryKey parent = BaseForRelative;
      string path = Normalize(Section);
      MustClose = false;
      if (parent == null)
        return null;
      if (path.Length == 0)
        return parent;
      try
      {
        RegistryKey key = Create ? parent.CreateSubKey(path) : parent.OpenSubKey(path, false);
        MustClose = key != null;
        return key;
      }
      catch (Exception e) when (IsRegistryError(e))
      {
        if (Create)
          throw new ERegistryException("Failed to create key " + Section);
        return null;
      }
    }

    static void Done(RegistryKey Key, bool MustClose)
    {
      if (MustClose)
        Key.Close();
    }

    /// <summary>The value's text, or Default when the section or the value does not exist.</summary>
    public virtual string ReadString(string Section, string Ident, string Default)
    {
      bool close;
      RegistryKey key = SectionKey(Section, false, out close);
      if (key == null)
        return Default;
      try
      {
        object v = key.GetValue(Ident, null);
        if (v == null)
          return Default;
        if (v is string s)
          return s;
        if (v is int || v is long)
          return Convert.ToString(v, CultureInfo.InvariantCulture);
        if (v is string[] lines)
          return string.Join("\r\n", lines);
        return Default;
      }
      catch (Exception e) when (IsRegistryError(e))
      {
        return Default;
      }
      finally
      {
        Done(key, close);
      }
    }

    public virtual void WriteString(string Section, string Ident, string Value)
    {
      bool close;
      RegistryKey key = SectionKey(Section, true, out close);
      if (key == null)
        throw new ERegistryException("Failed to set data for '" + Ident + "'");
      try
      {
        key.SetValue(Ident ?? "", Value ?? "", RegistryValueKind.String);
      }
      catch (Exception e) when (IsRegistryError(e))
      {
        throw new ERegistryException("Failed to set data for '" + Ident + "'");
      }
      finally
      {
        Done(key, close);
      }
    }

    public virtual int ReadInteger(string Section, string Ident, int Default)
    {
      return TCustomIniFile.StrToIntDef(ReadString(Section, Ident, ""), Default);
    }

    public virtual void WriteInteger(string Section, string Ident, int Value)
    {
      WriteString(Section, Ident, Value.ToString(CultureInfo.InvariantCulture));
    }

    public virtual bool ReadBool(string Section, string Ident, bool Default)
    {
      return ReadInteger(Section, Ident, Default ? 1 : 0) != 0;
    }

    public virtual void WriteBool(string Section, string Ident, bool Value)
    {
      WriteString(Section, Ident, Value ? "1" : "0");
    }

    /// <summary>Fills Strings with the value names of the section.</summary>
    public virtual void ReadSection(string Section, TStrings Strings)
    {
      bool close;
      RegistryKey key = SectionKey(Section, false, out close);
      Strings.BeginUpdate();
      try
      {
        Strings.Clear();
        if (key != null)
          foreach (string name in key.GetValueNames())
            Strings.Add(name);
      }
      catch (Exception e) when (IsRegistryError(e)) { }
      finally
      {
        if (key != null)
          Done(key, close);
        Strings.EndUpdate();
      }
    }

    /// <summary>Fills Strings with the subkey names of the current key.</summary>
    public virtual void ReadSections(TStrings Strings)
    {
      RegistryKey key = BaseForRelative;
      Strings.BeginUpdate();
      try
      {
        Strings.Clear();
        if (key != null)
          foreach (string name in key.GetSubKeyNames())
            Strings.Add(name);
      }
      catch (Exception e) when (IsRegistryError(e)) { }
      finally
      {
        Strings.EndUpdate();
      }
    }

    /// <summary>Fills Strings with Name=Value for each value of the section.</summary>
    public virtual void ReadSectionValues(string Section, TStrings Strings)
    {
      var names = new TStringList();
      ReadSection(Section, names);
      Strings.BeginUpdate();
      try
      {
        Strings.Clear();
        for (int i = 0; i < names.Count; i++)
        {
          string name = names.get_Strings(i);
          Strings.Add(name + "=" + ReadString(Section, name, ""));
        }
      }
      finally
      {
        Strings.EndUpdate();
      }
    }

    /// <summary>Deletes the section's subkey with everything below it.</summary>
    public virtual void EraseSection(string Section)
    {
      RegistryKey key = BaseForRelative;
      string path = Normalize(Section);
      if (key == null || path.Length == 0)
        return;
      try
      {
        key.DeleteSubKeyTree(path, false);
      }
      catch (Exception e) when (IsRegistryError(e))
      {
        throw new ERegistryException("Failed to delete key " + Section);
      }
    }

    /// <summary>Deletes one value of the section; nothing happens when it does not exist.</summary>
    public virtual void DeleteKey(string Section, string Ident)
    {
      RegistryKey parent = BaseForRelative;
      string path = Normalize(Section);
      if (parent == null)
        return;
      try
      {
        if (path.Length == 0)
          parent.DeleteValue(Ident ?? "", false);
        else
          using (RegistryKey key = parent.OpenSubKey(path, true))
            key?.DeleteValue(Ident ?? "", false);
      }
      catch (Exception e) when (IsRegistryError(e))
      {
        throw new ERegistryException("Failed to delete value '" + Ident + "'");
      }
    }
  }

  /// <summary>
  ///  A TCustomIniFile kept in the registry through a TRegIniFile (RegIniFile): sections are
  ///  subkeys of its current key. Integers are written as registry integers.
  /// </summary>
  public class TRegistryIniFile : TCustomIniFile
  {
    readonly TRegIniFile FRegIniFile;

    public TRegistryIniFile(string FileName) : this(FileName, 0xF003F) { }

    public TRegistryIniFile(string FileName, uint AAccess) : base(FileName)
    {
      FRegIniFile = new TRegIniFile(FileName, AAccess);
    }

    public TRegIniFile RegIniFile { get { return FRegIniFile; } }

    public override string ReadString(string Section, string Ident, string Default)
    {
      return FRegIniFile.ReadString(Section, Ident, Default);
    }

    public override void WriteString(string Section, string Ident, string Value)
    {
      FRegIniFile.WriteString(Section, Ident, Value);
    }

    /// <summary>Reads a registry integer, or a number written as text.</summary>
    public override int ReadInteger(string Section, string Ident, int Default)
    {
      return FRegIniFile.ReadInteger(Section, Ident, Default);
    }

    /// <summary>Writes a registry integer (REG_DWORD).</summary>
    public override void WriteInteger(string Section, string Ident, int Value)
    {
      RegistryKey parent = FRegIniFile.BaseForRelative;
      string path = TRegistry.Normalize(Section);
      if (parent == null)
        throw new ERegistryException("Failed to set data for '" + Ident + "'");
      RegistryKey key = null;
      try
      {
        key = path.Length == 0 ? parent : parent.CreateSubKey(path);
        key.SetValue(Ident ?? "", Value, RegistryValueKind.DWord);
      }
      catch (Exception e) when (TRegistry.IsRegistryError(e))
      {
        throw new ERegistryException("Failed to set data for '" + Ident + "'");
      }
      finally
      {
        if (key != null && key != parent)
          key.Close();
      }
    }

    public override void ReadSection(string Section, TStrings Strings)
    {
      FRegIniFile.ReadSection(Section, Strings);
    }

    public override void ReadSections(TStrings Strings)
    {
      FRegIniFile.ReadSections(Strings);
    }

    public override void ReadSectionValues(string Section, TStrings Strings)
    {
      FRegIniFile.ReadSectionValues(Section, Strings);
    }

    public override void EraseSection(string Section)
    {
      FRegIniFile.EraseSection(Section);
    }

    public override void DeleteKey(string Section, string Ident)
    {
      FRegIniFile.DeleteKey(Section, Ident);
    }

    /// <summary>Frees the TRegIniFile, closing its keys.</summary>
    public override void Dispose()
    {
      FRegIniFile.Dispose();
    }
  }
}
