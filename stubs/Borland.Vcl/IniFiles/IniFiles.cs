// Stand-in for Borland.Vcl.IniFiles: settings files. TCustomIniFile is the base the library reads
// and writes settings through (sections of Ident=Value entries, with typed helpers on top of
// strings); TIniFile reads and writes a real INI file on disk, reading the file at each call and
// writing it back at each change, as the Windows profile functions do.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Borland.Vcl.Classes;

namespace Borland.Vcl.IniFiles
{
  public partial class Unit
  {
    static Unit() { }
  }

  /// <summary>Raised when a settings file cannot be written.</summary>
  public class EIniFileException : Exception { public EIniFileException(string message) : base(message) { } }

  /// <summary>
  ///  Settings in sections of Ident=Value entries. Numbers and flags are stored as text:
  ///  integers in decimal (hex with a 0x or $ prefix is read too), booleans as 1 and 0.
  /// </summary>
  public abstract class TCustomIniFile : IDisposable
  {
    protected string FFileName;

    protected TCustomIniFile(string FileName)
    {
      FFileName = FileName ?? "";
    }

    public string FileName { get { return FFileName; } }

    public abstract string ReadString(string Section, string Ident, string Default);
    public abstract void WriteString(string Section, string Ident, string Value);
    /// <summary>Fills Strings with the idents of a section.</summary>
    public abstract void ReadSection(string Section, TStrings Strings);
    /// <summary>Fills Strings with the names of all sections.</summary>
    public abstract void ReadSections(TStrings Strings);
    public abstract void EraseSection(string Section);
    public abstract void DeleteKey(string Section, string Ident);

    /// <summary>Fills Strings with the Ident=Value entries of a section.</summary>
    public virtual void ReadSectionValues(string Section, TStrings Strings)
    {
      var idents = new TStringList();
      ReadSection(Section, idents);
      Strings.BeginUpdate();
      try
      {
        Strings.Clear();
        for (int i = 0; i < idents.Count; i++)
        {
          string ident = idents.get_Strings(i);
          Strings.Add(ident + "=" + ReadString(Section, ident, ""));
        }
      }
      finally
      {
        Strings.EndUpdate();
      }
    }

    public virtual int ReadInteger(string Section, string Ident, int Default)
    {
      return StrToIntDef(ReadString(Section, Ident, ""), Default);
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

    /// <summary>Reads a number written with the current locale's decimal separator; Default when absent or malformed.</summary>
    public virtual double ReadFloat(string Section, string Ident, double Default)
    {
      return StrToFloatDef(ReadString(Section, Ident, ""), Default);
    }

    public virtual void WriteFloat(string Section, string Ident, double Value)
    {
      WriteString(Section, Ident, Value.ToString("R", CultureInfo.CurrentCulture));
    }

    /// <summary>Frees the object; a TIniFile has nothing left to write, each write went to disk.</summary>
    public virtual void Dispose() { }

    /// <summary>The integer in S (decimal, or hex after 0x or $), else Default.</summary>
    internal static int StrToIntDef(string S, int Default)
    {
      if (S == null)
        return Default;
      S = S.Trim();
      if (S.Length == 0)
        return Default;
      bool negative = false;
      string digits = S;
      if (digits.StartsWith("-"))
      {
        negative = true;
        digits = digits.Substring(1);
      }
      string hex = null;
      if (digits.StartsWith("$"))
        hex = digits.Substring(1);
      else if (digits.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
        hex = digits.Substring(2);
      if (hex != null)
      {
        uint h;
        if (hex.Length == 0 || !uint.TryParse(hex, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out h))
          return Default;
        return negative ? -(int)h : (int)h;
      }
      int v;
      return int.TryParse(S, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out v) ? v : Default;
    }

    internal static double StrToFloatDef(string S, double Default)
    {
      if (S == null || S.Trim().Length == 0)
        return Default;
      double v;
      return double.TryParse(S.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out v) ? v : Default;
    }
  }

  /// <summary>
  ///  An INI file on disk: [Section] headers, Ident=Value lines, ';' comments. Section and ident
  ///  names are compared without case; values lose surrounding blanks and one pair of enclosing
  ///  quotes when read. Every call reads the file afresh and every change writes it back, so
  ///  several TIniFile objects on one file see each other's writes. Comments and other lines are
  ///  kept when the file is rewritten. A name without a folder is taken from the current directory.
  /// </summary>
  public class TIniFile : TCustomIniFile
  {
    /// <summary>One [Section] of the file and its lines, in file order.</summary>
    class IniSection
    {
      public string Name;
      public string Header;
      public readonly List<string> Lines = new List<string>();
    }

    public TIniFile(string FileName) : base(FileName)
    {
      if (FFileName.Length > 0)
        FFileName = Path.GetFullPath(FFileName);
    }

    /// <summary>The file's lines before the first section, then its sections.</summary>
    List<IniSection> Load()
    {
      var sections = new List<IniSection>();
      var current = new IniSection { Name = null };
      sections.Add(current);
      if (FFileName.Length == 0 || !File.Exists(FFileName))
        return sections;
      foreach (string line in File.ReadAllLines(FFileName, Encoding.Default))
      {
        string t = line.Trim();
        if (t.StartsWith("[") && t.IndexOf(']') > 0)
        {
          current = new IniSection { Name = t.Substring(1, t.IndexOf(']') - 1).Trim(), Header = line };
          sections.Add(current);
        }
        else
          current.Lines.Add(line);
      }
      return sections;
    }

    void Save(List<IniSection> sections)
    {
      var sb = new StringBuilder();
      foreach (IniSection s in sections)
      {
        if (s.Name != null)
          sb.Append(s.Header).Append("\r\n");
        foreach (string line in s.Lines)
          sb.Append(line).Append("\r\n");
      }
      try
      {
        File.WriteAllText(FFileName, sb.ToString(), Encoding.Default);
      }
      catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
      {
        throw new EIniFileException("Unable to write to " + FFileName);
      }
    }

    static IniSection Find(List<IniSection> sections, string Section)
    {
      foreach (IniSection s in sections)
        if (s.Name != null && string.Equals(s.Name, Section.Trim(), StringComparison.OrdinalIgnoreCase))
          return s;
      return null;
    }

    /// <summary>The ident of an Ident=Value line, or null for comments and other lines.</summary>
    static string IdentOf(string line)
    {
      string t = line.TrimStart();
      if (t.Length == 0 || t[0] == ';')
        return null;
      int p = t.IndexOf('=');
      return p > 0 ? t.Substring(0, p).Trim() : null;
    }

    static int FindLine(IniSection s, string Ident)
    {
      for (int i = 0; i < s.Lines.Count; i++)
        if (string.Equals(IdentOf(s.Lines[i]), Ident.Trim(), StringComparison.OrdinalIgnoreCase))
          return i;
      return -1;
    }

    static string ValueOf(string line)
    {
      string v = line.Substring(line.IndexOf('=') + 1).Trim();
      if (v.Length >= 2 && (v[0] == '"' || v[0] == '\'') && v[v.Length - 1] == v[0])
        v = v.Substring(1, v.Length - 2);
      return v;
    }

    public override string ReadString(string Section, string Ident, string Default)
    {
      IniSection s = Find(Load(), Section ?? "");
      int i = s == null ? -1 : FindLine(s, Ident ?? "");
      return i < 0 ? Default : ValueOf(s.Lines[i]);
    }

    /// <summary>Sets the value, adding the section at the end and the ident after the section's last entry when new.</summary>
    public override void WriteString(string Section, string Ident, string Value)
    {
      List<IniSection> sections = Load();
      IniSection s = Find(sections, Section ?? "");
      if (s == null)
      {
        IniSection last = sections[sections.Count - 1];
        if (last.Lines.Count > 0 && last.Lines[last.Lines.Count - 1].Trim().Length > 0)
          last.Lines.Add("");
        s = new IniSection { Name = Section.Trim(), Header = "[" + Section.Trim() + "]" };
        sections.Add(s);
      }
      string line = Ident.Trim() + "=" + (Value ?? "");
      int i = FindLine(s, Ident);
      if (i >= 0)
        s.Lines[i] = line;
      else
      {
        int at = s.Lines.Count;
        while (at > 0 && s.Lines[at - 1].Trim().Length == 0)
          at--;
        s.Lines.Insert(at, line);
      }
      Save(sections);
    }

    public override void ReadSection(string Section, TStrings Strings)
    {
      IniSection s = Find(Load(), Section ?? "");
      Strings.BeginUpdate();
      try
      {
        Strings.Clear();
        if (s != null)
          foreach (string line in s.Lines)
          {
            string ident = IdentOf(line);
            if (ident != null)
              Strings.Add(ident);
          }
      }
      finally
      {
        Strings.EndUpdate();
      }
    }

    public override void ReadSections(TStrings Strings)
    {
      List<IniSection> sections = Load();
      Strings.BeginUpdate();
      try
      {
        Strings.Clear();
        foreach (IniSection s in sections)
          if (s.Name != null)
            Strings.Add(s.Name);
      }
      finally
      {
        Strings.EndUpdate();
      }
    }

    public override void ReadSectionValues(string Section, TStrings Strings)
    {
      IniSection s = Find(Load(), Section ?? "");
      Strings.BeginUpdate();
      try
      {
        Strings.Clear();
        if (s != null)
          foreach (string line in s.Lines)
          {
            string ident = IdentOf(line);
            if (ident != null)
              Strings.Add(ident + "=" + ValueOf(line));
          }
      }
      finally
      {
        Strings.EndUpdate();
      }
    }

    /// <summary>Removes the section, its header and all its lines.</summary>
    public override void EraseSection(string Section)
    {
      List<IniSection> sections = Load();
      IniSection s = Find(sections, Section ?? "");
      if (s != null)
      {
        sections.Remove(s);
        Save(sections);
      }
    }

    public override void DeleteKey(string Section, string Ident)
    {
      List<IniSection> sections = Load();
      IniSection s = Find(sections, Section ?? "");
      int i = s == null ? -1 : FindLine(s, Ident ?? "");
      if (i >= 0)
      {
        s.Lines.RemoveAt(i);
        Save(sections);
      }
    }
  }
}
