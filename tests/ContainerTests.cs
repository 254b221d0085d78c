using System;
using System.IO;
using System.Linq;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.SysUtils;
using Xunit;
using ZALNETOR.Vcl.ZALNETORBaseController;
using ZALNETOR.Vcl.ZALNETORBitmapList;
using ZALNETOR.Vcl.ZALNETORCont;
using ZALNETOR.Vcl.ZALNETORCustomContainer;
using ZALNETOR.Vcl.ZALNETORProcs;
using ZALNETOR.Vcl.ZALNETORStringList;
using ZALNETOR.Vcl.ZALNETORWaveList;
using static ZALNETOR.Vcl.Tests.ListsTests;
using Shared = ZALNETOR.Vcl.ZALNETORCont.Unit;

namespace ZALNETOR.Vcl.Tests
{
  /// <summary>A form open in the designer: the components it owns are designed, not run.</summary>
  public class DesignForm : TComponent
  {
    public DesignForm() : base(null) { SetDesigning(true); }
  }

  public class ContainerTests : IDisposable
  {
    readonly string dir = Path.Combine(Path.GetTempPath(), "lists-" + Guid.NewGuid().ToString("N"));

    public ContainerTests() { Directory.CreateDirectory(dir); }

    public void Dispose()
    {
      Directory.Delete(dir, true);
      ClearShared();
    }

    // Items are found by index and by name, inserted, moved and deleted, each change reported
    // once; an index outside the list is refused.
    [Fact]
    public void ContainerFindsMovesAndDeletesItemsAndRefusesBadIndexes()
    {
      var list = new TLMDStringList(null);
      foreach (var name in new[] { "a", "b", "c" }) Named(list, name);
      int changes = 0;
      var link = new TLMDChangeLink();
      link.set_OnChange(s => changes++);
      list.RegisterChanges(link);
      list.Insert(1, Named(new TLMDStringList(null), "x", "line"));
      list.Move(0, 3);
      list.Delete(2);
      Assert.Equal(new[] { "x", "b", "a" }, Enumerable.Range(0, list.Count).Select(i => list[i].Description));
      Assert.Equal(new[] { "line" }, Lines(list.get_ItemByName("X").get_Items()));
      Assert.Null(list.get_ItemByName("c"));
      Assert.Equal(3, changes);

      Assert.Throws<EListError>(() => list.Insert(4, null));
      Assert.Throws<EListError>(() => list.Delete(3));
      Assert.Throws<EListError>(() => list.Move(0, 3));
      Assert.Throws<EListError>(() => list[-1].ToString());
      Assert.Equal(3, list.Count);
      var other = new TLMDStringList(null);
      Named(other, "p"); Named(other, "q", "line");
      list.Assign(other);
      Assert.Equal(new[] { "p", "q" }, Enumerable.Range(0, list.Count).Select(i => list[i].Description));
      Assert.Equal(4, changes);                 // the whole assignment is one change
      Assert.Throws<EConvertError>(() => new TLMDWaveList(null).Assign(list));
    }

    // A list file holds lists of one kind; single items are taken from it by name or index.
    [Fact]
    public void ListFilesHoldOneKindAndHandOutSingleItems()
    {
      var list = new TLMDStringList(null);
      Named(list, "first", "1");
      Named(list, "second", "2", "22");
      string file = Path.Combine(dir, "texts.lsl");
      list.SaveToFile(file);
      var loaded = new TLMDStringList(null);
      loaded.LoadFromFile(file);
      Assert.Equal(new[] { "2", "22" }, Lines(loaded.get_ItemByName("second").get_Items()));
      Assert.Throws<EReadError>(() => new TLMDWaveList(null).LoadFromFile(file));

      var one = new TLMDStringListItem(null);
      Assert.True(ZALNETOR.Vcl.ZALNETORCustomContainer.Unit.ZALNETORListGetItemFromFile(file, TLMDListItemClassType.icStringList, "SECOND", 0, one));
      Assert.Equal(new[] { "2", "22" }, Lines(one.get_Items()));
      Assert.True(ZALNETOR.Vcl.ZALNETORCustomContainer.Unit.ZALNETORListGetItemFromFile(file, TLMDListItemClassType.icStringList, null, 0, one));
      Assert.Equal("first", one.Description);
      Assert.False(ZALNETOR.Vcl.ZALNETORCustomContainer.Unit.ZALNETORListGetItemFromFile(file, TLMDListItemClassType.icStringList, "third", 0, one));
      Assert.False(ZALNETOR.Vcl.ZALNETORCustomContainer.Unit.ZALNETORListGetItemFromFile(file, TLMDListItemClassType.icStringList, null, 2, one));
      Assert.False(ZALNETOR.Vcl.ZALNETORCustomContainer.Unit.ZALNETORListGetItemFromFile(file, TLMDListItemClassType.icWave, null, 0, one));
      Assert.False(ZALNETOR.Vcl.ZALNETORCustomContainer.Unit.ZALNETORListGetItemFromFile(file + ".gone", TLMDListItemClassType.icStringList, null, 0, one));
      Assert.Equal("first", one.Description);
    }

    [Fact]
    public void ListDataCutShortRaisesReadError()
    {
      var list = new TLMDStringList(null);
      Named(list, "a", "line");
      var whole = new TMemoryStream();
      list.SaveToStream(whole);
      var cut = new TMemoryStream();
      cut.WriteBuffer(whole.Memory, whole.Memory.Length - 3);
      cut.Position = 0;
      Assert.Throws<EReadError>(() => new TLMDStringList(null).LoadFromStream(cut));
    }

    // Bitmap items without data load it from the list's source: an item of a list file, or a
    // bitmap file named after the list file and the item's number.
    [Fact]
    public void BitmapItemsLoadTheirBitmapFromTheListSource()
    {
      var stored = new TLMDBitmapList(null);
      stored[stored.Add(null)].Bitmap = Pattern(2, 2);
      stored[stored.Add(null)].Bitmap = Pattern(3, 2);
      string file = Path.Combine(dir, "pics.lbl");
      stored.SaveToFile(file);
      var list = new TLMDBitmapList(null) { Source = TLMDContainerSource.sdFile, FilePrefix = TLMDPathPrefix.ppFixed, FileName = file };
      list[list.Add(null)].Ident = 1;
      AssertPattern(list[0].Bitmap, 3, 2);

      Pattern(4, 1).SaveToFile(Path.Combine(dir, "pic5.bmp"));
      list.Source = TLMDContainerSource.sdPath;
      var item = list[list.Add(null)];
      item.Ident = 5;
      AssertPattern(item.Bitmap, 4, 1);
    }

    // The container control carries each of the four shared lists in the form file.
    [Fact]
    public void ContainerControlCarriesEachSharedList()
    {
      var shared = Shared.ZALNETORContainer;
      shared.BitmapList[shared.BitmapList.Add(null)].Bitmap = Pattern(2, 2);
      var entry = shared.ImageList[shared.ImageList.Add(null)];
      entry.Width = 2; entry.Height = 2;
      entry.AddMasked(Pattern(4, 2), TColor.clFuchsia);
      var sound = new TMemoryStream();
      byte[] wav = WaveTests.MakeWav(1, 8000, 20);
      sound.WriteBuffer(wav, wav.Length);
      sound.Position = 0;
      shared.WaveList[shared.WaveList.Add(null)].Wave.LoadFromStream(sound);
      var form = new TMemoryStream();
      form.WriteComponent(new TLMDContainerCtrl(null));
      ClearShared();

      form.Position = 0;
      form.ReadComponent(new TLMDContainerCtrl(null));
      AssertPattern(shared.BitmapList[0].Bitmap, 2, 2);
      Assert.Equal(2, shared.ImageList.ItemCount(0));
      Assert.Equal(8000, shared.WaveList[0].Wave.SampleRate);
      Assert.True(shared.StringList.Empty);    // an empty list is not written
    }

    // A list reference is written as an ident only for a shared list; a list of the component's
    // own is not, an unknown ident gives no list, and a freed list is let go.
    [Fact]
    public void IdentIsKeptForSharedListsOnly()
    {
      var own = new TLMDBitmapList(null);
      var user = new ListUser(null) { List = own };
      Assert.Null(ThroughFormFile(user, new ListUser(null)).List);
      Assert.Throws<EFilerError>(() => Shared.ZALNETORWriteGlobalIdent(new TWriter(new TMemoryStream()), own));
      own.Free();
      Assert.Null(user.List);

      var root = new TDataModule(null);
      new TReader("object Root: TDataModule\n  object Images: ListUser\n    Internal = ImageList\n  end\n" +
        "  object Other: ListUser\n    Internal = Sounds\n  end\nend\n").ReadRootComponent(root);
      Assert.Same(Shared.ZALNETORContainer.ImageList, ((ListUser)root.get_Components(0)).List);
      Assert.Null(((ListUser)root.get_Components(1)).List);
    }

    // At design time the control edits lists of its own, mirrored into the shared ones, and
    // removing it from the form empties the shared lists.
    [Fact]
    public void DesignedControlMirrorsItsListsAndEmptiesTheSharedOnesWhenRemoved()
    {
      var ctrl = new TLMDContainerCtrl(new DesignForm());
      var shared = Shared.ZALNETORContainer;
      Assert.NotSame(shared, ctrl.Container);
      var item = ctrl.Container.StringList[ctrl.Container.StringList.Add(null)];
      item.get_Items().Add("line");
      item.Description = "Design";
      Assert.Equal(new[] { "line" }, Lines(shared.StringList.get_ItemByName("Design").get_Items()));
      ctrl.Free();
      Assert.True(shared.StringList.Empty);
    }
  }
}

namespace ZALNETOR.Vcl.Tests
{
  using Borland.Vcl.Graphics;
  using Borland.Vcl.ImgList;
  using ZALNETOR.Vcl.ZALNETORImageListConnector;

  /// <summary>A form whose view (TConnectorTestForm.dfm) joins an image list to a connector.</summary>
  public class TConnectorTestForm : Borland.Vcl.Forms.TForm
  {
    public TCustomImageList Images;
    public TLMDImageListConnector Connector;
    public TConnectorTestForm() : base(null) { }
  }

  public class ImageListConnectorTests
  {
    // The connector of a form file shows the framework's image lists as one library image
    // list, and tells its clients when one of them changes.
    [Fact]
    public void ConnectorShowsFrameworkImageListsAsOneLibraryList()
    {
      var form = new TConnectorTestForm();
      var images = form.Images;
      var red = new TBitmap { Width = 8, Height = 6 };
      red.Canvas.Brush.Color = TColor.clRed;
      red.Canvas.FillRect(new Borland.Vcl.Types.TRect(0, 0, 8, 6));
      images.Add(red, null);
      var connector = form.Connector;
      int changes = 0;
      connector.set_OnChange(s => changes++);

      Assert.Equal("Toolbar", connector[0].Description);
      Assert.Equal(1, connector.Count);
      Assert.Equal(1, connector.ItemCount(0));
      Assert.True(connector.IsValidItem(0, 0));
      Assert.False(connector.IsValidItem(0, 1));
      var copy = new TBitmap();
      connector.GetBitmapItem(0, 0, copy);
      Assert.Equal(TColor.clRed, copy.Canvas.get_Pixels(3, 3));

      int before = changes;
      images.Add(red, null);
      Assert.True(changes > before);
      Assert.Equal(2, connector.ItemCount(0));
      // Once its image list is freed, the slot reports no images and no size.
      images.Free();
      Assert.Equal(0, connector.ItemCount(0));
      Assert.Equal(0, connector.Dimensions(0, 0));
    }
  }
}
