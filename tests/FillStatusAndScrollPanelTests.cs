using System;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Xunit;
using ZALNETOR.Vcl.ZALNETORBackPanel;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORBitmapList;
using ZALNETOR.Vcl.ZALNETORSimplePanel;
using ZALNETOR.Vcl.ZALNETORPanelFill;
using ZALNETOR.Vcl.ZALNETORScrollBox;
using ZALNETOR.Vcl.ZALNETORStaticText;
using ZALNETOR.Vcl.ZALNETORStatusBar;
using Msg = Borland.Vcl.Messages.Unit;

namespace ZALNETOR.Vcl.Tests
{
  public class FillStatusAndScrollPanelTests
  {
    static TCustomForm NewForm()
    {
      var form = TCustomForm.CreateNew(null);
      form.Width = 400;
      form.Height = 300;
      form.Color = TColor.clWhite;
      form.Show();
      return form;
    }

    // A transparent panel shows what its parent draws beneath it (what the form paints)
    // under its own bevel; a transparent group box and check box show the form's colour, also
    // after it changes, the group box under its caption too.
    [Fact]
    public void TransparentControlsShowWhatTheirParentDrawsBeneath()
    {
      var form = NewForm();
      form.OnPaint += sender => { form.Canvas.Brush.Color = TColor.clNavy; form.Canvas.FillRect(new Borland.Vcl.Types.TRect(0, 0, 100, 300)); };
      var panel = new TLMDSimplePanel(form) { Parent = form, Left = 50, Top = 20, Width = 100, Height = 60, Color = TColor.clLime, Transparent = true };
      panel.Bevel.Mode = TLMDBevelMode.bmCustom;
      panel.Bevel.StyleOuter = TLMDBevelStyle.bvRaised;
      panel.Bevel.ShadowColor = TColor.clMaroon;
      Assert.Equal(new[] { Rgb(TColor.clNavy), Rgb(TColor.clWhite), Rgb(TColor.clMaroon) }, new[] { Pixel(form, 70, 50), Pixel(form, 130, 50), Pixel(form, 100, 79) });
      var box = new ZALNETOR.Vcl.ZALNETORGroupBox.TLMDGroupBox(form) { Parent = form, Left = 240, Top = 20, Width = 140, Height = 100, Caption = "Options", Color = TColor.clLime, Transparent = true };
      var check = new ZALNETOR.Vcl.ZALNETORCheckBox.TLMDCheckBox(form) { Parent = form, Left = 240, Top = 150, Width = 120, Caption = "Check", Color = TColor.clLime, Transparent = true };
      form.Color = TColor.clYellow;
      Assert.Equal(0, Count(form, 0, 0, 400, 200, TColor.clLime));
      Assert.Equal(Rgb(TColor.clYellow), Pixel(form, 130, 50));
      Assert.True(Count(form, 240, 20, 380, 120, TColor.clYellow) > 140 * 100 / 2);
      Assert.True(Count(form, 240, 150, 360, 150 + check.Height, TColor.clYellow) > 120 * check.Height / 2);
      form.Free();
    }

    static int Pixel(TCustomForm form, int x, int y)
    {
      var b = form.GetFormImage();
      try { return Borland.Vcl.Graphics.Unit.ColorToRGB(b.Canvas.get_Pixels(x, y)) & 0xFFFFFF; }
      finally { b.Free(); }
    }

    static int Rgb(TColor c) { return Borland.Vcl.Graphics.Unit.ColorToRGB(c) & 0xFFFFFF; }

    // Counts the pixels of one colour in a rectangle of the form's picture.
    static int Count(TCustomForm form, int x0, int y0, int x1, int y1, TColor c)
    {
      var b = form.GetFormImage();
      int n = 0;
      for (int x = x0; x < x1; x++)
        for (int y = y0; y < y1; y++)
          if ((Borland.Vcl.Graphics.Unit.ColorToRGB(b.Canvas.get_Pixels(x, y)) & 0xFFFFFF) == Rgb(c)) n++;
      b.Free();
      return n;
    }

    // A panel fill paints its gradient background and its caption at the chosen alignment.
    [Fact]
    public void PanelFillPaintsItsGradientAndAlignedCaption()
    {
      var form = NewForm();
      var panel = new TLMDPanelFill(form) { Parent = form, Left = 0, Top = 0, Width = 200, Height = 100 };
      panel.FillObject.Style = TLMDFillStyle.sfGradient;
      panel.FillObject.Gradient.Style = TLMDGradientStyle.gstHorizontal;
      panel.FillObject.Gradient.Color = TColor.clRed;
      panel.FillObject.Gradient.EndColor = TColor.clBlue;
      panel.Font.Color = TColor.clBlack;
      panel.Font.Size = 14;
      panel.Caption = "MMMM";
      panel.Alignment = TLMDAlignment.agTopLeft;
      int left = Pixel(form, 3, 90), right = Pixel(form, 196, 90);
      // colours read as TColor (0xBBGGRR): red on the left running to blue on the right
      Assert.True((left & 0xFF) > 0xC0 && (left >> 16) < 0x40, "left " + left.ToString("X6"));
      Assert.True((right >> 16) > 0xC0 && (right & 0xFF) < 0x40, "right " + right.ToString("X6"));
      Assert.True(Count(form, 0, 0, 70, 30, TColor.clBlack) > 20);
      Assert.Equal(0, Count(form, 120, 60, 200, 100, TColor.clBlack));
      panel.Alignment = TLMDAlignment.agBottomRight;
      Assert.Equal(0, Count(form, 0, 0, 70, 30, TColor.clBlack));
      Assert.True(Count(form, 120, 60, 200, 100, TColor.clBlack) > 20);
      form.Free();
    }

    // A static text sizes itself to its caption, and its accelerator focuses its focus control.
    [Fact]
    public void StaticTextSizesToItsCaptionAndFocusesOnItsAccelerator()
    {
      var form = NewForm();
      var edit = new Borland.Vcl.StdCtrls.TEdit(form) { Parent = form, Left = 200, Top = 10 };
      var text = new TLMDStaticText(form) { Parent = form, Left = 10, Top = 10 };
      text.Caption = "&Name";
      int w1 = text.Width;
      text.Caption = "&Name of the file";
      Assert.True(text.Width > w1 + 20, w1 + " -> " + text.Width);
      text.FocusControl = edit;
      text.Perform(Borland.Vcl.Controls.Unit.CM_DIALOGCHAR, (int)'N', 0);
      Assert.Same(edit, form.ActiveControl);
      // Freeing a focus control of another owner clears it from the static text.
      var other = new Borland.Vcl.StdCtrls.TEdit(null) { Parent = form };
      text.FocusControl = other;
      other.Free();
      Assert.Null(text.FocusControl);
      form.Free();
    }
  
    // A status bar lays its panels out from their Left gaps and Sizes, draws their texts,
    // places an embedded panel control and reports which panel was clicked.
    [Fact]
    public void StatusBarLaysOutItsPanelsAndReportsClicks()
    {
      var form = NewForm();
      var bar = new TLMDStatusBar(form) { Parent = form, Color = TColor.clWhite };
      Assert.Equal(form.ClientHeight - bar.Height, bar.Top);          // docked at the bottom
      var text = bar.Panels.Add();
      text.Size = 100;
      text.Text = "WWWW";
      text.Font.Color = TColor.clRed;
      var holder = bar.Panels.Add();
      holder.Left = 10;
      holder.Style = TLMDStatusPanelStyle.spPanel;
      holder.Control.Color = TColor.clLime;
      int y = bar.Top + bar.Height / 2;
      Assert.True(Count(form, 3, bar.Top, 103, bar.Top + bar.Height, TColor.clRed) > 10);
      Assert.Equal(Rgb(TColor.clLime), Pixel(form, 140, y));           // the embedded panel, 113..163
      Assert.True(holder.Control.Visible);
      Assert.Equal(Rgb(TColor.clWhite), Pixel(form, 200, y));          // after the last panel
      var clicks = "";
      bar.OnPanelClick += (s, nr) => clicks += nr;
      foreach (int x in new[] { 50, 108, 160 })                          // the first, a gap, the second
      {
        bar.Perform(Msg.WM_LBUTTONDOWN, 1, (bar.Height / 2 << 16) | x);
        bar.Perform(Msg.WM_LBUTTONUP, 0, (bar.Height / 2 << 16) | x);
      }
      Assert.Equal("01", clicks);
      // The simple mode shows one text over the whole bar and hides the panel controls.
      bar.SimpleText = "WWWW";
      bar.Font.Color = TColor.clBlue;
      bar.SimplePanel = true;
      Assert.False(holder.Control.Visible);
      Assert.Equal(0, Count(form, 3, bar.Top, 103, bar.Top + bar.Height, TColor.clRed));
      Assert.True(Count(form, 3, bar.Top, 103, bar.Top + bar.Height, TColor.clBlue) > 10);
      // A panel switched to another style and back to spPanel gets a new control.
      var old = holder.Control;
      holder.Style = TLMDStatusPanelStyle.spText;
      holder.Style = TLMDStatusPanelStyle.spPanel;
      Assert.NotNull(holder.Control);
      Assert.NotSame(old, holder.Control);
      form.Free();
    }
  
    // A back panel draws the picture of its image list entry as its background, and a
    // transparent panel on it shows that picture through.
    [Fact]
    public void BackPanelShowsItsPictureThroughATransparentChild()
    {
      var form = NewForm();
      var pic = new TBitmap { Width = 8, Height = 8 };
      pic.Canvas.Brush.Color = TColor.clRed;
      pic.Canvas.FillRect(new Borland.Vcl.Types.TRect(0, 0, 8, 8));
      pic.Canvas.Brush.Color = TColor.clBlue;
      pic.Canvas.FillRect(new Borland.Vcl.Types.TRect(0, 0, 4, 8));   // left half blue, right half red
      var list = new TLMDBitmapList(form);
      list[list.Add(null)].Bitmap = pic;
      var panel = new TLMDBackPanel(form) { Parent = form, Left = 0, Top = 0, Width = 160, Height = 100, Color = TColor.clWhite };
      panel.Bevel.Mode = TLMDBevelMode.bmCustom;
      panel.ImageList = list;
      var child = new TLMDSimplePanel(form) { Parent = panel, Left = 40, Top = 40, Width = 40, Height = 40, Color = TColor.clLime };
      child.Bevel.Mode = TLMDBevelMode.bmCustom;
      child.Transparent = true;
      Assert.Equal(Rgb(TColor.clBlue), Pixel(form, 9, 20));             // the picture, tiled
      Assert.Equal(Rgb(TColor.clRed), Pixel(form, 13, 20));
      Assert.Equal(Rgb(TColor.clBlue), Pixel(form, 41, 60));            // through the child
      Assert.Equal(Rgb(TColor.clRed), Pixel(form, 45, 60));
      child.Transparent = false;
      Assert.Equal(Rgb(TColor.clLime), Pixel(form, 45, 60));
      form.Free();
    }
  
    // A scroll box scrolls its children on scroll messages and reports each real move by
    // OnScroll, none when the position stays; it paints through OnPaint.
    [Fact]
    public void ScrollBoxReportsScrollsThatMove()
    {
      var form = NewForm();
      var box = new TLMDScrollBox(form) { Parent = form, Left = 10, Top = 10, Width = 150, Height = 100 };
      var child = new TLMDSimplePanel(form) { Parent = box, Left = 0, Top = 20, Width = 100, Height = 300 };
      box.VertScrollBar.Range = 320;
      int scrolls = 0, paints = 0;
      box.OnScroll += s => scrolls++;
      box.OnPaint += s => paints++;
      box.Perform(Msg.WM_VSCROLL, 1, 0);                                 // SB_LINEDOWN
      Assert.Equal(new[] { 1, 20 - box.VertScrollBar.Increment }, new[] { scrolls, child.Top });
      box.Perform(Msg.WM_VSCROLL, 6, 0);                                 // SB_TOP
      box.Perform(Msg.WM_VSCROLL, 0, 0);                                 // SB_LINEUP at the top: no move
      Assert.Equal(new[] { 2, 20 }, new[] { scrolls, child.Top });
      form.GetFormImage().Free();
      Assert.True(paints > 0);
      form.Free();
    }
  }
}
