using System;
using Borland.Vcl.Controls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Forms;
using Xunit;
using ZALNETOR.Vcl.ZALNETORFileOpenEdit;
using ZALNETOR.Vcl.ZALNETORFileSaveEdit;
using ZALNETOR.Vcl.ZALNETORDriveComboBox;
using ZALNETOR.Vcl.ZALNETORFontComboBox;
using ZALNETOR.Vcl.ZALNETORFontSizeComboBox;
using ZALNETOR.Vcl.ZALNETORPrinterComboBox;
using static Borland.Vcl.Messages.Unit;

namespace ZALNETOR.Vcl.Tests
{
  public class FileEditAndDeviceComboTests
  {
    static TCustomForm NewForm()
    {
      var form = TCustomForm.CreateNew(null);
      form.SetBounds(0, 0, 300, 300);
      return form;
    }

    static T Put<T>(T c, TCustomForm form, int left, int top, int width = 160) where T : TControl
    {
      c.Parent = form;
      c.SetBounds(left, top, width, 21);
      return c;
    }

    static void ClickOn(TControl c)
    {
      c.Perform(WM_LBUTTONDOWN, 1, (c.Height / 2) << 16 | (c.Width / 2));
      c.Perform(WM_LBUTTONUP, 0, (c.Height / 2) << 16 | (c.Width / 2));
    }

    // A click on the file open edit's button opens an open dialog carrying the box's
    // settings; the dialog, left unanswered, is cancelled, so the text stays and only OnBrowse
    // follows.
    [Fact]
    public void FileOpenEditButtonOpensItsDialog()
    {
      var form = NewForm();
      var edit = Put(new TLMDFileOpenEdit(form) { Title = "Pick", Filter = "Text|*.txt", Text = "old.txt" }, form, 10, 10);
      form.Show();
      Assert.Equal(16, edit.CustomButtons[0].Glyph.Width);      // the left half of LMDBMPFILE
      string seen = null; bool browsed = false, changed = false;
      edit.OnBeforeBrowse += s => seen = ((TOpenDialog)s).Title + "/" + ((TOpenDialog)s).Filter;
      edit.OnBrowse += s => browsed = true;
      edit.OnDlgChange += s => changed = true;
      ClickOn(edit.CustomButtons[0].Btn);
      Assert.Equal("Pick/Text|*.txt", seen);
      Assert.True(browsed);
      Assert.False(changed);
      Assert.Equal("old.txt", edit.Text);
      Assert.True(edit.Focused());
      form.Free();
    }

    // Return in the file save edit takes the typed path as the chosen file: with
    // FilenameOnly the box shows the name alone and keeps the folder for GetFilePath.
    [Fact]
    public void FileSaveEditKeepsTheFolderOfATypedName()
    {
      var form = NewForm();
      var edit = Put(new TLMDFileSaveEdit(form) { FilenameOnly = true }, form, 10, 10);
      form.Show();
      edit.SetFocus();
      foreach (char ch in "/tmp/a/b.txt") edit.Perform(WM_CHAR, ch, 0);
      edit.Perform(WM_KEYDOWN, 13, 0);
      edit.Perform(WM_KEYUP, 13, 0);
      Assert.Equal("b.txt", edit.Text);
      Assert.Equal("b.txt", edit.Filename);
      Assert.Equal("/tmp/a/", edit.GetFilePath());
      form.Free();
    }
  
    // The drive combo lists every drive root and selects the drive of the current folder,
    // whose kind it reports; picking a drive by letter reports the change.
    [Fact]
    public void DriveComboListsTheDrivesAndSelectsTheCurrentOne()
    {
      var form = NewForm();
      var combo = Put(new TLMDDriveComboBox(form), form, 10, 10);
      form.Show();
      string[] roots = Environment.GetLogicalDrives();
      Assert.Equal(roots.Length, combo.Items.Count);
      Assert.Equal(roots[roots.Length - 1], combo.Items[roots.Length - 1]);
      string root = combo.Items[combo.ItemIndex];
      Assert.StartsWith(root, System.IO.Directory.GetCurrentDirectory());
      Assert.Equal(root[0], combo.Drive);
      Assert.NotEqual(TLMDDriveType.dtNoRoot, combo.DriveType);
      int changes = 0;
      combo.OnChange += s => changes++;
      combo.Drive = '?';
      Assert.Equal(0, changes);
      combo.Drive = root[0];
      Assert.Equal(1, changes);
      form.Free();
    }
  
    // The font combo lists the screen's fonts in order and selects one by name; without
    // foScreenFonts (and with no printer here) its list is empty.
    [Fact]
    public void FontComboListsTheScreenFonts()
    {
      var form = NewForm();
      var combo = Put(new TLMDFontComboBox(form), form, 10, 10);
      form.Show();
      var fonts = Borland.Vcl.Forms.Unit.Screen.Fonts;
      Assert.Equal(fonts.Count, combo.Items.Count);
      for (int i = 1; i < combo.Items.Count; i++)
        Assert.True(string.CompareOrdinal(combo.Items[i - 1], combo.Items[i]) < 0);
      combo.FontName = "Tahoma";
      Assert.Equal("Tahoma", combo.Items[combo.ItemIndex]);
      combo.FontName = "NoSuchFont";
      Assert.Equal("", combo.FontName);
      combo.Options = TLMDFontCBOptions.foPrinterFonts;
      Assert.Equal(0, combo.Items.Count);
      form.Free();
    }
  
    // The font-size combo offers the usual sizes; a size not listed is shown as text and
    // read back, a listed one is selected, the down arrow steps to the next size, and text that
    // is no size reads as 0.
    [Fact]
    public void FontSizeComboReadsSizes()
    {
      var form = NewForm();
      var combo = Put(new TLMDFontSizeComboBox(form), form, 10, 10);
      form.Show();
      Assert.Equal("8", combo.Items[0]);
      Assert.Equal("72", combo.Items[combo.Items.Count - 1]);
      combo.FontSize = 13;
      Assert.Equal(-1, combo.ItemIndex);
      Assert.Equal(13, combo.FontSize);
      combo.FontSize = 14;
      Assert.Equal("14", combo.Items[combo.ItemIndex]);
      combo.SetFocus();
      combo.Perform(WM_KEYDOWN, 40, 0);
      combo.Perform(WM_KEYUP, 40, 0);
      Assert.Equal(16, combo.FontSize);
      combo.Text = "big";
      Assert.Equal(0, combo.FontSize);
      form.Free();
    }
  
    // The printer combo lists the program's printers (none on this machine), with the
    // current printer selected: here none.
    [Fact]
    public void PrinterComboListsThePrinters()
    {
      var form = NewForm();
      var combo = Put(new TLMDPrinterComboBox(form), form, 10, 10);
      form.Show();
      Assert.Equal(Borland.Vcl.Printers.Unit.Printer().Printers.Count, combo.Items.Count);
      Assert.Equal(-1, combo.ItemIndex);
      form.Free();
    }
  }
}
