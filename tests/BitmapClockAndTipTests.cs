using System;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Xunit;
using System.Linq;
using Borland.Vcl.StdCtrls;
using ZALNETOR.Vcl.ZALNETORButton;
using ZALNETOR.Vcl.ZALNETORClock;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORImageList;
using ZALNETOR.Vcl.LMDLImage;
using ZALNETOR.Vcl.LMDNImage;
using ZALNETOR.Vcl.ZALNETORShadowFill;
using ZALNETOR.Vcl.ZALNETORTipDlg;

namespace ZALNETOR.Vcl.Tests
{
  public class BitmapClockAndTipTests : IDisposable
  {
    public void Dispose() { Borland.Vcl.Forms.Unit.Screen.OnActiveFormChange = null; }

    static TBitmap Filled(int w, int h, TColor color)
    {
      var b = new TBitmap { Width = w, Height = h };
      b.Canvas.Brush.Color = color;
      b.Canvas.FillRect(Borland.Vcl.Types.Unit.Rect(0, 0, w, h));
      return b;
    }
    static TCustomForm NewForm()
    {
      var form = TCustomForm.CreateNew(null);
      form.Color = TColor.clWhite;
      form.SetBounds(0, 0, 200, 200);
      return form;
    }

    static TColor Pixel(TBitmap image, int x, int y)
    {
      return (TColor)(Borland.Vcl.Graphics.Unit.ColorToRGB(image.Canvas.get_Pixels(x, y)) & 0xFFFFFF);
    }

    static void Wait(Func<bool> done, double seconds)
    {
      var start = DateTime.Now;
      while (!done() && (DateTime.Now - start).TotalSeconds < seconds)
        Borland.Vcl.Forms.Unit.Application.ProcessMessages();
    }

    // A bitmap image leaves out the transparent colour its TransparentStyle names.
    [Fact]
    public void BitmapImageLeavesOutItsTransparentColour()
    {
      var form = NewForm();
      var image = new TLMDNImage(form);
      image.Parent = form;
      image.SetBounds(20, 20, 40, 40);
      var picture = Filled(40, 40, TColor.clLime);
      picture.Canvas.Brush.Color = TColor.clRed;
      picture.Canvas.FillRect(Borland.Vcl.Types.Unit.Rect(10, 10, 30, 30));
      image.Bitmap = picture;
      image.TransparentStyle.Mode = TLMDTransparentMode.tpTransparentColor;
      image.TransparentStyle.Color = TColor.clLime;
      form.Show();
      var shot = form.GetFormImage();
      Assert.Equal((TColor)0xFFFFFF, Pixel(shot, 25, 25));
      Assert.Equal((TColor)0x0000FF, Pixel(shot, 40, 40));
    }

    // An analog clock in alarm mode with the alarm enabled fires OnAlarm on the first timer
    // tick once the alarm time has passed, and paints its dial face; with RepeatAlarm 1 it rings
    // once more on the next tick and ends.
    [Fact]
    public void ClockFiresItsAlarm()
    {
      var form = NewForm();
      var clock = new TLMDClock(form);
      clock.Parent = form;
      clock.SetBounds(20, 20, 120, 120);
      clock.Options = TLMDClockOptions.coShowAnalog | TLMDClockOptions.co24Hour | TLMDClockOptions.coEnableAlarm;
      clock.Alarmtime = Borland.Vcl.SysUtils.Unit.Now() - 1.0 / 86400;
      clock.Mode = TLMDClockMode.cmAlarm;
      clock.RepeatAlarm = 1;
      int alarms = 0;
      clock.OnAlarm += s => alarms++;
      form.Show();
      Wait(() => alarms > 0, 3);
      Assert.Equal(1, alarms);
      var image = form.GetFormImage();
      Assert.NotEqual((TColor)0xFFFFFF, Pixel(image, 80, 80));
      Wait(() => clock.Mode == TLMDClockMode.cmNormal, 3);
      Assert.Equal(TLMDClockMode.cmNormal, clock.Mode);
      Assert.Equal(2, alarms);
    }

    // A clock asked to show neither its analog nor its digital display refuses, saying why.
    [Fact]
    public void ClockMustShowAnalogOrDigital()
    {
      var clock = new TLMDClock(NewForm());
      var e = Assert.ThrowsAny<Exception>(() => clock.Options = TLMDClockOptions.co24Hour);
      Assert.Equal("The clock must show the analog or the digital display.", e.Message);
      Assert.Equal(TLMDClockOptions.coShowAnalog | TLMDClockOptions.co24Hour, clock.Options);
    }

    // A countdown started for one second ends on the following tick and reports it.
    [Fact]
    public void ClockCountdownEnds()
    {
      var form = NewForm();
      var clock = new TLMDClock(form);
      clock.Parent = form;
      clock.SetBounds(0, 0, 120, 120);
      clock.Countdown.Minute = 0;
      clock.Countdown.Second = 1;
      bool ended = false;
      clock.OnCountdownEnd += s => ended = true;
      form.Show();
      clock.StartCountdown();
      Assert.Equal(TLMDClockMode.cmCountdown, clock.Mode);
      Wait(() => ended, 4);
      Assert.True(ended);
      Assert.Equal(TLMDClockMode.cmNormal, clock.Mode);
    }
  
    // A bitmap image shows its bitmap, and a second image pointed at it through Control shows
    // the same picture; the picture survives painting a copy of the form (csPaintCopy).
    [Fact]
    public void BitmapImageShowsItsBitmapAndMirrorsAnother()
    {
      var form = NewForm();
      var image = new TLMDNImage(form);
      image.Parent = form;
      image.SetBounds(10, 10, 40, 40);
      image.Bitmap = Filled(40, 40, TColor.clRed);
      var mirror = new TLMDNImage(form);
      mirror.Parent = form;
      mirror.SetBounds(100, 10, 40, 40);
      mirror.Control = image;
      form.Show();
      var shot = form.GetFormImage();
      Assert.Equal((TColor)0x0000FF, Pixel(shot, 30, 30));
      Assert.Equal((TColor)0x0000FF, Pixel(shot, 120, 30));
      Assert.Equal((TColor)0x0000FF, Pixel(form.GetFormImage(), 30, 30));
      Assert.Equal((TColor)0xFFFFFF, Pixel(shot, 160, 30));
    }

    // An image-list image shows the picked image of its list and sizes itself to it.
    [Fact]
    public void ImageListImageShowsThePickedImage()
    {
      var form = NewForm();
      var list = new TLMDImageList(form);
      var entry = list[list.Add(null)];
      entry.Width = 10; entry.Height = 12;
      var strip = Filled(20, 12, TColor.clRed);
      strip.Canvas.Brush.Color = TColor.clBlue;
      strip.Canvas.FillRect(Borland.Vcl.Types.Unit.Rect(10, 0, 20, 12));
      entry.AddMasked(strip, TColor.clFuchsia);
      var image = new TLMDLImage(form);
      image.Parent = form;
      image.SetBounds(10, 10, 50, 50);
      image.Style = TLMDBitmapStyle.sbAutosize;
      image.set_ImageList(list);
      image.ImageIndex = 1;
      form.Show();
      Assert.Equal(new[] { 10, 12 }, new[] { image.Width, image.Height });
      Assert.Equal((TColor)0xFF0000, Pixel(form.GetFormImage(), 15, 15));
    }

    // The shadow fill paints a traced shadow (every other pixel) in its shadow colour, or a
    // solid one for sfFullShadow.
    [Fact]
    public void ShadowFillPaintsItsStyle()
    {
      var form = NewForm();
      var fill = new TLMDShadowFill(form) { Parent = form, Left = 20, Top = 30, Width = 100, Height = 60, ShadowColor = TColor.clNavy };
      form.Show();
      var shot = form.GetFormImage();
      Assert.Equal(new[] { (TColor)0x800000, (TColor)0xFFFFFF }, new[] { Pixel(shot, 40, 50), Pixel(shot, 41, 50) });
      fill.Style = TLMDShadowFillStyle.sfFullShadow;
      shot = form.GetFormImage();
      Assert.Equal(new[] { (TColor)0x800000, (TColor)0x800000 }, new[] { Pixel(shot, 40, 50), Pixel(shot, 41, 50) });
      Assert.Equal((TColor)0xFFFFFF, Pixel(shot, 125, 50));
    }

    // The tip dialog shows the first tip asked for, then the next one in order, and keeps
    // the show-at-start box's answer.
    [Fact]
    public void TipDialogStepsThroughTheTips()
    {
      var dlg = new TLMDTipDlg(null);
      dlg.Tips.Add("first");
      dlg.Tips.Add("second");
      dlg.Tips.Add("third");
      dlg.ShowRandom = false;
      dlg.FirstHintNumber = 1;
      dlg.ShowAtStart = true;
      var seen = new System.Collections.Generic.List<string>();
      DialogTests.Answer(f =>
      {
        var tip = DialogTests.All<TLabel>(f).First(l => l.Top == 49);
        var buttons = DialogTests.All<TLMDButton>(f);
        seen.Add(tip.Caption);
        DialogTests.Click(buttons.First(b => b.Top == 42));
        seen.Add(tip.Caption);
        DialogTests.Click(DialogTests.All<ZALNETOR.Vcl.ZALNETORCheckBox.TLMDCheckBox>(f).First());
        DialogTests.Click(buttons.First(b => b.Top == 9));
      });
      dlg.Execute();
      Assert.Equal(new[] { "second", "first" }, seen);
      Assert.False(dlg.ShowAtStart);
    }

    // A tip longer than the tip area's width is broken into lines inside it.
    [Fact]
    public void TipDialogBreaksALongTipIntoLines()
    {
      var dlg = new TLMDTipDlg(null);
      dlg.Tips.Add("A tip that is much too long for one line of the tip area, so it goes on below");
      bool below = false;
      DialogTests.Answer(f =>
      {
        var tip = DialogTests.All<TLabel>(f).First(l => l.Top == 49);
        int x0 = 0, y0 = 0;
        for (Borland.Vcl.Controls.TControl c = tip; c != f; c = c.Parent) { x0 += c.Left; y0 += c.Top; }
        var shot = f.GetFormImage();
        for (int y = y0 + 24; y < y0 + 60; y++)                // under the first line
          for (int x = x0; x < x0 + tip.Width; x++)
            below |= Pixel(shot, x, y) == 0;
        f.ModalResult = Borland.Vcl.Controls.TModalResult.mrCancel;
      });
      dlg.Execute();
      Assert.True(below);
    }
  }
}
