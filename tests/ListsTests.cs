using System;
using System.Linq;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Xunit;
using ZALNETOR.Vcl.ZALNETORBitmapList;
using ZALNETOR.Vcl.ZALNETORCont;
using ZALNETOR.Vcl.ZALNETORContainerComponent;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORImageList;
using ZALNETOR.Vcl.ZALNETORStringList;
using ZALNETOR.Vcl.ZALNETORWaveList;
using Shared = ZALNETOR.Vcl.ZALNETORCont.Unit;

namespace ZALNETOR.Vcl.Tests
{
  /// <summary>A component using an image list, as the library's image controls do (they publish ImageList).</summary>
  public class ListUser : TLMDContainerComponent
  {
    public ListUser(System.ComponentModel.Component owner) : base(owner) { }
    public TLMDCustomImageList List { get { return ImageList; } set { ImageList = value; } }
  }

  public class ListsTests : IDisposable
  {
    public void Dispose() { ClearShared(); }

    internal static void ClearShared()
    {
      var c = Shared.ZALNETORContainer;
      c.StringList.Clear(); c.WaveList.Clear(); c.BitmapList.Clear(); c.ImageList.Clear();
    }

    /// <summary>The component as the form file keeps it, read back into copy.</summary>
    internal static T ThroughFormFile<T>(TComponent comp, T copy) where T : TComponent
    {
      var form = new TMemoryStream();
      form.WriteComponent(comp);
      form.Position = 0;
      form.ReadComponent(copy);
      return copy;
    }

    internal static string[] Lines(TStrings list) { return Enumerable.Range(0, list.Count).Select(i => list.get_Strings(i)).ToArray(); }

    internal static TLMDStringListItem Named(TLMDStringList list, string name, params string[] lines)
    {
      var item = list[list.Add(null)];
      item.Description = name;
      foreach (var s in lines) item.get_Items().Add(s);
      return item;
    }

    /// <summary>A bitmap of w x h whose pixel (x, y) has colour x*40 + y*1000.</summary>
    internal static TBitmap Pattern(int w, int h)
    {
      var b = new TBitmap { Width = w, Height = h };
      for (int x = 0; x < w; x++)
        for (int y = 0; y < h; y++)
          b.Canvas.set_Pixels(x, y, (TColor)(x * 40 + y * 1000));
      return b;
    }

    internal static void AssertPattern(TBitmap b, int w, int h)
    {
      Assert.Equal(new[] { w, h }, new[] { b.Width, b.Height });
      for (int x = 0; x < w; x++)
        for (int y = 0; y < h; y++)
          Assert.Equal((TColor)(x * 40 + y * 1000), b.Canvas.get_Pixels(x, y));
    }

    // The container control puts the shared lists into the form file and fills them again
    // when the form is read; another component reaches a shared list by its ident.
    [Fact]
    public void SharedListsTravelInTheFormFileAndAreReachedByIdent()
    {
      var shared = Shared.ZALNETORContainer;
      Named(shared.StringList, "Greeting", "hello", "world");
      var user = new ListUser(null) { List = shared.BitmapList };
      var form = new TMemoryStream();
      form.WriteComponent(new TLMDContainerCtrl(null));
      form.WriteComponent(user);
      shared.StringList.Clear();

      form.Position = 0;
      form.ReadComponent(new TLMDContainerCtrl(null));
      var copy = (ListUser)form.ReadComponent(new ListUser(null));
      Assert.Same(shared.BitmapList, copy.List);
      Assert.Same(shared.StringList[0], shared.StringList.get_ItemByName("GREETING"));
      Assert.Equal(new[] { "hello", "world" }, Lines(shared.StringList[0].get_Items()));
    }

    // A string list keeps plain, compressed and empty items with their number and name.
    [Fact]
    public void StringListKeepsPlainCompressedAndEmptyItemsThroughTheFormFile()
    {
      var list = new TLMDStringList(null);
      Named(list, "plain", "one", "two").Ident = 7;
      Named(list, "packed", "three", "", "four").Compressed = true;
      Named(list, "empty");
      var copy = ThroughFormFile(list, new TLMDStringList(null));
      Assert.Equal(3, copy.Count);
      Assert.Equal(new object[] { "plain", (ushort)7, false, "one", "two" }, new object[] { copy[0].Description, copy[0].Ident, copy[0].Compressed }.Concat(Lines(copy[0].get_Items())));
      Assert.True(copy[1].Compressed);
      Assert.Equal(new[] { "three", "", "four" }, Lines(copy[1].get_Items()));
      Assert.True(copy[2].Empty);
    }

    // A wave list keeps its sounds, plain and compressed; an empty item stays empty.
    [Fact]
    public void WaveListKeepsItsSoundsThroughTheFormFile()
    {
      var list = new TLMDWaveList(null);
      byte[][] sounds = { WaveTests.MakeWav(1, 8000, 40), WaveTests.MakeWav(2, 22050, 30) };
      for (int i = 0; i < 2; i++)
      {
        var item = list[list.Add(null)];
        var data = new TMemoryStream();
        data.WriteBuffer(sounds[i], sounds[i].Length);
        data.Position = 0;
        item.Wave.LoadFromStream(data);
        item.Description = "s" + i;
        item.Compressed = i == 1;
      }
      list.Add(null);
      var copy = ThroughFormFile(list, new TLMDWaveList(null));
      Assert.Equal(3, copy.Count);
      for (int i = 0; i < 2; i++)
      {
        var saved = new TMemoryStream();
        copy.get_ItemByName("s" + i).Wave.SaveToStream(saved);
        Assert.Equal(sounds[i], saved.Memory);
      }
      Assert.True(copy[2].Empty);
    }

    // A bitmap list keeps the pixels of its bitmaps and the pixel format each is saved with.
    [Fact]
    public void BitmapListKeepsPixelsAndPixelFormatThroughTheFormFile()
    {
      var list = new TLMDBitmapList(null);
      list[list.Add(null)].Bitmap = Pattern(5, 3);
      var second = list[list.Add(null)];
      second.Bitmap = Pattern(2, 4);
      second.PixelFormat = TLMDSavePixelFormat.spf8bit;
      second.Compressed = true;
      var copy = ThroughFormFile(list, new TLMDBitmapList(null));
      AssertPattern(copy[0].Bitmap, 5, 3);
      AssertPattern(copy[1].Bitmap, 2, 4);
      Assert.Equal(new[] { TLMDSavePixelFormat.spfDefault, TLMDSavePixelFormat.spf8bit }, new[] { copy[0].PixelFormat, copy[1].PixelFormat });
    }

    // An image list keeps each entry's strip of images, cut at the entry's width.
    [Fact]
    public void ImageListKeepsItsImagesThroughTheFormFile()
    {
      var list = new TLMDImageList(null);
      var entry = list[list.Add(null)];
      entry.Width = 4; entry.Height = 3;
      entry.AddMasked(Pattern(12, 3), TColor.clFuchsia);
      var copy = ThroughFormFile(list, new TLMDImageList(null));
      Assert.Equal(new[] { 3, 4, 3 }, new[] { copy.ItemCount(0), copy.Dimensions(0, 0), copy.Dimensions(0, 1) });
      var image = new TBitmap();
      copy.GetBitmapItem(0, 2, image);
      Assert.Equal((TColor)(9 * 40 + 2 * 1000), image.Canvas.get_Pixels(1, 2));
    }
  }
}
