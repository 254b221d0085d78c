using System;
using System.IO;
using System.Linq;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.IniFiles;
using Borland.Vcl.Types;
using Microsoft.Win32;
using Xunit;
using ZALNETOR.Vcl.ZALNETORIniCtrl;
using ZALNETOR.Vcl.ZALNETORProcs;

namespace ZALNETOR.Vcl.Tests
{
  public class IniTests : IDisposable
  {
    readonly string dir = Path.Combine(Path.GetTempPath(), "initests-" + Guid.NewGuid().ToString("N"));
    readonly string regPath = @"Software\ZalnetorTests-" + Guid.NewGuid().ToString("N");

    public IniTests() { Directory.CreateDirectory(dir); }

    public void Dispose()
    {
      Directory.Delete(dir, true);
      Registry.CurrentUser.DeleteSubKeyTree(regPath, false);
    }

    TLMDIniCtrl Ini(TLMDIniTarget target, string iniName = "app.ini")
    {
      return new TLMDIniCtrl(null) { Target = target, IniPrefix = TLMDPathPrefix.ppFixed, IniFile = Path.Combine(dir, iniName), RegPath = regPath };
    }

    internal static TStringList Lines(params string[] items)
    {
      var list = new TStringList();
      Array.ForEach(items, s => list.Add(s));
      return list;
    }

    /// <summary>The lines of the list, sorted and (as Mono keeps registry key names) in lower case when asked.</summary>
    static string[] Items(TStrings list, bool sortedLower = false)
    {
      var items = Enumerable.Range(0, list.Count).Select(i => list.get_Strings(i));
      return (sortedLower ? items.Select(s => s.ToLowerInvariant()).OrderBy(s => s, StringComparer.Ordinal) : items).ToArray();
    }

    /// <summary>The text the INI file holds for the entry.</summary>
    static string Stored(TLMDIniCtrl ini, string section, string ident)
    {
      return new TIniFile(ini.GetIniName()).ReadString(section, ident, null);
    }

    // Values written to an INI file (a name without extension gets ".INI") or to the registry
    // (a subkey of RegPath per section), read back by another control on the same store.
    [Theory]
    [InlineData(TLMDIniTarget.itIniFile)]
    [InlineData(TLMDIniTarget.itRegistry)]
    public void ValuesWrittenThroughTheControlAreReadBack(TLMDIniTarget target)
    {
      var ini = Ini(target, "settings");
      ini.WriteString("Main", "Name", "anna");
      ini.WriteInteger("Main", "Count", 42);
      ini.WriteBool("Main", "Visible", true);
      ini.WriteStrings("Recent", "File", Lines("a.txt", "b.txt"));

      if (target == TLMDIniTarget.itIniFile)
        Assert.Contains("[Main]\r\nName=anna\r\nCount=42\r\nVisible=1\r\n", File.ReadAllText(Path.Combine(dir, "settings.INI")));
      else
        using (var key = Registry.CurrentUser.OpenSubKey(regPath + @"\Main"))
          Assert.Equal("anna", key.GetValue("Name"));
      var again = Ini(target, "settings.INI");
      Assert.Equal("anna", again.ReadString("Main", "Name", ""));
      Assert.Equal(42, again.ReadInteger("Main", "Count", 0));
      Assert.True(again.ReadBool("Main", "Visible", false));
      Assert.Equal("none", again.ReadString("Other", "Name", "none"));
      var recent = new TStringList();
      again.ReadStrings("Recent", "File", recent);
      Assert.Equal(new[] { "a.txt", "b.txt" }, Items(recent));
    }

    // Published properties saved and restored; defaults and empty text are not written,
    // so a property missing from the store keeps the value it has.
    [Theory]
    [InlineData(TLMDIniTarget.itIniFile)]
    [InlineData(TLMDIniTarget.itRegistry)]
    public void PublishedPropertiesAreSavedAndRestored(TLMDIniTarget target)
    {
      var ini = Ini(target);
      var saved = new TLMDIniCtrl(null) { User = "anna", MaxEntries = 5, Common = false, CryptMode = TLMDIniCryptMode.icmTextKey, EncKey = 777 };
      ini.WriteObject("Object", saved);

      var section = new TStringList();
      ini.ReadSection("Object", section);
      Assert.Equal(new[] { "common", "cryptmode", "enckey", "maxentries", "user" }, Items(section, true));
      var restored = new TLMDIniCtrl(null) { RegPath = "kept" };
      ini.ReadObject("Object", restored);
      Assert.Equal(new object[] { "anna", (byte)5, false, TLMDIniCryptMode.icmTextKey, (ushort)777, "kept" },
        new object[] { restored.User, restored.MaxEntries, restored.Common, restored.CryptMode, restored.EncKey, restored.RegPath });

      // Saved again with a number back at its default, the stored value is dropped and reads back as the default.
      ini.WriteObject("Object", new TLMDIniCtrl(null) { User = "anna" });
      ini.ReadObject("Object", restored = new TLMDIniCtrl(null));
      Assert.Equal((byte)16, restored.MaxEntries);
    }

    // With Encoded on, the stored text differs from the value and reads back equal, in every
    // crypt mode; a missing value gives the plain default. (An INI file drops a pair of quotes
    // enclosing a value: key 779 made the keyed text of "secret" such a text while the keyed
    // encoding rotated quotes too.)
    [Fact]
    public void EncodedValuesDifferInTheFileAndReadBackEqual()
    {
      foreach (TLMDIniCryptMode mode in Enum.GetValues(typeof(TLMDIniCryptMode)))
      {
        var ini = Ini(TLMDIniTarget.itIniFile);
        ini.Encoded = true; ini.CryptMode = mode; ini.EncKey = 779;
        ini.OnEncodeString += (object s, ref string d) => d = "~" + new string(d.Reverse().ToArray());
        ini.OnDecodeString += (object s, ref string d) => d = new string(d.Skip(1).Reverse().ToArray());
        ini.WriteString("Secret", "Password", "secret");
        ini.WriteStrings("SecretList", "Path", Lines(@"C:\data", "second"));

        Assert.NotEqual("secret", Stored(ini, "Secret", "Password"));
        Assert.NotEqual(@"C:\data", Stored(ini, "SecretList", "Path0"));
        Assert.Equal("secret", ini.ReadString("Secret", "Password", ""));
        Assert.Equal("plain", ini.ReadString("Secret", "Missing", "plain"));
        var list = new TStringList();
        ini.ReadStrings("SecretList", "Path", list);
        Assert.Equal(new[] { @"C:\data", "second" }, Items(list));
      }
    }

    // In an INI file a section of one user is qualified by the user's name; no section means the
    // last one used, and "Common" before any. In the registry "#ROOT" is the RegPath key itself.
    [Fact]
    public void SectionNamesFollowTheUserTheLastSectionAndTheRoot()
    {
      var ini = Ini(TLMDIniTarget.itIniFile);
      ini.WriteString("", "First", "1");
      ini.Common = false; ini.User = "anna";
      ini.WriteString("Main", "Name", "x");
      ini.WriteString("", "Next", "2");
      ini.NetUser = true;
      ini.WriteString("Main", "Net", "3");
      string text = File.ReadAllText(ini.GetIniName());
      Assert.Contains("[Common]\r\nFirst=1\r\n", text);
      Assert.Contains("[anna.Main]\r\nName=x\r\nNext=2\r\n", text);
      Assert.Contains("[" + ZALNETOR.Vcl.ZALNETORSysIn.Unit.LMDSIUserName() + ".Main]\r\nNet=3", text);

      var reg = Ini(TLMDIniTarget.itRegistry);
      reg.WriteString("#ROOT", "Top", "yes");
      using (var key = Registry.CurrentUser.OpenSubKey(regPath))
        Assert.Equal("yes", key.GetValue("Top"));
    }

    // A list is written in place of the old one, cut to MaxEntries (26 at most with letters as
    // counters) and read up to the first missing entry.
    [Fact]
    public void StringListsAreCutToMaxEntriesAndReadUpToAGap()
    {
      var ini = Ini(TLMDIniTarget.itIniFile);
      ini.WriteStrings("List", "Item", Lines("old0", "old1", "old2", "old3"));
      ini.MaxEntries = 2;
      ini.WriteStrings("List", "Item", Lines("a", "b", "c"));
      var read = new TStringList();
      ini.ReadStringsExt("List", "Item", read, 10);
      Assert.Equal(new[] { "a", "b" }, Items(read));

      ini.MaxEntries = 40; ini.AlphaCounter = true;
      ini.WriteStrings("Alpha", "Item", Lines(Enumerable.Range(0, 30).Select(i => "v" + i).ToArray()));
      Assert.Equal("v25", Stored(ini, "Alpha", "ItemZ"));
      Assert.Null(Stored(ini, "Alpha", "Item26"));
      ini.DeleteKey("Alpha", "ItemC");
      ini.ReadStrings("Alpha", "Item", read);
      Assert.Equal(new[] { "v0", "v1" }, Items(read));
    }

    // Points, rectangles, colours, numbers, times and fonts travel as text.
    [Fact]
    public void TypedValuesTravelAsText()
    {
      var ini = Ini(TLMDIniTarget.itIniFile);
      ini.WritePoint("T", "Point", new TPoint(3, -4));
      ini.WriteRect("T", "Rect", new TRect(10, 20, 110, 70));
      ini.WriteColor("T", "Color", TColor.clRed);
      ini.WriteFloat("T", "Float", 2.5);
      double when = new DateTime(2024, 2, 29, 13, 45, 10).ToOADate();
      ini.WriteDateTime("T", "When", when);
      ini.WriteFont("T", "Font", new TFont { Name = "Arial", Size = 14, Color = TColor.clBlue });

      Assert.Equal("10,20,100,50", Stored(ini, "T", "Rect"));
      Assert.Equal(new TPoint(3, -4), ini.ReadPoint("T", "Point", new TPoint()));
      Assert.Equal(new TRect(10, 20, 110, 70), ini.ReadRect("T", "Rect", new TRect()));
      Assert.Equal(TColor.clRed, ini.ReadColor("T", "Color", TColor.clBlack));
      Assert.Equal(2.5, ini.ReadFloat("T", "Float", 0));
      Assert.Equal(when, ini.ReadDateTime("T", "When", 0), 6);
      var font = new TFont();
      Assert.True(ini.ReadFont("T", "Font", font));
      Assert.Equal(new object[] { "Arial", 14, TColor.clBlue }, new object[] { font.Name, font.Size, font.Color });
      Assert.False(ini.ReadFont("T", "NoFont", font));
    }

    // Sections are listed, read as Name=Value, and keys and whole sections deleted.
    [Theory]
    [InlineData(TLMDIniTarget.itIniFile)]
    [InlineData(TLMDIniTarget.itRegistry)]
    public void SectionsAreListedAndDeleted(TLMDIniTarget target)
    {
      var ini = Ini(target);
      ini.WriteString("One", "A", "1");
      ini.WriteString("One", "B", "2");
      ini.WriteString("Two", "C", "3");
      var list = new TStringList();
      ini.ReadSections(list);
      Assert.Equal(new[] { "one", "two" }, Items(list, true));
      ini.ReadSectionValues("One", list);
      Assert.Equal(new[] { "a=1", "b=2" }, Items(list, true));
      ini.DeleteKey("One", "A");
      ini.ReadSection("One", list);
      Assert.Equal(new[] { "B" }, Items(list));
      ini.EraseSection("Two");
      ini.ReadSections(list);
      Assert.Equal(new[] { "one" }, Items(list, true));
    }
  }
}
