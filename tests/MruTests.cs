using System;
using System.Collections.Generic;
using System.IO;
using Borland.Delphi.System;
using Borland.Vcl.Forms;
using Borland.Vcl.Menus;
using Xunit;
using ZALNETOR.Vcl.LMDMRUList;
using ZALNETOR.Vcl.ZALNETORIniCtrl;
using ZALNETOR.Vcl.ZALNETORSpeedButton;

namespace ZALNETOR.Vcl.Tests
{
  /// <summary>A form whose view (TMruTestForm.dfm) holds an ini control and an MRU list linked to it.</summary>
  public class TMruTestForm : TForm
  {
    public TLMDIniCtrl Ini;
    public TLMDMRUList Mru;
    public TMainMenu Menu;
    public TMenuItem FileItem;
    public TMruTestForm() : base(null) { }
  }

  public class MruTests
  {
    static List<string> Captions(TMenuItem menu)
    {
      var list = new List<string>();
      for (int i = 0; i < menu.Count; i++) list.Add(menu[i].Caption);
      return list;
    }

    // Newest first, duplicates moved up, MaxEntries kept, accelerators, the menu built after
    // an item, a click reported through OnClick.
    [Fact]
    public void MruListBuildsTheMenuAndReportsClicks()
    {
      var form = TCustomForm.CreateNew(null);
      var menu = new TMainMenu(form);
      var file = new TMenuItem(form) { Caption = "&File" };
      var open = new TMenuItem(form) { Caption = "&Open" };
      var exit = new TMenuItem(form) { Caption = "E&xit" };
      menu.Items.Add(file); file.Add(open); file.Add(exit);
      var mru = new TLMDMRUList(form) { MaxEntries = 3, MenuItem = open };
      foreach (var f in new[] { "/a/one.txt", "/a/two.txt", "/a/three.txt", "/a/one.txt", "/a/four.txt" })
        mru.Add(f);
      Assert.Equal(new[] { "/a/four.txt", "/a/one.txt", "/a/three.txt" }, new[] { mru.Items[0], mru.Items[1], mru.Items[2] });
      Assert.Equal(new[] { "&Open", "-", "&1 /a/four.txt", "&2 /a/one.txt", "&3 /a/three.txt", "-", "E&xit" }, Captions(file));

      string clicked = null;
      mru.OnClick += (object s, string name, ref bool remove) => { clicked = name; remove = name == "/a/three.txt"; };
      file[3].Click();
      Assert.Equal("/a/one.txt", clicked);
      Assert.Equal("/a/one.txt", mru.Items[0]);          // the clicked file moves to the top
      file[4].Click();                                     // the handler asks to remove this one
      Assert.Equal(2, mru.Items.Count);
      Assert.DoesNotContain("/a/three.txt", Captions(file));

      // Before the item, with long names shortened to MaxLength and no accelerators.
      mru.Style = TLMDMRUListStyle.msBeforeItem;
      mru.Options = 0;
      mru.MaxLength = 20;
      mru.Display = TLMDMRUDisplay.mdDefault;
      mru.Add("/a/some/long/folder/name.txt");
      Assert.Equal(new[] { "/a/some/long/fold...", "/a/one.txt", "/a/four.txt", "-", "&Open", "E&xit" }, Captions(file));
      form.Free();
    }

    [Fact]
    public void MruListAsSubmenuShowsThePlaceholderOrTheClearEntry()
    {
      var form = TCustomForm.CreateNew(null);
      var recent = new TMenuItem(form) { Caption = "Recent" };
      new TMainMenu(form).Items.Add(recent);
      var mru = new TLMDMRUList(form) { Style = TLMDMRUListStyle.msCreateSubMenu, MenuItem = recent };
      mru.Options = mru.Options | TLMDMRUListOptions.moSubClearOption;
      mru.Add("x.txt");                                   // an item without children takes the list as its submenu
      Assert.Equal(new[] { "&1 x.txt", "-", "Clear list" }, Captions(recent));
      recent[2].Click();
      Assert.Equal(0, mru.Items.Count);
      Assert.Single(Captions(recent));                    // the disabled placeholder
      Assert.False(recent[0].Enabled);

      // Without the show-if-empty option an empty submenu is disabled, and enabled again once a file is added.
      var files = new TMenuItem(form) { Caption = "Files" };
      recent.Parent.Add(files);
      var later = new TLMDMRUList(form) { Options = 0, Style = TLMDMRUListStyle.msCreateSubMenu, MenuItem = files };
      Assert.False(files.Enabled);
      later.Add("y.txt");
      Assert.True(files.Enabled);
      form.Free();
    }

    // Two lists in one menu, one after File > Open, one in the Recent submenu: each list
    // rebuilds only its own entries.
    [Fact]
    public void TwoListsInOneMenuKeepEachOthersEntries()
    {
      var form = TCustomForm.CreateNew(null);
      var file = new TMenuItem(form) { Caption = "&File" };
      var open = new TMenuItem(form) { Caption = "&Open" };
      var recent = new TMenuItem(form) { Caption = "Recent" };
      new TMainMenu(form).Items.Add(file); file.Add(open); file.Add(recent);
      var files = new TLMDMRUList(form) { MenuItem = open };
      files.Add("/a/one.txt");
      var folders = new TLMDMRUList(form) { Options = 0, Style = TLMDMRUListStyle.msCreateSubMenu, MenuItem = recent };
      folders.Add("/b");
      Assert.Equal(new[] { "/b" }, Captions(recent));
      Assert.Equal(new[] { "&Open", "-", "&1 /a/one.txt", "-", "Recent" }, Captions(file));

      // A list with a menu item and a button, emptied again, leaves the button its placeholder entry.
      var button = new TLMDSpeedButton(form);
      files.Button = button;
      files.Remove("/a/one.txt");
      Assert.Single(Captions(button.DropDownMenu.Items));
      Assert.False(button.DropDownMenu.Items[0].Enabled);
      form.Free();
    }

    // A TLMDCustomIniComponent descendant restores its settings when its owner form is created
    // and saves them when the form is destroyed; the MRU list of the form file fills the menu of
    // the form file.
    [Fact]
    public void MruListRestoresWhenItsFormIsCreatedAndSavesWhenItIsDestroyed()
    {
      string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(dir);
      string cwd = Environment.CurrentDirectory;
      Environment.CurrentDirectory = dir;
      try
      {
        var form = new TMruTestForm();
        Assert.Equal(0, form.Mru.Items.Count);
        Assert.Equal(new[] { "&File" }, Captions(form.Menu.Items));
        Assert.Same(form.Menu.Items, form.FileItem.Parent);
        Assert.Equal(new[] { "&Open", "E&xit" }, Captions(form.FileItem));
        form.Mru.Add("first.txt");
        form.Mru.Add("second.txt");
        form.Free();
        Assert.Contains("second.txt", File.ReadAllText(Path.Combine(dir, "mru-test.ini")));

        var again = new TMruTestForm();
        Assert.Equal(new[] { "second.txt", "first.txt" }, new[] { again.Mru.Items[0], again.Mru.Items[1] });
        Assert.Equal(new[] { "&Open", "-", "&1 second.txt", "&2 first.txt", "-", "E&xit" }, Captions(again.FileItem));
        again.Free();
      }
      finally
      {
        Environment.CurrentDirectory = cwd;
        Directory.Delete(dir, true);
      }
    }

    // A list left at IniUse = ioUseGlobal keeps its files through the application's ini
    // control; with ioUseDefault, through the one ini control of its form.
    [Fact]
    public void MruListSavesThroughTheApplicationsOrTheFormsIniControl()
    {
      var form = TCustomForm.CreateNew(null);
      var saved = new TLMDMRUList(form) { Section = "MruGlobalTest" };
      saved.Add("global.txt");
      saved.WriteData();
      var read = new TLMDMRUList(form) { Section = "MruGlobalTest" };
      read.ReadData();
      ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.Ini.EraseSection("MruGlobalTest");
      Assert.Equal("global.txt", read.Items[0]);

      string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ini");
      var mru = new TLMDMRUList(form) { IniUse = TLMDIniUse.ioUseDefault, Section = "Recent" };
      new TLMDIniCtrl(form) { Target = TLMDIniTarget.itIniFile, IniPrefix = ZALNETOR.Vcl.ZALNETORProcs.TLMDPathPrefix.ppFixed, IniFile = file };
      mru.Add("default.txt");
      mru.WriteData();
      Assert.Contains("default.txt", File.ReadAllText(file));
      File.Delete(file);
      form.Free();
    }
  }
}
