using System;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.Menus;
using Borland.Vcl.StdCtrls;
using Xunit;
using ZALNETOR.Vcl.ZALNETORColorComboBox;
using ZALNETOR.Vcl.ZALNETORComboBox;
using ZALNETOR.Vcl.ZALNETORCustomImageListBox;
using ZALNETOR.Vcl.ZALNETORCustomListComboBox;
using ZALNETOR.Vcl.ZALNETORImageList;
using ZALNETOR.Vcl.ZALNETORImageListBox;
using ZALNETOR.Vcl.ZALNETORListBox;
using ZALNETOR.Vcl.ZALNETORPageControl;
using ZALNETOR.Vcl.ZALNETORPopupMenu;
using static Borland.Vcl.Messages.Unit;

namespace ZALNETOR.Vcl.Tests
{
  public class ListControlTests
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

    static int Pixel(TCanvas canvas, int x, int y) { return Rgb(canvas.get_Pixels(x, y)); }

    static void Key(Borland.Vcl.Controls.TControl c, int key) { c.Perform(WM_KEYDOWN, key, 0); c.Perform(WM_KEYUP, key, 0); }

    // A click picks the item under the mouse; horizontal grid lines run under each item.
    [Fact]
    public void ListBoxPicksTheClickedItemAndDrawsGridLines()
    {
      var form = NewForm();
      var box = new TLMDListBox(form) { Parent = form, Left = 10, Top = 10, Width = 120, Height = 100 };
      box.Items.Add("one");
      box.Items.Add("two");
      box.GridLines = TLMDLBGridLines.glHorizontal;
      var r = box.ItemRect(1);
      box.Perform(WM_LBUTTONDOWN, 1, ((r.Top + 2) << 16) | 20);
      box.Perform(WM_LBUTTONUP, 0, ((r.Top + 2) << 16) | 20);
      Assert.Equal(1, box.ItemIndex);
      var r0 = box.ItemRect(0);
      Assert.Equal(Rgb(TColor.clBtnFace), Pixel(form.GetFormImage().Canvas, 10 + 100, 10 + r0.Bottom - 1));
      form.Free();
    }

    static bool RowHas(TCustomForm form, Borland.Vcl.Types.TRect r, int dx, int dy, TColor colour)
    {
      TBitmap b = form.GetFormImage();
      for (int y = r.Top; y < r.Bottom; y++)
        for (int x = r.Left; x < r.Right; x++)
          if (Pixel(b.Canvas, x + dx, y + dy) == Rgb(colour)) return true;
      return false;
    }

    // The image list box draws beside each item the image of the list at the item's place,
    // or, without lboImageListOrder, the image whose number follows the delimiter ("Save|2").
    [Fact]
    public void ImageListBoxDrawsTheImageOfEachItem()
    {
      var form = NewForm();
      var images = new TLMDImageList(form);
      var entry = images[images.Add(null)];
      entry.Width = 12; entry.Height = 12;
      var strip = new TBitmap { Width = 36, Height = 12 };
      TColor[] colours = { TColor.clRed, TColor.clLime, TColor.clBlue };
      for (int i = 0; i < 3; i++)
      {
        strip.Canvas.Brush.Color = colours[i];
        strip.Canvas.FillRect(new Borland.Vcl.Types.TRect(i * 12, 0, i * 12 + 12, 12));
      }
      entry.AddMasked(strip, TColor.clFuchsia);
      var box = new TLMDImageListBox(form) { Parent = form, Left = 10, Top = 10, Width = 150, Height = 100 };
      box.ImageList = images;
      box.Items.Add("Open");
      box.Items.Add("Save|2");
      Assert.True(RowHas(form, box.ItemRect(1), 10, 10, TColor.clLime));
      Assert.False(RowHas(form, box.ItemRect(1), 10, 10, TColor.clBlue));
      box.Options = TLMDImageBoxOptions.lboCheckImageNr;
      Assert.Equal(new[] { -1, 2 }, new[] { box[0], box[1] });
      Assert.True(RowHas(form, box.ItemRect(1), 10, 10, TColor.clBlue));
      Assert.False(RowHas(form, box.ItemRect(0), 10, 10, TColor.clRed));
      box.DefaultItem = 0;                                 // an item with no number falls back to it
      Assert.True(RowHas(form, box.ItemRect(0), 10, 10, TColor.clRed));
      form.Free();
    }

    // The colour combo box shows the selected colour as a swatch; the arrow keys pick the
    // next colour, and a colour that is not in the list is added when it is selected.
    [Fact]
    public void ColorComboBoxShowsAndPicksColours()
    {
      var form = NewForm();
      var combo = new TLMDColorComboBox(form) { Parent = form, Left = 10, Top = 10, Width = 150 };
      combo.SelectedColor = TColor.clRed;
      Assert.Equal(Rgb(TColor.clRed), Pixel(form.GetFormImage().Canvas, 10 + 10, 10 + 10));
      Key(combo, 40);
      Assert.Equal(TColor.clLime, combo.SelectedColor);
      Assert.Equal(Rgb(TColor.clLime), Pixel(form.GetFormImage().Canvas, 10 + 10, 10 + 10));
      int count = combo.Items.Count;
      combo.SelectedColor = (TColor)0x123456;
      Assert.Equal(count + 1, combo.Items.Count);
      Assert.Equal((TColor)0x123456, combo.SelectedColor);
      combo.SelectedColor = TColor.clRed;
      Assert.Equal(count + 1, combo.Items.Count);
      Assert.False(combo.Execute());                      // nobody answers the colour dialog
      Assert.Equal(TColor.clRed, combo.SelectedColor);
      form.Free();
    }

    // An item picked with the arrow keys goes to the top of the combo box's MRU section once;
    // picking it again selects that copy instead of adding a second one.
    [Fact]
    public void ComboBoxKeepsPickedItemsInItsMruSection()
    {
      var form = NewForm();
      var combo = new TLMDComboBox(form) { Parent = form, Left = 10, Top = 10 };
      combo.Items.Add("alpha");
      combo.Items.Add("beta");
      combo.Items.Add("gamma");
      combo.MRUList = true;
      int selects = 0;
      combo.OnSelect += s => selects++;
      combo.ItemIndex = 0;
      Key(combo, 40);                                      // down: "beta"
      Assert.Equal(new[] { "beta", "alpha", "beta", "gamma" }, new[] { combo.Items[0], combo.Items[1], combo.Items[2], combo.Items[3] });
      Assert.Equal(0, combo.ItemIndex);
      Assert.True(combo.isMRUItem(0) && !combo.isMRUItem(1));
      combo.ItemIndex = 1;
      Key(combo, 40);                                      // down: "beta" again
      Assert.Equal(4, combo.Items.Count);
      Assert.Equal(0, combo.ItemIndex);
      Assert.Equal(2, selects);
      combo.MRUMax = 0;                                    // lowering the maximum trims the section
      Assert.Equal(3, combo.Items.Count);
      Assert.False(combo.isMRUItem(0));
      form.Free();
    }

    // The list combo's button drops its list under the edit, seen over the form, with the
    // current item marked; a click on a row, or the arrow keys, make the item the text; Return
    // takes the row reached in the open list.
    [Fact]
    public void ListComboPicksItemsFromItsDropDownList()
    {
      var form = NewForm();
      form.SetBounds(120, 90, 400, 300);
      var combo = new TLMDCustomListComboBox(form) { Parent = form };
      combo.SetBounds(40, 30, 150, 21);
      foreach (var s in new[] { "Red", "Green", "Blue" }) combo.ListBox.Items.Add(s);
      combo.SelectItem("Blue");
      int changes = 0;
      combo.OnChange += s => changes++;
      combo.SetFocus();
      var button = combo.CustomButtons[0].Btn;
      button.Perform(WM_LBUTTONDOWN, 1, 5 << 16 | 5);
      button.Perform(WM_LBUTTONUP, 0, 5 << 16 | 5);
      TListBox list = combo.ListBox;
      Assert.True(combo.DroppedDown && list.Visible);
      // A popup window on the screen under the edit, so the combo does not clip it.
      Assert.Equal(new[] { 120 + 40, 90 + 30 + 21, 150, 3 * combo.Canvas.TextHeight("Wq") + 4 }, new[] { list.Left, list.Top, list.Width, list.Height });
      Assert.InRange(list.ItemRect(2).Bottom, 0, list.ClientHeight);   // its rows, as high as the text, all fit
      Assert.Equal(2, list.ItemIndex);
      Assert.Equal(Rgb(TColor.clHighlight), Pixel(form.GetFormImage().Canvas, 40 + 140, 51 + list.ItemRect(2).Top + 2));  // seen on the form
      list.Perform(WM_LBUTTONDOWN, 1, (list.ItemRect(1).Top + 2) << 16 | 10);
      Assert.Equal(new object[] { "Green", 1, false, 1 }, new object[] { combo.Text, combo.ItemIndex, list.Visible, changes });
      Key(combo, 40);                                      // down, closed: the next item at once
      Assert.Equal("Blue", combo.Text);
      Key(combo, 115);                                     // F4 opens; up twice moves in the list only
      Key(combo, 38);
      Key(combo, 38);
      Assert.Equal(new object[] { "Blue", 0 }, new object[] { combo.Text, list.ItemIndex });
      Key(combo, 13);
      Assert.Equal(new object[] { "Red", 0, false, 3 }, new object[] { combo.Text, combo.ItemIndex, combo.DroppedDown, changes });
      form.Free();
    }

    // The popup menu paints its side bar beside the items and moves the items right of it.
    [Fact]
    public void PopupMenuPaintsItsSideBar()
    {
      var form = NewForm();
      var menu = new TLMDPopupMenu(form) { Caption = "Bar" };
      menu.FillObject.Style = ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfBrush;
      menu.FillObject.Brush.Color = TColor.clRed;
      foreach (string c in new[] { "Open", "Save", "Close" })
      {
        var item = new TMenuItem(form) { Caption = c };
        menu.Items.Add(item);
      }
      menu.Popup(50, 50);
      TBitmap shown = menu.Picture;
      int h = shown.Height;
      Assert.Equal(Rgb(TColor.clRed), Pixel(shown.Canvas, 5, h / 2));       // the bar
      Assert.Equal(Rgb(TColor.clMenu), Pixel(shown.Canvas, 28, 2));         // the items start after bar and gap
      // Without poDisplayBar the items fill the whole width again.
      menu.Options = 0;
      menu.Popup(50, 50);
      Assert.Equal(Rgb(TColor.clMenu), Pixel(menu.Picture.Canvas, 5, 2));
      form.Free();
    }

    // OnBeforePopup may cancel the popup; OnAfterPopUp follows a popup that was shown.
    [Fact]
    public void PopupMenuCanBeCancelledBeforeItShows()
    {
      var menu = new TLMDPopupMenu(null);
      menu.Items.Add(new TMenuItem(null) { Caption = "One" });
      bool cancel = true;
      int after = 0;
      menu.OnBeforePopup += (object s, int x, int y, ref bool c) => c = cancel;
      menu.OnAfterPopUp += s => after++;
      menu.Popup(1, 1);
      Assert.Null(menu.Picture);
      Assert.Equal(0, after);
      cancel = false;
      menu.Popup(1, 1);
      Assert.NotNull(menu.Picture);
      Assert.Equal(1, after);
      menu.Free();
    }

    // A click on the second tab of the page control shows that tab sheet.
    [Fact]
    public void PageControlShowsTheClickedTabSheet()
    {
      var form = NewForm();
      var pages = new TLMDPageControl(form) { Parent = form, Left = 0, Top = 0, Width = 200, Height = 150 };
      var first = new TLMDTabSheet(form) { Caption = "A", Color = TColor.clRed };
      first.PageControl = pages;
      var second = new TLMDTabSheet(form) { Caption = "Second", Color = TColor.clLime };
      second.PageControl = pages;
      Assert.Equal(Rgb(TColor.clRed), Pixel(form.GetFormImage().Canvas, 100, 100));
      pages.Perform(WM_LBUTTONDOWN, 1, (10 << 16) | 40);
      pages.Perform(WM_LBUTTONUP, 0, (10 << 16) | 40);
      Assert.Same(second, pages.ActivePage);
      Assert.Equal(Rgb(TColor.clLime), Pixel(form.GetFormImage().Canvas, 100, 100));
      form.Free();
    }
  }
}
