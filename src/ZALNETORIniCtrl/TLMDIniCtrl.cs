/*
 * Stores and retrieves application settings in either an INI file or the registry, chosen by
 * Target, where Auto resolves to the registry. Each read or write method opens a fresh TIniFile or
 * TLMDRegIniFile, performs one operation and frees it in a finally block, so no file or key stays
 * open between calls and property changes take effect on the next call. Most methods resolve the
 * section through GetSectionName, which can prefix a user name and remembers the last section
 * used. Dates, floats, colors, points, rects and fonts are converted to text and routed through
 * ReadString and WriteString, where Encoded applies DoEncode or DoDecode according to CryptMode.
 * Lists are kept as numbered keys built from a prefix plus a counter.
 */
#region Using directives

using System;
using System.ComponentModel;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.IniFiles;
using Borland.Vcl.Registry;
using Borland.Vcl.Types;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel.Design;
using System.Management;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.ZALNETORProcs;
using ZALNETOR.Vcl.ZALNETORSysIn;
using ZALNETOR.Vcl.ZALNETORStrings;

#endregion

namespace ZALNETOR.Vcl.ZALNETORIniCtrl
{
  public partial class TLMDIniCtrl : TLMDCustomComponent
  {
    /// <summary>
    /// FHTarget holds the value the Target property reports, including itAuto; FTarget is the
    /// concrete destination every operation switches on, with itAuto replaced by itRegistry in
    /// SetTarget and in the constructor.
    /// </summary>
    internal TLMDIniTarget FTarget, FHTarget;
    internal TLMDRegRootKey FRootKey;
    internal string FRemoteComputer;
    /// <summary>
    /// When set, only the string paths (ReadString, WriteString, the numbered list methods and the
    /// typed helpers built on them) pass values through DoEncode/DoDecode; Bool and Integer reads
    /// and writes go to storage unencoded.
    /// </summary>
    internal bool FCoded;
    /// <summary>
    /// Upper bound on numbered list entries for ReadStrings/WriteStrings; kept at 26 or less while
    /// AlphaCounter is on, since the letter counter runs from A to Z.
    /// </summary>
    internal byte FMaxEntries;
    internal string FIniFile;
    /// <summary>
    /// Key passed to ZALNETOREncode and ZALNETORDecode in the icmKey and icmTextKey modes.
    /// </summary>
    internal ushort FKey;
    internal string FUser;
    internal bool FNetUser;
    internal TLMDPathPrefix FIniPrefix;
    internal TLMDIniCryptMode FCryptMode;
    internal string FRegPath;
    internal TLMDIniCryptEvent FOnEncodeString, FOnDecodeString;
    /// <summary>
    /// Name most recently resolved by GetSectionName from a non-empty input; it is the fallback
    /// when an empty section is passed and is what the Section getter returns.
    /// </summary>
    internal string FLastSection;
    internal bool FCommon;
    internal bool FAlphaCounter;

    [CLSCompliant(false)]
    [ComVisible(false)]
    public partial class IniCtrlClassFactory : ZALNETOR.Vcl.ZALNETORCustomComponent.TLMDCustomComponent.ComponentClassFactory
    {
      /// <summary>
      /// Created once by the static constructor below and used as the factory for this control
      /// type.
      /// </summary>
      public static new IniCtrlClassFactory Instance;
      public IniCtrlClassFactory()
      {
        FInstanceTypeHandle = typeof(TLMDIniCtrl).TypeHandle;
        // Chains this factory to the base component factory as its parent.
        FClassParent = ZALNETOR.Vcl.ZALNETORCustomComponent.TLMDCustomComponent.ComponentClassFactory.Instance;
      }
      static IniCtrlClassFactory()
      {
        Instance = new IniCtrlClassFactory();
        // Makes sure TLMDIniCtrl's static constructor, which in turn initializes Unit, has run
        // before the factory hands out instances.
        RuntimeHelpers.RunClassConstructor(typeof(TLMDIniCtrl).TypeHandle);
      }
      /// <summary>
      /// Builds a new control owned by AOwner.
      /// </summary>
      public override object CreateInstance(System.ComponentModel.Component AOwner)
      {
        return new TLMDIniCtrl(AOwner);
      }
    }
    /// <summary>
    /// Adds ".INI" only when the given name has no extension: "app" becomes "app.INI", while
    /// "app.cfg" is kept as is.
    /// </summary>
    void SetIniFile(string aValue)
    {
      if(ZALNETOR.Vcl.ZALNETORStrings.Unit.ZALNETOREmpty(Borland.Vcl.SysUtils.Unit.ExtractFileExt(aValue)))
        FIniFile = Borland.Vcl.SysUtils.Unit.ChangeFileExt(aValue, ".INI");
      else
        FIniFile = aValue;
    }

    /// <summary>
    /// FUser is overwritten with the current user name only when NetUser changes from false to
    /// true. Turning it off leaves that captured name in FUser, so non-common sections keep using
    /// it.
    /// </summary>
    void SetNetUser(bool aValue)
    {
      if(aValue != FNetUser)
      {
        FNetUser = aValue;
        if(FNetUser == true)
          FUser = GetNetUserName();
      }
    }
    /// <summary>
    /// MaxEntries is clamped to 26 whenever the flag changes, in either direction, so turning
    /// AlphaCounter off does not restore a larger earlier value.
    /// </summary>
    void SetAlphaCounter(bool aValue)
    {
      if(FAlphaCounter != aValue)
      {
        FAlphaCounter = aValue;
        if(FMaxEntries > 26)
          FMaxEntries = 26;
      }
    }
    /// <summary>
    /// While AlphaCounter is on, values above 26 are ignored and the previous MaxEntries stays in
    /// place; no error is raised.
    /// </summary>
    void SetMaxEntries(byte aValue)
    {
      if(aValue != FMaxEntries)
        if(AlphaCounter == false)
          FMaxEntries = aValue;
        else
          if(aValue <= 26)
          FMaxEntries = aValue;
    }
    /// <summary>
    /// Turns a zero-based counter into a key suffix. With AlphaCounter on, 0 gives "A" and 25 gives
    /// "Z"; with it off, 0 gives "0" and 12 gives "12".
    /// </summary>
    string GetCounterIdent(byte aValue)
    {
      if(AlphaCounter) return Convert.ToChar(65 + aValue).ToString();
      else return Borland.Vcl.SysUtils.Unit.IntToStr(aValue);
    }
    /// <summary>
    /// The resolved name is discarded; the call is made for its side effect of updating
    /// FLastSection.
    /// </summary>
    void SetSection(string aValue)
    {
      GetSectionName(aValue);
    }

    /// <summary>
    /// Setting the same value again does nothing. itAuto is stored in FHTarget, while FTarget gets
    /// itRegistry, so every operation sees a concrete target.
    /// </summary>
    void SetTarget(TLMDIniTarget aValue)
    {
      if(aValue != FHTarget)
      {
        FHTarget = aValue;
        if(FHTarget == TLMDIniTarget.itAuto)
          FTarget = TLMDIniTarget.itRegistry;
        else
          FTarget = FHTarget;
      }
    }
    /// <summary>
    /// Supplies the name used for NetUser section prefixes; overriding it changes both SetNetUser's
    /// captured FUser and the prefix GetSectionName builds.
    /// </summary>
    protected internal virtual string GetNetUserName()
    {
      return ZALNETOR.Vcl.ZALNETORSysIn.Unit.LMDSIUserName();
    }
    /// This methof applies msot appropriate encryption routines depending on selected CryptMode<para></para>
    protected internal virtual string DoEncode(string Value)
    {
      // Starts from the input, so a mode not listed, or icmCustom without a handler, returns the
      // value unchanged. In icmTextKey the keyed encoding runs first and ZALNETOREncode64 is
      // applied to its output. A custom handler receives Result by reference and replaces it in
      // place.
      string Result;
      Result = Value;
      switch(FCryptMode)
      {
        case TLMDIniCryptMode.icmKey:
Result = ZALNETOR.Vcl.ZALNETORStrings.Unit.ZALNETOREncode(Value, FKey);
        break;
        case TLMDIniCryptMode.icmTextKey:
Result = ZALNETOR.Vcl.ZALNETORStrings.Unit.ZALNETOREncode64(ZALNETOR.Vcl.ZALNETORStrings.Unit.ZALNETOREncode(Value, FKey));
          break;
        case TLMDIniCryptMode.icmCustom:
        if(FOnEncodeString != null)
        FOnEncodeString(this, ref Result);          break;
      }
      return Result;
    }
    /// This method applies appropriate decryption technique and returns resulted string back to the caller<para></para>
    protected internal virtual string DoDecode(string Value)
    {
      // Mirrors DoEncode in reverse order: for icmTextKey the base-64 layer is removed first and
      // the keyed decoding second, so a text-key round trip returns the original. Custom mode
      // hands Result by reference to the decode handler.
      string Result;
      Result = Value;
      switch(FCryptMode)
      {
        case TLMDIniCryptMode.icmKey:
Result = ZALNETOR.Vcl.ZALNETORStrings.Unit.ZALNETORDecode(Value, FKey);
        break;
        case TLMDIniCryptMode.icmTextKey:
Result = ZALNETOR.Vcl.ZALNETORStrings.Unit.ZALNETORDecode(ZALNETOR.Vcl.ZALNETORStrings.Unit.ZALNETORDecode64(Value), FKey);
          break;
        case TLMDIniCryptMode.icmCustom:
        if(FOnDecodeString != null)
        FOnDecodeString(this, ref Result);          break;
      }
      return Result;
    }

    /// <summary>
    /// FIniFile and FRegPath are left unset here. GetIniName and GetRegPath resolve them lazily on
    /// each call, from the executable name and the application default respectively.
    /// </summary>
    public TLMDIniCtrl(Component AOwner)
      : base(AOwner)
    {
      FHTarget = TLMDIniTarget.itAuto;
      FTarget = TLMDIniTarget.itRegistry;
      FKey = 12345;
      FCryptMode = TLMDIniCryptMode.icmKey;
      FUser = "";
      FCommon = true;
      FIniPrefix = ZALNETOR.Vcl.ZALNETORProcs.TLMDPathPrefix.ppWindows;
      FRootKey = TLMDRegRootKey.rpCurrentUser;
      FRemoteComputer = "";
      FAlphaCounter = false;
      FMaxEntries = 16;
    }

    /// <summary>
    /// Builds the full INI path used by every INI-target operation.
    /// </summary>
    public string GetIniName()
    {
      if(FIniFile == null || FIniFile.Length == 0)
        FIniFile = Borland.Vcl.SysUtils.Unit.ChangeFileExt(Borland.Delphi.System.Unit.ParamStr(0), ".INI");
      // Except with ppFixed, only the file name part of FIniFile is kept and placed under the
      // folder from ZALNETORCreatePathPrefix. For example, "C:\Data\app.INI" keeps just "app.INI"
      // under that prefix.
      if(FIniPrefix != ZALNETOR.Vcl.ZALNETORProcs.TLMDPathPrefix.ppFixed)
        return ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORCreatePathPrefix(FIniPrefix, true) + Borland.Vcl.SysUtils.Unit.ExtractFileName(FIniFile);
      else
        return FIniFile;
    }
    /// <summary>
    /// A set RegPath is passed through ZALNETORSlashAdd before use; an empty one falls back to the
    /// application's default registry path.
    /// </summary>
    public string GetRegPath()
    {
      if(ZALNETOR.Vcl.ZALNETORStrings.Unit.ZALNETOREmpty(FRegPath) == false)
        return ZALNETOR.Vcl.ZALNETORStrings.Unit.ZALNETORSlashAdd(FRegPath);
      else
        return ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.GetDefaultRegPath();
    }
    /// <summary>Gets the section</summary>
    /// <remarks>
    /// This one is very important function - should be called before any operation with FIle and KEys
    /// </remarks>
    public string GetSectionName(string aValue)
    {

      // The result stays null for a target other than itIniFile or itRegistry, since no case
      // assigns it.
      string vResult = null;
      if(ZALNETOR.Vcl.ZALNETORStrings.Unit.ZALNETOREmpty(aValue) == true)
      {
        // An empty input reuses the last resolved section, or IDS_COMMON if none has been resolved
        // yet.
        if(ZALNETOR.Vcl.ZALNETORStrings.Unit.ZALNETOREmpty(FLastSection) == true)
          vResult = Borland.Delphi.System.Unit.ShortStringToString(Unit.IDS_COMMON);
        else
          vResult = FLastSection;
      }
      else
      {
        switch(FTarget)
        {
          case TLMDIniTarget.itIniFile:
            // With Common off, the INI section gets a user prefix and a dot. With User "u1" and
            // section "Main", the result is "u1.Main"; with NetUser on, the current user name is
            // asked for afresh on each call.
            if(FCommon == true)
              vResult = aValue;
            else
              if(FNetUser == true)
                vResult = GetNetUserName() + "." + aValue;
              else
                vResult = FUser + "." + aValue;
            break;
          case TLMDIniTarget.itRegistry:
            // Asking for IDS_ROOT in the registry maps to an empty section, which addresses the
            // RegPath key itself rather than a subkey.
            if(aValue == Borland.Delphi.System.Unit.ShortStringToString(Unit.IDS_ROOT))
              vResult = "";
            else
              vResult = aValue;
            break;
        }
        // Only non-empty inputs update the remembered section, so passing an empty name never
        // changes it.
        FLastSection = vResult;
      }
      return vResult;
    }

/// <summary>Invokes ini-method specified by FTarget property, passing him all necessary params</summary>

    public void ReadSection(string Section, TStrings Strings)
    {
      // Pattern shared by most methods below: open a new storage object for this one call, resolve
      // the section name inside the try, and free the object in finally even if the operation
      // raises.
      TIniFile vIni;
      TLMDRegIniFile vReg;
      switch(FTarget)
      {
        case TLMDIniTarget.itIniFile:
          vIni = new TIniFile(GetIniName());
          try
          {
            vIni.ReadSection(GetSectionName(Section), Strings);
          }
          finally
          {
            vIni.Free();
          }
          break;
        case TLMDIniTarget.itRegistry:
          // Constructed from the mapped root key, a flag, the resolved registry path and
          // FRemoteComputer. Reads pass true for the flag, while deletes and writes pass false.
          vReg = new TLMDRegIniFile(ZALNETOR.Vcl.ZALNETORIniCtrl.Unit.ZALNETORGetRootKey(FRootKey), true, GetRegPath(), FRemoteComputer);
          try
          {
            vReg.ReadSection(GetSectionName(Section), Strings);
          }
          finally
          {
            vReg.Free();
          }
          break;
      }
    }
/// <summary>Invokes ini-method specified by FTarget property, passing him all necessary params</summary>

    public void ReadSections(TStrings Strings)
    {
      TIniFile vIni;
      TLMDRegIniFile vReg;
      switch(FTarget)
      {
        case TLMDIniTarget.itIniFile:
          vIni = new TIniFile(GetIniName());
          try
          {
            // Lists all section names without resolving any name, so FLastSection is left
            // untouched.
            vIni.ReadSections(Strings);
          }
          finally
          {
            vIni.Free();
          }
          break;
        case TLMDIniTarget.itRegistry:
          vReg = new TLMDRegIniFile(ZALNETOR.Vcl.ZALNETORIniCtrl.Unit.ZALNETORGetRootKey(FRootKey), true, GetRegPath(), FRemoteComputer);
          try
          {
            vReg.ReadSections(Strings);
          }
          finally
          {
            vReg.Free();
          }
          break;
      }
    }
    /// <summary>Invokes ini-method specified by FTarget property, passing him all necessary params</summary>
    public void ReadSectionValues(string Section, TStrings Strings)
    {
      TIniFile vIni;
      TLMDRegIniFile vReg;
      switch(FTarget)
      {
        case TLMDIniTarget.itIniFile:
          vIni = new TIniFile(GetIniName());
          try
          {
            vIni.ReadSectionValues(GetSectionName(Section), Strings);
          }
          finally
          {
            vIni.Free();
          }
          break;
        case TLMDIniTarget.itRegistry:
          vReg = new TLMDRegIniFile(ZALNETOR.Vcl.ZALNETORIniCtrl.Unit.ZALNETORGetRootKey(FRootKey), true, GetRegPath(), FRemoteComputer);
          try
          {
            vReg.ReadSectionValues(GetSectionName(Section), Strings);
          }
          finally
          {
            vReg.Free();
          }
          break;
      }
    }
/// <summary>Invokes ini-method specified by FTarget property, passing him all necessary params</summary>
    public void DeleteKey(string Section, string Ident)
    {
      TIniFile vIni;
      TLMDRegIniFile vReg;
      switch(FTarget)
      {
        case TLMDIniTarget.itIniFile:
          vIni = new TIniFile(GetIniName());
          try
          {
            vIni.DeleteKey(GetSectionName(Section), Ident);
          }
          finally
          {
            vIni.Free();
          }
          break;
        case TLMDIniTarget.itRegistry:
          // Deleting, like writing, opens the registry object with false as the second argument.
          vReg = new TLMDRegIniFile(ZALNETOR.Vcl.ZALNETORIniCtrl.Unit.ZALNETORGetRootKey(FRootKey), false, GetRegPath(), FRemoteComputer);
          try
          {
            vReg.DeleteKey(GetSectionName(Section), Ident);
          }
          finally
          {
            vReg.Free();
          }
          break;
      }
    }
/// <summary>Invokes ini-method specified by FTarget property, passing him all necessary params</summary>
    public void EraseSection(string Section)
    {
      TIniFile vIni;
      TLMDRegIniFile vReg;
      switch(FTarget)
      {
        case TLMDIniTarget.itIniFile:
          vIni = new TIniFile(GetIniName());
          try
          {
            vIni.EraseSection(GetSectionName(Section));
          }
          finally
          {
            vIni.Free();
          }
          break;
        case TLMDIniTarget.itRegistry:
          vReg = new TLMDRegIniFile(ZALNETOR.Vcl.ZALNETORIniCtrl.Unit.ZALNETORGetRootKey(FRootKey), false, GetRegPath(), FRemoteComputer);
          try
          {
            vReg.EraseSection(GetSectionName(Section));
          }
          finally
          {
            vReg.Free();
          }
          break;
      }
    }
/// <summary>Invokes ini-method specified by FTarget property, passing him all necessary params</summary>
    public bool ReadBool(string Section, string Ident, bool Default)
    {
      bool Result;
      TIniFile vIni;
      TLMDRegIniFile vReg;
      // Result starts as Default, so an unhandled target returns the caller's default. Booleans
      // are never encoded, even with Encoded on.
      Result = Default;
      switch(FTarget)
      {
        case TLMDIniTarget.itIniFile:
          vIni = new TIniFile(GetIniName());
          try
          {
            Result = vIni.ReadBool(GetSectionName(Section), Ident, Default);
          }
          finally
          {
            vIni.Free();
          }
          break;
        case TLMDIniTarget.itRegistry:
          vReg = new TLMDRegIniFile(ZALNETOR.Vcl.ZALNETORIniCtrl.Unit.ZALNETORGetRootKey(FRootKey), true, GetRegPath(), FRemoteComputer);
          try
          {
            Result = vReg.ReadBool(GetSectionName(Section), Ident, Default);
          }
          finally
          {
            vReg.Free();
          }
          break;
      }
      return Result;
    }
/// <summary>Invokes ini-method specified by FTarget property, passing him all necessary params</summary>
    public void ReadColorList(string Section, TStrings Strings)
    {
      TIniFile vIni;
      TLMDRegIniFile vReg;
      // Strings is cleared before the storage is opened. The section is used exactly as given,
      // without GetSectionName, so no user prefix or last-section fallback applies and
      // FLastSection is not updated. This matches WriteColorList.
      Strings.Clear();
      switch(FTarget)
      {
        case TLMDIniTarget.itIniFile:
          vIni = new TIniFile(GetIniName());
          try
          {
            vIni.ReadSectionValues(Section, Strings);
          }
          finally
          {
            vIni.Free();
          }
          break;
        case TLMDIniTarget.itRegistry:
          vReg = new TLMDRegIniFile(ZALNETOR.Vcl.ZALNETORIniCtrl.Unit.ZALNETORGetRootKey(FRootKey), true, GetRegPath(), FRemoteComputer);
          try
          {
            vReg.ReadSectionValues(Section, Strings);
          }
          finally
          {
            vReg.Free();
          }
          break;
      }
    }
/// <summary>Invokes ini-method specified by FTarget property, passing him all necessary params</summary>
    public TDateTime ReadDate(string Section, string Ident, TDateTime Default)
    {
      // The default is turned into text so it can serve as ReadString's default, then everything
      // is parsed back. It passes through ReadString, so Encoded applies; stored text that does
      // not parse makes StrToDate raise.
      return Borland.Vcl.SysUtils.Unit.StrToDate(ReadString(Section, Ident, Borland.Vcl.SysUtils.Unit.DateToStr(Default)));
    }
/// <summary>Invokes ini-method specified by FTarget property, passing him all necessary params</summary>
    public TDateTime ReadDateTime(string Section, string Ident, TDateTime Default)
    {
      // Same round trip as ReadDate, using the date-time text form.
      return Borland.Vcl.SysUtils.Unit.StrToDateTime(ReadString(Section, Ident, Borland.Vcl.SysUtils.Unit.DateTimeToStr(Default)));
    }
/// <summary>Invokes ini-method specified by FTarget property, passing him all necessary params</summary>
    public double ReadFloat(string Section, string Ident, double Default)
    {
      // Relies on FloatToStr and StrToFloat agreeing on the text format, since the value is stored
      // as text via WriteFloat.
      return Borland.Vcl.SysUtils.Unit.StrToFloat(ReadString(Section, Ident, Borland.Vcl.SysUtils.Unit.FloatToStr(Default)));
    }
/// <summary>Invokes ini-method specified by FTarget property, passing him all necessary params</summary>
    public int ReadInteger(string Section, string Ident, int Default)
    {
      int Result;
      TIniFile vIni;
      TLMDRegIniFile vReg;
      // As in ReadBool, the default is the fallback, and integers bypass encoding entirely.
      Result = Default;
      switch(FTarget)
      {
        case TLMDIniTarget.itIniFile:
          vIni = new TIniFile(GetIniName());
          try
          {
            Result = vIni.ReadInteger(GetSectionName(Section), Ident, Default);
          }
          finally
          {
            vIni.Free();
          }
          break;
        case TLMDIniTarget.itRegistry:
          vReg = new TLMDRegIniFile(ZALNETOR.Vcl.ZALNETORIniCtrl.Unit.ZALNETORGetRootKey(FRootKey), true, GetRegPath(), FRemoteComputer);
          try
          {
            Result = vReg.ReadInteger(GetSectionName(Section), Ident, Default);
          }
          finally
          {
            vReg.Free();
          }
          break;
      }
      return Result;
    }
    public string ReadString(string Section, string Ident, string Default)
    {
      // Stays null when FTarget matches neither case.
      string Result = null;
      TIniFile vIni;
      TLMDRegIniFile vReg;
      switch(FTarget)
      {
        case TLMDIniTarget.itIniFile:
          vIni = new TIniFile(GetIniName());
          try
          {
            // With Encoded on, the default is encoded before it is handed to the storage reader.
            // When the key is missing, the value that comes back is then decoded like a stored
            // one, yielding the caller's default as long as decoding undoes encoding.
            if(FCoded == true)
              Result = this.DoDecode(vIni.ReadString(GetSectionName(Section), Ident, this.DoEncode(Default)));
            else
              Result = vIni.ReadString(GetSectionName(Section), Ident, Default);
          }
          finally
          {
            vIni.Free();
          }
          break;
        case TLMDIniTarget.itRegistry:
          vReg = new TLMDRegIniFile(ZALNETOR.Vcl.ZALNETORIniCtrl.Unit.ZALNETORGetRootKey(FRootKey), true, GetRegPath(), FRemoteComputer);
          try
          {
            if(FCoded == true)
              Result = this.DoDecode(vReg.ReadString(GetSectionName(Section), Ident, this.DoEncode(Default)));
            else
              Result = vReg.ReadString(GetSectionName(Section), Ident, Default);
          }
          finally
          {
            vReg.Free();
          }
          break;
      }
      return Result;
    }
    public void ReadStrings(string Section, string IdentPrefix, TStrings Strings)
    {
      // Uses MaxEntries as the limit; ReadStringsExt takes an explicit count.
      ReadStringsExt(Section, IdentPrefix, Strings, FMaxEntries);
    }
    /// <summary>
    /// Reads IdentPrefix plus a counter from zero until Entries keys have been read or a value
    /// comes back empty. For example, with prefix "Item", Item0="a", Item1="b" and no Item2, the
    /// result is ["a","b"]; any entry after a gap is never reached.
    /// </summary>
    public void ReadStringsExt(string Section, string IdentPrefix, TStrings Strings, byte Entries)
    {
      byte I;
      TIniFile vIni;
      TLMDRegIniFile vReg;
      string vValue;
      switch(FTarget)
      {
        case TLMDIniTarget.itIniFile:
          vIni = new TIniFile(GetIniName());
          try
          {
            // Cleared only after the storage object has been created, so existing contents remain
            // if construction fails.
            Strings.Clear();
            for(I = 0; I < Entries; I++)
            {
              if(FCoded == true)
                vValue = this.DoDecode(vIni.ReadString(GetSectionName(Section), IdentPrefix + GetCounterIdent(I), ""));
              else
                vValue = vIni.ReadString(GetSectionName(Section), IdentPrefix + GetCounterIdent(I), "");
              // The emptiness test runs on the decoded value when Encoded is on.
              if(vValue == null || vValue.Length == 0) break;
              Strings.Add(vValue);
            }
          }
          finally
          {
            vIni.Free();
          }
          break;
        case TLMDIniTarget.itRegistry:
          vReg = new TLMDRegIniFile(ZALNETOR.Vcl.ZALNETORIniCtrl.Unit.ZALNETORGetRootKey(FRootKey), true, GetRegPath(), FRemoteComputer);
          try
          {
            Strings.Clear();
            for(I = 0; I < Entries; I++)
            {
              if(FCoded == true)
                vValue = this.DoDecode(vReg.ReadString(GetSectionName(Section), IdentPrefix + GetCounterIdent(I), ""));
              else
                vValue = vReg.ReadString(GetSectionName(Section), IdentPrefix + GetCounterIdent(I), "");
              if(vValue == null || vValue.Length == 0) break;
              Strings.Add(vValue);
            }
          }
          finally
          {
            vReg.Free();
          }
          break;
      }
    }
    public TDateTime ReadTime(string Section, string Ident, TDateTime Default)
    {
      // Time counterpart of ReadDate, with the same text round trip and parse behavior.
      return Borland.Vcl.SysUtils.Unit.StrToTime(ReadString(Section, Ident, Borland.Vcl.SysUtils.Unit.TimeToStr(Default)));
    }
    public TColor ReadColor(string Section, string Ident, TColor Default)
    {
      // The color's text form comes from ColorToString and goes back through StringToColor,
      // matching WriteColor.
      return Borland.Vcl.Graphics.Unit.StringToColor(ReadString(Section, Ident, Borland.Vcl.Graphics.Unit.ColorToString(Default)));
    }
    /// <summary>
    /// Returns false and leaves aValue untouched when nothing or an empty string is stored;
    /// otherwise the stored text is applied to the given font and true is returned.
    /// </summary>
    public bool ReadFont(string Section, string Ident, TFont aValue)
    {
      bool Result;
      string vValue;
      Result = false;
      vValue = ReadString(Section, Ident, "");
      if(vValue != null && vValue.Length > 0)
      {
        ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORStringToFont(vValue, aValue);
        Result = true;
      }
      return Result;
    }
    /// There are following values separated with "," by default: X="" Y=""<para></para>
    public TPoint ReadPoint(string Section, string Ident, TPoint Default)
    {
      // The default is serialized with the same routine WritePoint uses, so a missing key parses
      // back to the caller's point.
      return ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORStringToPoint(ReadString(Section, Ident, ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORPointToString(Default)));
    }
    public TRect ReadRect(string Section, string Ident, TRect Default)
    {
      // Counterpart of WriteRect, with the same default round trip as ReadPoint.
      return ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORStringToRect(ReadString(Section, Ident, ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORRectToString(Default)));
    }
    /// <summary>
    /// Loads the object's properties from a section. In the registry case it uses TRegistryIniFile
    /// instead of TLMDRegIniFile, so FRemoteComputer plays no part here.
    /// </summary>
    public void ReadObject(string Section, object aValue)
    {
      TCustomIniFile vIni;
      switch(FTarget)
      {
        case TLMDIniTarget.itIniFile:
          vIni = new TIniFile(GetIniName());
          try
          {
            ZALNETOR.Vcl.ZALNETORIniCtrl.Unit.ZALNETORLoadObjectProperties(vIni, GetSectionName(Section), aValue);
          }
          finally
          {
            vIni.Free();
          }
          break;
        case TLMDIniTarget.itRegistry:
          // The registry object starts on its default root. For any root other than the current
          // user, it is switched to FRootKey and the path is reopened read-only under that root.
          vIni = new TRegistryIniFile(GetRegPath());
          if(FRootKey != TLMDRegRootKey.rpCurrentUser)
          {
            ((TRegistryIniFile)(vIni)).RegIniFile.RootKey = ZALNETOR.Vcl.ZALNETORIniCtrl.Unit.ZALNETORGetRootKey(FRootKey);
            ((TRegistryIniFile)(vIni)).RegIniFile.OpenKeyReadOnly(GetRegPath());
          }
          try
          {
            ZALNETOR.Vcl.ZALNETORIniCtrl.Unit.ZALNETORLoadObjectProperties(vIni, GetSectionName(Section), aValue);
          }
          finally
          {
            vIni.Free();
          }
          break;
      }
    }
    public void WriteColor(string Section, string Ident, TColor aValue)
    {
      // Stored through WriteString, so Encoded applies.
      WriteString(Section, Ident, Borland.Vcl.Graphics.Unit.ColorToString(aValue));
    }
/// <summary>Writes string list content as keys. COtent should have N=V format</summary>

    public void WriteColorList(string Section, TStrings Strings)
    {
      // Each "Name=Value" line becomes a key in the raw Section, without GetSectionName or
      // encoding. For "clRed=255", Pos is 6 and the key is "clRed". Lines without '=' give Pos 0
      // and are skipped.
      int Pos;
      int I;
      TIniFile vIni;
      TLMDRegIniFile vReg;
      string S;
      switch(FTarget)
      {
        case TLMDIniTarget.itIniFile:
          vIni = new TIniFile(GetIniName());
          try
          {
            for(I = 0; I < Strings.Count; I++)
            {
              S = Strings.get_Strings(I);
              Pos = S.IndexOf('=') + 1;
              if(Pos != 0)
              {
                S = S.Substring(0, Pos - 1);
                // The value is fetched again by name through Values, so when a name appears twice,
                // the value is looked up by name rather than taken from the current line.
                vIni.WriteString(Section, S, Strings.get_Values(S));
              }
            }
          }
          finally
          {
            vIni.Free();
          }
          break;
        case TLMDIniTarget.itRegistry:
          vReg = new TLMDRegIniFile(ZALNETOR.Vcl.ZALNETORIniCtrl.Unit.ZALNETORGetRootKey(FRootKey), false, GetRegPath(), FRemoteComputer);
          try
          {
            for(I = 0; I < Strings.Count; I++)
            {
              S = Strings.get_Strings(I);
              Pos = S.IndexOf('=') + 1;
              if(Pos != 0)
              {
                S = S.Substring(0, Pos - 1);
                vReg.WriteString(Section, S, Strings.get_Values(S));
              }
            }
          }
          finally
          {
            vReg.Free();
          }
          break;
      }
    }
    public void WriteFont(string Section, string Ident, TFont aValue)
    {
      // The font's text form from ZALNETORFontToString goes through WriteString, so ReadFont can
      // parse it back.
      WriteString(Section, Ident, ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORFontToString(aValue));
    }
/// <summary>Writes the value in comma'd style: x,y,width,height</summary>

    public void WriteRect(string Section, string Ident, TRect aValue)
    {
      WriteString(Section, Ident, ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORRectToString(aValue));
    }
/// <summary>Writes the value in comma'd style: x,y</summary>

    public void WritePoint(string Section, string Ident, TPoint aValue)
    {
      WriteString(Section, Ident, ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORPointToString(aValue));
    }
    public void WriteBool(string Section, string Ident, bool Value)
    {
      // Booleans are written without encoding, matching ReadBool.
      TIniFile vIni;
      TLMDRegIniFile vReg;
      switch(FTarget)
      {
        case TLMDIniTarget.itIniFile:
          vIni = new TIniFile(GetIniName());
          try
          {
            vIni.WriteBool(GetSectionName(Section), Ident, Value);
          }
          finally
          {
            vIni.Free();
          }
          break;
        case TLMDIniTarget.itRegistry:
          vReg = new TLMDRegIniFile(ZALNETOR.Vcl.ZALNETORIniCtrl.Unit.ZALNETORGetRootKey(FRootKey), false, GetRegPath(), FRemoteComputer);
          try
          {
            vReg.WriteBool(GetSectionName(Section), Ident, Value);
          }
          finally
          {
            vReg.Free();
          }
          break;
      }
    }
    /// <summary>Ini-function is being selected by FTarget property</summary>
    public void WriteDate(string Section, string Ident, TDateTime Value)
    {
      // Stored as date text through WriteString, which ReadDate parses back.
      WriteString(Section, Ident, Borland.Vcl.SysUtils.Unit.DateToStr(Value));
    }
/// <summary>Ini-function is being selected by FTarget property</summary>
    public void WriteDateTime(string Section, string Ident, TDateTime Value)
    {
      WriteString(Section, Ident, Borland.Vcl.SysUtils.Unit.DateTimeToStr(Value));
    }
    /// <summary>Ini-function is being selected by FTarget property</summary>
    public void WriteInteger(string Section, string Ident, int Value)
    {
      // Integers are written without encoding, matching ReadInteger.
      TIniFile vIni;
      TLMDRegIniFile vReg;
      switch(FTarget)
      {
        case TLMDIniTarget.itIniFile:
          vIni = new TIniFile(GetIniName());
          try
          {
            vIni.WriteInteger(GetSectionName(Section), Ident, Value);
          }
          finally
          {
            vIni.Free();
          }
          break;
        case TLMDIniTarget.itRegistry:
          vReg = new TLMDRegIniFile(ZALNETOR.Vcl.ZALNETORIniCtrl.Unit.ZALNETORGetRootKey(FRootKey), false, GetRegPath(), FRemoteComputer);
          try
          {
            vReg.WriteInteger(GetSectionName(Section), Ident, Value);
          }
          finally
          {
            vReg.Free();
          }
          break;
      }
    }
    /// <summary>Ini-function is being selected by FTarget property</summary>
    public void WriteFloat(string Section, string Ident, double Value)
    {
      // Stored as text from FloatToStr, which ReadFloat parses back with StrToFloat.
      WriteString(Section, Ident, Borland.Vcl.SysUtils.Unit.FloatToStr(Value));
    }
/// <summary>Ini-function is being selected by FTarget property</summary>
    public void WriteString(string Section, string Ident, string Value)
    {
      TIniFile vIni;
      TLMDRegIniFile vReg;
      switch(FTarget)
      {
        case TLMDIniTarget.itIniFile:
          vIni = new TIniFile(GetIniName());
          try
          {
            // Only this string path and WriteStringsExt encode on write; every typed helper built
            // on WriteString inherits this.
            if(FCoded == true)
              vIni.WriteString(GetSectionName(Section), Ident, this.DoEncode(Value));
            else
              vIni.WriteString(GetSectionName(Section), Ident, Value);
          }
          finally
          {
            vIni.Free();
          }
          break;
        case TLMDIniTarget.itRegistry:
          vReg = new TLMDRegIniFile(ZALNETOR.Vcl.ZALNETORIniCtrl.Unit.ZALNETORGetRootKey(FRootKey), false, GetRegPath(), FRemoteComputer);
          try
          {
            if(FCoded == true)
              vReg.WriteString(GetSectionName(Section), Ident, this.DoEncode(Value));
            else
              vReg.WriteString(GetSectionName(Section), Ident, Value);
          }
          finally
          {
            vReg.Free();
          }
          break;
      }
    }
/// <summary>Writes string list as ARR_'i' keys</summary>

    public void WriteStrings(string Section, string IdentPrefix, TStrings Strings)
    {
      // Uses MaxEntries as the entry limit.
      WriteStringsExt(Section, IdentPrefix, Strings, FMaxEntries);
    }
    /// <summary>Writes string list as ARR_'i' keys</summary>
    /// <param name="Entries">This is MAximum entries parameterer (!) i.e. variation on data truncation</param>
    public void WriteStringsExt(string Section, string IdentPrefix, TStrings Strings, byte Entries)
    {
      // vLast is at most Entries − 1, which is 254 or less, so the byte counter can reach it
      // without wrapping.
      byte I;
      TIniFile vIni;
      TLMDRegIniFile vReg;
      int vLast;
      switch(FTarget)
      {
        case TLMDIniTarget.itIniFile:
          vIni = new TIniFile(GetIniName());
          try
          {
            // The whole section is erased first, so entries left from a longer earlier list
            // disappear, along with any other keys stored in that section.
            vIni.EraseSection(GetSectionName(Section));
            // Writes min(Count, Entries) entries. With 5 strings and Entries 3, vLast = min(4, 2)
            // = 2 and keys 0 through 2 are written. With an empty list, vLast is −1 and only the
            // erase happens.
            vLast = ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORMin(new int[] { Strings.Count - 1, Entries - 1 });
            for(I = 0; I <= vLast; I++)
            {
              if(FCoded == true)
                vIni.WriteString(GetSectionName(Section), IdentPrefix + GetCounterIdent(I), this.DoEncode(Strings.get_Strings(I)));
              else
                vIni.WriteString(GetSectionName(Section), IdentPrefix + GetCounterIdent(I), Strings.get_Strings(I));
            }
          }
          finally
          {
            vIni.Free();
          }
          break;
        case TLMDIniTarget.itRegistry:
          vReg = new TLMDRegIniFile(ZALNETOR.Vcl.ZALNETORIniCtrl.Unit.ZALNETORGetRootKey(FRootKey), false, GetRegPath(), FRemoteComputer);
          try
          {
            vReg.EraseSection(GetSectionName(Section));
            vLast = ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORMin(new int[] { Strings.Count - 1, Entries - 1 });
            for(I = 0; I <= vLast; I++)
            {
              if(FCoded == true)
                vReg.WriteString(GetSectionName(Section), IdentPrefix + GetCounterIdent(I), this.DoEncode(Strings.get_Strings(I)));
              else
                vReg.WriteString(GetSectionName(Section), IdentPrefix + GetCounterIdent(I), Strings.get_Strings(I));
            }
          }
          finally
          {
            vReg.Free();
          }
          break;
      }
    }
/// <summary>Ini-function is being selected by FTarget property</summary>
    public void WriteTime(string Section, string Ident, TDateTime Value)
    {
      // Stored as time text through WriteString, which ReadTime parses back.
      WriteString(Section, Ident, Borland.Vcl.SysUtils.Unit.TimeToStr(Value));
    }
/// <summary>Ini-function is being selected by FTarget property</summary>
    public void WriteObject(string Section, object aValue)
    {
      TCustomIniFile vIni;
      switch(FTarget)
      {
        case TLMDIniTarget.itIniFile:
          vIni = new TIniFile(GetIniName());
          try
          {
            ZALNETOR.Vcl.ZALNETORIniCtrl.Unit.ZALNETORSaveObjectProperties(vIni, GetSectionName(Section), aValue);
          }
          finally
          {
            vIni.Free();
          }
          break;
        case TLMDIniTarget.itRegistry:
          vIni = new TRegistryIniFile(GetRegPath());
          try
          {
            if(FRootKey != TLMDRegRootKey.rpCurrentUser)
            {
              ((TRegistryIniFile)(vIni)).RegIniFile.RootKey = ZALNETOR.Vcl.ZALNETORIniCtrl.Unit.ZALNETORGetRootKey(FRootKey);
              ((TRegistryIniFile)(vIni)).RegIniFile.OpenKey(GetRegPath(), true);
            }
            ZALNETOR.Vcl.ZALNETORIniCtrl.Unit.ZALNETORSaveObjectProperties(vIni, GetSectionName(Section), aValue);
          }
          finally
          {
            vIni.Free();
          }
          break;
      }
    }
    /// <summary>Indicates Last used section.<para></para>/// Designer setting assignment causes LastSAction to be overwritten</summary>
    [Browsable(false)]
    public string Section
    {
      // Returns the resolved name, so after setting "Main" with Common off this may read back as
      // "u1.Main".
      get {  return FLastSection;  }
      set {  SetSection(value);  }
    }
    [Browsable(true)]
    [ZALNETOR.Vcl.ZALNETORBase.@TLMDAboutVar]
    public new string About
    {
      [return: ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
      get {  return base.About;  }
      [param: ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
      set {  base.About = value;  }
    }
/// <summary>Defines whether first counter would be 'A'<para></para>/// When IdenPrefix is used, information stored in ini-file/Registry would have [<Namespace>\<Section>]<para></para>/// AprPref_A=<Your string><para></para>/// AprPref_B=<Your string> etc</summary>
    [Browsable(true)]
    [DefaultValue(false)]
    public bool AlphaCounter
    {
      // Changing this clamps MaxEntries to 26, as SetAlphaCounter shows.
      get {  return FAlphaCounter;  }
      set {  SetAlphaCounter(value);  }
    }
/// <summary>Defines whether Section keys (name of the section) would goto Registry/ini file, as stored or would it be prepended by 'current netuser' string or by fixed string originally stored at FUser property.</summary>
    [Browsable(true)]
    [DefaultValue(true)]
    public bool Common
    {
      get {  return FCommon;  }
      // Only INI-file targets use this; registry sections are never prefixed with a user name.
      set {  FCommon = value;  }
    }
/// <summary>Defines a Data source name of the INI file<para></para>/// If settings plans file residence, this property should be set to ExePath + INI filename</summary>
    [Browsable(true)]
    public string IniFile
    {
      get {  return FIniFile;  }
      set {  SetIniFile(value);  }
    }
/// <summary>Defines the prefix of the ini settings file<para></para>/// </summary>
    [DefaultValue(TLMDPathPrefix.ppWindows)]
    [Browsable(true)]
    public TLMDPathPrefix IniPrefix
    {
      get {  return FIniPrefix;  }
      set {  FIniPrefix = value;  }
    }
///<summary>Defines how many entries could be listed within section. Applies for ReadStrings and WriteStrings methods</summary>
    [DefaultValue(typeof(byte), "16")]
    [Browsable(true)]
    public byte MaxEntries
    {
      get {  return FMaxEntries;  }
      // Routed through SetMaxEntries, which rejects values above 26 while AlphaCounter is on.
      set {  SetMaxEntries(value);  }
    }
    /// <summary>Defines whether section should be prepended with netuser string, current user name.</summary>
    [Browsable(true)]
    [DefaultValue(false)]
    public bool NetUser
    {
      get {  return FNetUser;  }
      // Switching this on replaces User with the current user name.
      set {  SetNetUser(value);  }
    }
    /// <summary>Defines a string token to be added to Section namespace<para></para>/// This is fixed string ALWAYS or a custom NetUser string if NetUser property is being set</summary>
    [Browsable(true)]
    public string User
    {
      get {  return FUser;  }
      set {  FUser = value;  }
    }
    /// <summary>Defines a path withing regitry or Windows directory where to look for Registry/INI settings file<para></para>/// Non intuitive since on the root of the registry does not require path divider ('\'). Use Ini and RootReg properties to define<para></para>/// ini file and registry hive respectively</summary>
    [Browsable(true)]
    public string RegPath
    {
      get {  return FRegPath;  }
      // Resolved on each use by GetRegPath; an empty value falls back to the application default.
      set {  FRegPath = value;  }
    }
/// <summary>Defines the root key of the Registry<para></para>/// User equals to HKEY_CURRENT_USER<para></para>/// Machine is equal to HKEY_LOCAL_MACHINE</summary>
    [DefaultValue(TLMDRegRootKey.rpCurrentUser)]
    [Browsable(true)]
    public TLMDRegRootKey RegRoot
    {
      get {  return FRootKey;  }
      // Mapped through ZALNETORGetRootKey for every registry operation; ReadObject and WriteObject
      // also switch root only when this is not the current user.
      set {  FRootKey = value;  }
    }
/// <summary>Defines the target where the settings for application will be stored<para></para>/// Auto - Registry will be used as data source and destination<para></para>/// IniFile - application uses Windows\<AppName>.INI file to store its information and create all necessary sections/keys<para></para>/// Registry - application will try to access Ini file at HKEY_CURRENT_USER hive using RegPath property as a strting path.</summary>
    [Browsable(true)]
    [DefaultValue(TLMDIniTarget.itAuto)]
    public TLMDIniTarget Target
    {
      // Reports FHTarget, so itAuto reads back as itAuto even though operations go to the
      // registry.
      get {  return FHTarget;  }
      set {  SetTarget(value);  }
    }
///<summary>Optionally sets a encryption key for string reading/writing<para></para>/// Requires Encoded property set to True</summary>
    [DefaultValue(typeof(ushort), "12345")]
    [Browsable(true)]
    public ushort EncKey
    {
      get {  return FKey;  }
      // Used only by the icmKey and icmTextKey modes; changing it makes values written under the
      // old key decode differently.
      set {  FKey = value;  }
    }
    /// <summary>Optionally instructs an ini writer to encode all string-based properties<para></para>/// Usefull if ini file holds system paths/drivers/accounts info</summary>
    [Browsable(true)]
    [DefaultValue(false)]
    public bool Encoded
    {
      get {  return FCoded;  }
      // Affects string-based values only; booleans and integers are always stored plainly.
      set {  FCoded = value;  }
    }
/// <summary>Defines which encryption routines apply to string-based values<para></para>/// All encryproton methods occur before and after reading INi-file<para></para>/// icmKeym - uses simplest Encode/Decode function<para></para>/// icnTextKey - even more VB-safe encoding/decoding method<para></para>/// icmCustom - uses OnEncodeString/OnDecodeString events<para></para></summary>
    [Browsable(true)]
    [DefaultValue(TLMDIniCryptMode.icmKey)]
    public TLMDIniCryptMode CryptMode
    {
      get {  return FCryptMode;  }
      set {  FCryptMode = value;  }
    }

    /// <summary>
    /// Synchronized accessors lock on the instance, so handler reads and swaps from different
    /// threads do not interleave.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TLMDIniCryptEvent get_OnEncodeString()
    {
      return FOnEncodeString;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnEncodeString(TLMDIniCryptEvent Value)
    {
      FOnEncodeString = Value;
    }
    /// <summary>Subscribe to this event to implement your custom string encoding procedure</summary>
    public event TLMDIniCryptEvent OnEncodeString
    {
      // Holds a single handler: adding one replaces any handler already set rather than combining
      // them.
      [MethodImpl(MethodImplOptions.Synchronized)]
      add {  set_OnEncodeString(value);  }
      // Clears the handler only when it is the same delegate that was added; removing any other
      // delegate does nothing.
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove {  if(get_OnEncodeString() == value) set_OnEncodeString(null);  }
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TLMDIniCryptEvent get_OnDecodeString()
    {
      return FOnDecodeString;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDecodeString(TLMDIniCryptEvent Value)
    {
      FOnDecodeString = Value;
    }
    /// <summary>Subscribe to this event to implement your custom string decoding procedure</summary>
    public event TLMDIniCryptEvent OnDecodeString
    {
      // Same single-handler rule as OnEncodeString: a new handler replaces the previous one.
      [MethodImpl(MethodImplOptions.Synchronized)]
      add {  set_OnDecodeString(value);  }
      // Clears the decode handler only when it matches the given delegate.
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove {  if(get_OnDecodeString() == value) set_OnDecodeString(null);  }
    }
	static TLMDIniCtrl()
	{
		// Runs the type initializer of this namespace's Unit class before the control is used, so
		// its static members are set up first.
		RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORIniCtrl.Unit).TypeHandle);
	}
  }
}
