using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Xunit;
using ZALNETOR.Vcl.ZALNETORColorListBox;
using ZALNETOR.Vcl.ZALNETORImageComboBox;
using ZALNETOR.Vcl.ZALNETORImageList;
using static Borland.Vcl.Messages.Unit;

namespace ZALNETOR.Vcl.Tests
{
  public class ColorListAndImageComboTests
  {
    static TCustomForm NewForm()
    {
      var form = TCustomForm.CreateNew(null);
      form.SetBounds(0, 0, 400, 300);
      form.Color = TColor.clWhite;
      form.Show();
      return form;
    }

    static int Rgb(TColor c) { return Borland.Vcl.Graphics.Unit.ColorToRGB(c) & 0xFFFFFF; }

    static int Pixel(TCustomForm form, int x, int y) { return Rgb(form.GetFormImage().Canvas.get_Pixels(x, y)); }

    // The colour list box draws each colour name as a swatch of that colour; a click picks
    // the item under the mouse, and the indexer gives an item's colour.
    [Fact]
    public void ColorListBoxShowsSwatchesAndPicksByClick()
    {
      var form = NewForm();
      var list = new TLMDColorListBox(form) { Parent = form, Left = 10, Top = 10, Width = 150, Height = 100 };
      list.Items.Add(Borland.Vcl.Graphics.Unit.ColorToString(TColor.clRed));
      list.Items.Add(Borland.Vcl.Graphics.Unit.ColorToString((TColor)0x123456));
      int h = list.ItemHeight;
      Assert.Equal(Rgb(TColor.clRed), Pixel(form, 10 + 2 + 4, 10 + 2 + h / 2));
      Assert.Equal(Rgb((TColor)0x123456), Pixel(form, 10 + 2 + 4, 10 + 2 + h + h / 2));
      list.Perform(WM_LBUTTONDOWN, 0, (h + h / 2) << 16 | 40);
      list.Perform(WM_LBUTTONUP, 0, (h + h / 2) << 16 | 40);
      Assert.Equal(1, list.ItemIndex);
      Assert.Equal(0x123456, list[1]);
      Assert.Equal(Rgb(TColor.clRed), list[0]);
      form.Free();
    }

    // The labeled colour list box keeps its bound label next to it as it moves, at the
    // position and spacing asked for.
    [Fact]
    public void LabeledColorListBoxKeepsItsLabelBeside()
    {
      var form = NewForm();
      var list = new TLMDLabeledColorListBox(form) { Parent = form, Left = 20, Top = 60, Width = 120, Height = 80 };
      Assert.Same(form, list.EditLabel.Parent);
      Assert.Equal(20, list.EditLabel.Left);
      Assert.Equal(60 - 3, list.EditLabel.Top + list.EditLabel.Height);
      list.LabelPosition = TLabelPosition.lpRight;
      list.LabelSpacing = 5;
      list.Left = 40;
      Assert.Equal(40 + 120 + 5, list.EditLabel.Left);
      Assert.Equal(60, list.EditLabel.Top);
      form.Free();
    }
  

    // The image combo box shows the selected item with the image of the same number beside
    // its text; the arrow keys move to the next item and its image.
    [Fact]
    public void ImageComboBoxShowsTheImageOfTheSelectedItem()
    {
      var form = NewForm();
      var images = new TLMDImageList(form);
      var entry = images[images.Add(null)];
      entry.Width = 12; entry.Height = 12;
      var strip = new TBitmap { Width = 24, Height = 12 };
      strip.Canvas.Brush.Color = TColor.clRed;
      strip.Canvas.FillRect(new Borland.Vcl.Types.TRect(0, 0, 12, 12));
      strip.Canvas.Brush.Color = TColor.clBlue;
      strip.Canvas.FillRect(new Borland.Vcl.Types.TRect(12, 0, 24, 12));
      entry.AddMasked(strip, TColor.clFuchsia);
      var combo = new TLMDImageComboBox(form) { Parent = form, Left = 10, Top = 10, Width = 150 };
      combo.ImageList = images;
      combo.Items.Add("Open");
      combo.Items.Add("Save");
      combo.Items.Add("Close");
      combo.ItemIndex = 0;
      Assert.True(RowHas(form, 10, 10 + combo.Height / 2, 60, TColor.clRed));
      combo.Perform(WM_KEYDOWN, 40, 0);
      combo.Perform(WM_KEYUP, 40, 0);
      Assert.Equal(1, combo.ItemIndex);
      Assert.True(RowHas(form, 10, 10 + combo.Height / 2, 60, TColor.clBlue));
      combo.Perform(WM_KEYDOWN, 40, 0);
      Assert.False(RowHas(form, 10, 10 + combo.Height / 2, 60, TColor.clBlue));  // "Close" has no image
      Assert.False(RowHas(form, 10, 10 + combo.Height / 2, 60, TColor.clRed));
      form.Free();
    }

    static bool RowHas(TCustomForm form, int x, int y, int width, TColor c)
    {
      var canvas = form.GetFormImage().Canvas;
      for (int i = 0; i < width; i++)
        if (Rgb(canvas.get_Pixels(x + i, y)) == Rgb(c))
          return true;
      return false;
    }
  }
}
