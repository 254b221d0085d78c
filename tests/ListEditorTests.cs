using System;
using System.Linq;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;
using Xunit;
using ZALNETOR.Vcl.ZALNETORBitmapList;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORImageList;
using ZALNETOR.Vcl.ZALNETORStringList;
using ZALNETOR.Vcl.ZALNETORWave;
using ZALNETOR.Vcl.ZALNETORWaveList;
using ZALNETOR.Vcl.pZALNETORBitmapListEditorDlg;
using ZALNETOR.Vcl.pZALNETORCustomImageListSelectDlg;
using ZALNETOR.Vcl.pZALNETORImageListEditorDlg;
using ZALNETOR.Vcl.pZALNETORStringListEditorDlg;
using ZALNETOR.Vcl.pZALNETORWaveListEditorDlg;
using D = ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit;
using static ZALNETOR.Vcl.Tests.PropertyEditorTests;

namespace ZALNETOR.Vcl.Tests
{
  /// <summary>
  /// The shared lists' editor dialogs, each opened through its launcher (pZALNETORDsgnCPGet)
  /// on a list of a designed form, changed with its controls and answered.
  /// </summary>
  public class ListEditorTests : IDisposable
  {
    public void Dispose() { Borland.Vcl.Forms.Unit.Screen.OnActiveFormChange = null; }

    static TBitmap Square(TColor colour, int size)
    {
      var b = new TBitmap { Width = size, Height = size };
      b.Canvas.Brush.Color = colour;
      b.Canvas.FillRect(new TRect(0, 0, size, size));
      return b;
    }

    // A click on a row of a list box, as the mouse gives it.
    static void Row(Borland.Vcl.StdCtrls.TCustomListBox box, int index) { DialogTests.Click(box, box.ItemRect(index).Top + 2); }

    // The bitmap list editor lists the bitmaps; the one removed there is gone from the list on OK.
    [Fact]
    public void BitmapListEditorRemovesTheChosenBitmap()
    {
      var list = new TLMDBitmapList(null);
      foreach (ushort ident in new ushort[] { 1, 2 })
      {
        var item = list[list.Add(null)];
        item.Bitmap = Square(TColor.clRed, 8);
        item.Ident = ident;
      }
      Answer(f =>
      {
        var d = (TLMDBitmapListEditorDlg)f;
        Assert.Equal(2, d.ListBox.Items.Count);
        Row(d.ListBox, 0);
        Click(d.remove);
        Click(d.ZALNETORButton1);
      });
      Assert.True(D.LMDCPGetBitmapList(list));
      Assert.Equal(1, list.Count);
      Assert.Equal(2, list[0].Ident);
    }

    // The bitmap list editor's item dialog shows the chosen entry; the ident and description
    // changed there come back to the entry on OK.
    [Fact]
    public void BitmapItemDialogWritesBackTheEntry()
    {
      var list = new TLMDBitmapList(null);
      var item = list[list.Add(null)];
      item.Bitmap = Square(TColor.clRed, 8);
      item.Ident = 1;
      string shown = null;
      Answer(f =>
      {
        var d = (TLMDBitmapListEditorDlg)f;
        Row(d.ListBox, 0);
        Click(d.btnProp);
        Click(d.ZALNETORButton1);
      }, f =>
      {
        var d = (ZALNETOR.Vcl.pZALNETORBitmapItemPropertiesEditorDlg.BitmapItemPropertiesForm)f;
        shown = d.SpinEdit.AsInteger() + " " + d.dimLabel.Caption;
        d.SpinEdit.Value = 7;
        d.desc.Text = "red";
        Click(d.Button1);
      });
      Assert.True(D.LMDCPGetBitmapList(list));
      Assert.Equal("1 (8x8)", shown);
      Assert.Equal(7, list[0].Ident);
      Assert.Equal("red", list[0].Description);
      Assert.Equal(8, list[0].Bitmap.Width);
    }

    // The image list editor shows a list's images once the list is chosen; an image removed
    // there is gone from that list on OK; Cancel leaves the lists.
    [Fact]
    public void ImageListEditorRemovesAnImageOfTheChosenList()
    {
      var images = new TLMDImageList(null);
      foreach (int count in new[] { 1, 3 })
      {
        var entry = images[images.Add(null)];
        entry.Width = 8; entry.Height = 8;
        for (int i = 0; i < count; i++) entry.AddMasked(Square(TColor.clBlue, 8), TColor.clFuchsia);
      }
      Assert.False(D.LMDCPGetImageList(images));
      Answer(f =>
      {
        var d = (TLMDImageListEditorDlg)f;
        Row(d.lbm, 1);
        Assert.Equal(3, d.lb.Items.Count);
        Row(d.lb, 0);
        Click(d.remove);
        Click(d.ZALNETORButton1);
      });
      Assert.True(D.LMDCPGetImageList(images));
      Assert.Equal(1, images[0].Count);
      Assert.Equal(2, images[1].Count);
    }

    // The image list editor's properties dialog shows the chosen list's settings; the width and
    // description changed there come back to that list on OK.
    [Fact]
    public void ImageListPropertiesDialogWritesBackTheListsSettings()
    {
      var images = new TLMDImageList(null);
      foreach (int size in new[] { 8, 16 })
      {
        var entry = images[images.Add(null)];
        entry.Width = size; entry.Height = size;
      }
      int shown = 0;
      Answer(f =>
      {
        var d = (TLMDImageListEditorDlg)f;
        Row(d.lbm, 1);
        Click(d.btnProp);
        Click(d.ZALNETORButton1);
      }, f =>
      {
        var d = (ZALNETOR.Vcl.pZALNETORBitmapPropertiesEditorDlg.TLMDFrmprop)f;
        shown = d.WidthSpinEdit.AsInteger();
        d.WidthSpinEdit.Value = 24;
        d.desc.Text = "large";
        Click(d.Button1);
      });
      Assert.True(D.LMDCPGetImageList(images));
      Assert.Equal(16, shown);
      Assert.Equal(24, images[1].Width);
      Assert.Equal("large", images[1].Description);
      Assert.Equal(8, images[0].Width);
    }

    // The image selection lists the global lists and the designed form's image lists (not its
    // other lists); another list, an entry of it and an image picked there come back.
    [Fact]
    public void ImageSelectionGivesTheListEntryAndImagePicked()
    {
      var designer = Designed(out var form);
      new TLMDStringList(form) { Name = "Strings1" };
      var bitmaps = new TLMDBitmapList(form) { Name = "BitmapList1" };
      bitmaps[bitmaps.Add(null)].Bitmap = Square(TColor.clRed, 8);
      var images = new TLMDImageList(form) { Name = "ImageList1" };
      foreach (int count in new[] { 1, 3 })
      {
        var entry = images[images.Add(null)];
        entry.Width = 8; entry.Height = 8;
        for (int i = 0; i < count; i++) entry.AddMasked(Square(TColor.clBlue, 8), TColor.clFuchsia);
      }
      Answer(f =>
      {
        var d = (TLMDCustImgListSelectDlg)f;
        Assert.Equal(4, d.SourceListBox.Items.Count);
        Row(d.SourceListBox, d.SourceListBox.Items.IndexOfObject(images));
        d.ItemCombo.ItemIndex = 1;
        d.ItemCombo.Perform(Borland.Vcl.Controls.Unit.CN_COMMAND, Borland.Vcl.Messages.Unit.CBN_SELCHANGE << 16, 0);
        Row(d.ItemListBox, 2);
        Click(d.btnOk);
      });
      TLMDCustomImageList chosen = bitmaps;
      ushort listIndex = 0, imageIndex = 0;
      Assert.True(D.LMDCPGetIMLExt(designer, ref chosen, ref listIndex, ref imageIndex));
      Assert.Same(images, chosen);
      Assert.Equal(1, listIndex);
      Assert.Equal(2, imageIndex);
    }

    // The string list editor lists the entries; one moved down there comes back in its new
    // place on OK.
    [Fact]
    public void StringListEditorMovesTheChosenEntryDown()
    {
      var list = new TLMDStringList(null);
      ListsTests.Named(list, "first", "a");
      ListsTests.Named(list, "second", "b");
      Answer(f =>
      {
        var d = (TLMDStringListEditorDlg)f;
        Row(d.ItemList, 0);
        Click(d.Down);
        Click(d.ZALNETORButton1);
      });
      Assert.True(D.LMDCPGetStringList(list));
      Assert.Equal(new[] { "second", "first" }, new[] { list[0].Description, list[1].Description });
    }

    // The string list editor's item dialog shows the chosen entry's lines; the description and
    // lines changed there come back to the entry on OK.
    [Fact]
    public void StringListItemDialogWritesBackTheEntry()
    {
      var list = new TLMDStringList(null);
      ListsTests.Named(list, "first", "a");
      string shown = null;
      Answer(f =>
      {
        var d = (TLMDStringListEditorDlg)f;
        Row(d.ItemList, 0);
        Click(d.btnProp);
        Click(d.ZALNETORButton1);
      }, f =>
      {
        var d = (ZALNETOR.Vcl.pZALNETORStringListItemPropertiesEditorDlg.TLMDfrmsiprop)f;
        shown = d.desc.Text + "/" + d.Editor.Lines.Text.Trim();
        d.desc.Text = "renamed";
        d.Editor.Lines.Add("b");
        Click(d.Button1);
      });
      Assert.True(D.LMDCPGetStringList(list));
      Assert.Equal("first/a", shown);
      Assert.Equal("renamed", list[0].Description);
      Assert.Equal(new[] { "a", "b" }, ListsTests.Lines(list[0].get_Items()));
    }

    // The wave list editor lists the waves; the one removed there is gone on OK.
    [Fact]
    public void WaveListEditorRemovesTheChosenWave()
    {
      var list = new TLMDWaveList(null);
      string file = System.IO.Path.GetTempFileName();
      System.IO.File.WriteAllBytes(file, WaveTests.MakeWav(1, 8000, 80));
      foreach (var name in new[] { "ding", "dong" })
      {
        var item = list[list.Add(null)];
        item.Description = name;
        var wave = new TLMDWave();
        wave.LoadFromFile(file);
        item.Wave = wave;
      }
      System.IO.File.Delete(file);
      Answer(f =>
      {
        var d = (TLMDWaveListEditorDlg)f;
        Row(d.ListBox, 1);
        Click(d.remove);
        Click(d.ZALNETORButton1);
      });
      Assert.True(D.LMDCPGetWaveList(list));
      Assert.Equal(1, list.Count);
      Assert.Equal("ding", list[0].Description);
      Assert.False(list[0].Wave.Empty);
    }

    // The wave list editor's item dialog shows the chosen entry; the ident and description
    // changed there come back to the entry on OK, its wave kept.
    [Fact]
    public void WaveItemDialogWritesBackTheEntry()
    {
      var list = new TLMDWaveList(null);
      var item = list[list.Add(null)];
      item.Description = "ding";
      string file = System.IO.Path.GetTempFileName();
      System.IO.File.WriteAllBytes(file, WaveTests.MakeWav(1, 8000, 80));
      var wave = new TLMDWave();
      wave.LoadFromFile(file);
      item.Wave = wave;
      System.IO.File.Delete(file);
      string shown = null;
      Answer(f =>
      {
        var d = (TLMDWaveListEditorDlg)f;
        Row(d.ListBox, 0);
        Click(d.btnProp);
        Click(d.ZALNETORButton1);
      }, f =>
      {
        var d = (ZALNETOR.Vcl.pZALNETORWaveItemPropertiesEditorDlg.TLMDFrmwiprop)f;
        shown = d.desc.Text + " " + d.samplerate.Caption;
        d.desc.Text = "dong";
        d.IdentSpinEdit.Value = 5;
        Click(d.Button1);
      });
      Assert.True(D.LMDCPGetWaveList(list));
      Assert.StartsWith("ding 8000", shown);
      Assert.Equal("dong", list[0].Description);
      Assert.Equal(5, list[0].Ident);
      Assert.False(list[0].Wave.Empty);
    }

    // A dropped file that the wave or string list editor cannot read is reported, and the files
    // after it are still taken.
    [Fact]
    public void ListEditorsReportADroppedFileTheyCannotReadAndTakeTheRest()
    {
      string dir = System.IO.Path.GetTempPath();
      System.IO.File.WriteAllBytes(dir + "bad.wav", new byte[] { 1, 2, 3, 4 });
      System.IO.File.WriteAllBytes(dir + "good.wav", WaveTests.MakeWav(1, 8000, 80));
      System.IO.File.WriteAllText(dir + "good.txt", "a\nb\n");
      System.IO.File.Delete(dir + "missing.txt");
      int messages = 0;
      var waves = new TLMDWaveList(null);
      Answer(f =>
      {
        var d = (TLMDWaveListEditorDlg)f;
        d.FileDragDrop(d, 2, 0, 0, IniTests.Lines(dir + "bad.wav", dir + "good.wav"));
        Click(d.ZALNETORButton1);
      }, f => messages++);
      Assert.True(D.LMDCPGetWaveList(waves));
      Assert.Equal(1, waves.Count);
      var strings = new TLMDStringList(null);
      Answer(f =>
      {
        var d = (TLMDStringListEditorDlg)f;
        d.FileDragDrop(d, 2, 0, 0, IniTests.Lines(dir + "missing.txt", dir + "good.txt"));
        Click(d.ZALNETORButton1);
      }, f => messages++);
      Assert.True(D.LMDCPGetStringList(strings));
      Assert.Equal(1, strings.Count);
      Assert.Equal(2, messages);
    }
  }
}
