using System;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Xunit;
using ZALNETOR.Vcl.ZALNETORBevel;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORGroupBox;
using ZALNETOR.Vcl.ZALNETORProgress;
using ZALNETOR.Vcl.ZALNETORProgressFill;
using ZALNETOR.Vcl.ZALNETORCustomProgress;
using ZALNETOR.Vcl.ZALNETORSimplePanel;
using ZALNETOR.Vcl.ZALNETORSpinButton;
using ZALNETOR.Vcl.ZALNETORTrackBar;
using Msg = Borland.Vcl.Messages.Unit;

namespace ZALNETOR.Vcl.Tests
{
  public class PanelTests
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

    static int Pixel(TCustomForm form, int x, int y)
    {
      var b = form.GetFormImage();
      try { return Borland.Vcl.Graphics.Unit.ColorToRGB(b.Canvas.get_Pixels(x, y)) & 0xFFFFFF; }
      finally { b.Free(); }
    }

    static int Rgb(TColor c) { return Borland.Vcl.Graphics.Unit.ColorToRGB(c) & 0xFFFFFF; }

    // A simple panel fills itself with its colour and keeps an aligned child inside its bevel.
    [Fact]
    public void SimplePanelPaintsItsColourAndKeepsChildrenInsideTheBevel()
    {
      var form = NewForm();
      var panel = new TLMDSimplePanel(form) { Parent = form, Left = 10, Top = 10, Width = 120, Height = 80, Color = TColor.clRed };
      panel.Bevel.Mode = TLMDBevelMode.bmCustom;
      panel.Bevel.BorderWidth = (TLMDBorderWidth)6;
      panel.Bevel.BorderColor = TColor.clNavy;
      var child = new TLMDSimplePanel(form) { Parent = panel, Align = TAlign.alClient, Color = TColor.clLime };
      Assert.Equal(new[] { 6, 6, 108, 68 }, new[] { child.Left, child.Top, child.Width, child.Height });
      Assert.Equal(Rgb(TColor.clNavy), Pixel(form, 12, 12));    // the border band in the bevel's colour
      Assert.Equal(Rgb(TColor.clLime), Pixel(form, 70, 50));    // the child fills the rest
      form.Free();
    }

    // A group box keeps its children clear of the caption at the top and draws its colour inside.
    [Fact]
    public void GroupBoxKeepsChildrenClearOfItsCaption()
    {
      var form = NewForm();
      var box = new TLMDGroupBox(form) { Parent = form, Left = 10, Top = 10, Width = 185, Height = 105, Caption = "Options" };
      box.Color = TColor.clYellow;
      var child = new TLMDSimplePanel(form) { Parent = box, Align = TAlign.alClient };
      int top = child.Top, left = child.Left;
      Assert.True(top > 10 && top > left + 6, "child at " + left + "," + top);
      Assert.True(child.Top + child.Height <= box.Height);
      Assert.Equal(Rgb(TColor.clYellow), Pixel(form, 10 + 170, 10 + 2));   // above the frame, right of the caption
      // A caption on the left side takes the room from the left edge instead.
      box.Alignment = ZALNETOR.Vcl.ZALNETORCustomGroupBox.TLMDGroupCaptionAlign.gcaLeftCenter;
      Assert.True(child.Left >= top - 2 && child.Top < top, "child at " + child.Left + "," + child.Top);
      form.Free();
    }

    // A progress bar maps its user value onto a percent and fills that part with its bar colour;
    // it can write the percent over the bar.
    [Fact]
    public void ProgressShowsTheUserValueAsAFilledPart()
    {
      var form = NewForm();
      var bar = new TLMDProgress(form) { Parent = form, Left = 0, Top = 0, Width = 200, Height = 20 };
      bar.Style = TLMDProgressStyle.pgBar;
      bar.BarColor = TColor.clBlue;
      bar.Color = TColor.clWhite;
      bar.MaxValue = 200;
      bar.UserValue = 100;
      Assert.Equal(50, (int)bar.Position);
      Assert.Equal(Rgb(TColor.clBlue), Pixel(form, 40, 10));
      Assert.Equal(Rgb(TColor.clWhite), Pixel(form, 160, 10));
      bar.OptionsText = ZALNETOR.Vcl.ZALNETORGraph.TLMDMeterTextOptions.toPercent;
      var img = form.GetFormImage();
      bool ink = false;                                         // "50%" across the end of the filled part
      for (int x = 101; x < 120; x++)
        for (int y = 2; y < 18; y++)
          ink |= (Borland.Vcl.Graphics.Unit.ColorToRGB(img.Canvas.get_Pixels(x, y)) & 0xFFFFFF) != Rgb(TColor.clWhite);
      Assert.True(ink);
      // A user value outside the range is clamped to it; a minimum above the maximum swaps them.
      bar.UserValue = 500;
      Assert.Equal(100, (int)bar.Position);
      bar.MinValue = 300;
      Assert.Equal(new[] { 200, 300 }, new[] { bar.MinValue, bar.MaxValue });
      form.Free();
    }

    // The small-bar style draws separate segments with gaps in the control colour.
    [Fact]
    public void ProgressSegmentsLeaveGaps()
    {
      var form = NewForm();
      var bar = new TLMDProgress(form) { Parent = form, Left = 0, Top = 0, Width = 200, Height = 20, Color = TColor.clWhite };
      bar.SmallBar.BarColor = TColor.clBlue;
      bar.Position = (TLMDPercent)100;
      var img = form.GetFormImage();
      int blue = 0, white = 0;
      for (int x = 2; x < 198; x++)
      {
        int c = Borland.Vcl.Graphics.Unit.ColorToRGB(img.Canvas.get_Pixels(x, 10)) & 0xFFFFFF;
        if (c == Rgb(TColor.clBlue)) blue++; else if (c == Rgb(TColor.clWhite)) white++;
      }
      img.Free();
      Assert.True(blue > 100 && white > 10, "blue " + blue + " white " + white);
      form.Free();
    }

    // The progress fill paints the part its user value reaches with its fill object, the
    // rest in the control's colour.
    [Fact]
    public void ProgressFillPaintsTheReachedPartWithItsFill()
    {
      var form = NewForm();
      var bar = new TLMDProgressFill(form) { Parent = form, Left = 20, Top = 20, Width = 200, Height = 20 };
      bar.FillObject.Style = TLMDFillStyle.sfBrush;
      bar.FillObject.Brush.Color = TColor.clRed;
      bar.MaxValue = 200;
      bar.UserValue = 100;
      Assert.Equal(50, (int)bar.Position);
      Assert.Equal(Rgb(TColor.clRed), Pixel(form, 20 + 60, 30));
      Assert.Equal(Rgb(TColor.clWhite), Pixel(form, 20 + 140, 30));
      form.Free();
    }

    // A track bar draws its ticks, moves by its line and page sizes on keys, stays within Min..Max
    // and reports changes.
    [Fact]
    public void TrackBarMovesOnKeysWithinItsRange()
    {
      var form = NewForm();
      var track = new TLMDTrackBar(form) { Parent = form, Width = 220, Height = 35 };
      track.Init();
      int changes = 0;
      track.OnChange += s => changes++;
      track.MaxValue = 20;
      track.Position = 5;
      track.Perform(Msg.WM_KEYDOWN, 39, 0);                    // right arrow: one line
      Assert.Equal(6, track.Position);
      track.Perform(Msg.WM_KEYDOWN, 33, 0);                    // page up
      Assert.Equal(6 + track.PageSize, track.Position);
      for (int i = 0; i < 10; i++) track.Perform(Msg.WM_KEYDOWN, 33, 0);
      Assert.Equal(20, track.Position);
      track.Perform(Msg.WM_KEYDOWN, 36, 0);                    // home
      Assert.Equal(0, track.Position);
      Assert.True(changes >= 4);
      track.TickColor = TColor.clRed;                           // the default tick style draws lines
      var image = form.GetFormImage();
      bool ticks = false;
      for (int x = 0; x < track.Width; x++)
        for (int y = 0; y < track.Height; y++) ticks |= image.Canvas.get_Pixels(track.Left + x, track.Top + y) == TColor.clRed;
      Assert.True(ticks);
      form.Free();
    }

    // A spin button reports a press on its upper half as a top click and on its lower half
    // as a bottom click, each press once, whichever half was pressed before.
    [Fact]
    public void SpinButtonReportsTheHalfThatWasPressed()
    {
      var form = NewForm();
      var spin = new TLMDSpinButton(form) { Parent = form, Left = 10, Top = 10, Width = 17, Height = 30 };
      spin.SpinButtons = TLMDSpinButtons.sbUp | TLMDSpinButtons.sbDown;
      string clicked = "";
      spin.OnTopClick += s => clicked += "T";
      spin.OnBottomClick += s => clicked += "B";
      form.GetFormImage().Free();
      spin.Perform(Msg.WM_LBUTTONDOWN, 1, (3 << 16) | 3);
      spin.Perform(Msg.WM_LBUTTONUP, 0, (3 << 16) | 3);
      spin.Perform(Msg.WM_MOUSEMOVE, 0, (27 << 16) | 14);     // the mouse moves down to the lower half
      spin.Perform(Msg.WM_LBUTTONDOWN, 1, (27 << 16) | 14);
      spin.Perform(Msg.WM_LBUTTONUP, 0, (27 << 16) | 14);
      spin.Perform(Msg.WM_MOUSEMOVE, 0, (3 << 16) | 3);       // and back up
      spin.Perform(Msg.WM_LBUTTONDOWN, 1, (3 << 16) | 3);
      spin.Perform(Msg.WM_LBUTTONUP, 0, (3 << 16) | 3);
      spin.Perform(Msg.WM_LBUTTONDOWN, 1, (3 << 16) | 3);
      spin.Perform(Msg.WM_LBUTTONUP, 0, (3 << 16) | 3);
      Assert.Equal("TBTT", clicked);
      form.Free();
    }

    // A form is painted when it is shown, so a spin button on it takes the first click.
    [Fact]
    public void SpinButtonTakesTheFirstClickOnAShownForm()
    {
      var form = TCustomForm.CreateNew(null);
      var spin = new TLMDSpinButton(form) { Parent = form, Left = 10, Top = 10, Width = 17, Height = 30 };
      spin.SpinButtons = TLMDSpinButtons.sbUp | TLMDSpinButtons.sbDown;
      string clicked = "";
      spin.OnBottomClick += s => clicked += "B";
      form.Show();
      spin.Perform(Msg.WM_LBUTTONDOWN, 1, (27 << 16) | 14);
      spin.Perform(Msg.WM_LBUTTONUP, 0, (27 << 16) | 14);
      Assert.Equal("B", clicked);
      form.Free();
    }

    // A spin button of a left and a right button shows both, each with its arrow, and
    // reports a press on each half.
    [Fact]
    public void SpinButtonShowsAndReportsItsLeftAndRightHalves()
    {
      var form = NewForm();
      var spin = new TLMDSpinButton(form) { Parent = form, Left = 40, Top = 20, Width = 40, Height = 20 };
      spin.SpinButtons = TLMDSpinButtons.sbLeft | TLMDSpinButtons.sbRight;
      string clicked = "";
      spin.OnLeftClick += s => clicked += "L";
      spin.OnRightClick += s => clicked += "R";
      var image = form.GetFormImage();
      foreach (int x in new[] { 45, 65 })                     // an arrow in the middle of each half
      {
        bool arrow = false;
        for (int dx = 0; dx < 12; dx++)
          for (int y = 25; y < 35; y++)
            arrow |= image.Canvas.get_Pixels(x + dx, y) == TColor.clBlack;
        Assert.True(arrow);
      }
      foreach (int x in new[] { 5, 35 })
      {
        spin.Perform(Msg.WM_LBUTTONDOWN, 1, (10 << 16) | x);
        spin.Perform(Msg.WM_LBUTTONUP, 0, (10 << 16) | x);
      }
      Assert.Equal("LR", clicked);
      form.Free();
    }
  }
}
