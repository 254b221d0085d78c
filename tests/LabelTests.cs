using System;
using System.Threading;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Xunit;
using ZALNETOR.Vcl.LMDLED;
using ZALNETOR.Vcl.LMDLEDLabel;
using Borland.Vcl.StdCtrls;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORDockLabel;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORInformationLabel;
using ZALNETOR.Vcl.ZALNETORLabel;
using ZALNETOR.Vcl.ZALNETORSysIn;
using ZALNETOR.Vcl.ZALNETORCustomSimpleLabel;
using ZALNETOR.Vcl.ZALNETORSimpleLabel;
using M = Borland.Vcl.Messages.Unit;
using Shell = Borland.Vcl.ShellAPI.Unit;

namespace ZALNETOR.Vcl.Tests
{
  public class LabelTests
  {
    static TCustomForm NewForm()
    {
      var form = TCustomForm.CreateNew(null);
      form.SetBounds(0, 0, 400, 300);
      form.Color = TColor.clWhite;
      form.Show();
      return form;
    }

    static void Click(TControl c)
    {
      c.Perform(M.WM_LBUTTONDOWN, 1, 0x00020002);
      c.Perform(M.WM_LBUTTONUP, 0, 0x00020002);
    }

    /// <summary>True when some pixel of the control's area on the form has colour c.</summary>
    static bool Shows(TCustomForm form, TControl c, TColor color)
    {
      return Shows(form, c.Left, c.Top, c.Left + c.Width, c.Top + c.Height, color);
    }

    static bool Shows(TCustomForm form, int x0, int y0, int x1, int y1, TColor color)
    {
      TBitmap b = form.GetFormImage();
      for (int x = x0; x < x1; x++)
        for (int y = y0; y < y1; y++)
          if (b.Canvas.get_Pixels(x, y) == color) return true;
      return false;
    }

    // Simple label: a jump shows its link colour, a click opens the caption as a mail
    // address (counted), and a link the shell cannot open disables the label.
    [Fact]
    public void SimpleLabelJumpsToItsLink()
    {
      var form = NewForm();
      var label = new TLMDSimpleLabel(form) { Parent = form, Left = 10, Top = 10 };
      label.Caption = "someone@example.org";
      label.JumpMode = TLMDJumpModes.jmInternet;
      Assert.True(Shows(form, label, TColor.clBlue));
      Click(label);
      Assert.Equal("mailto:someone@example.org", Shell.LastShellExecute);
      Assert.Equal(1, label.Counter);
      Assert.True(label.Enabled);

      label.Jump = "no such document";
      Click(label);
      Assert.Equal("no such document", Shell.LastShellExecute);
      Assert.False(label.Enabled);
      Assert.Equal(TLMDJumpModes.jmNone, label.JumpMode);
    }

    // LED label: a number is shown zero-padded in lit segments, one that does not fit in
    // Digits as dashes; AutoSize fits the cells.
    [Fact]
    public void LedLabelShowsValueInSegments()
    {
      var form = NewForm();
      var led = new TLMDLEDLabel(form) { Parent = form, Left = 10, Top = 10 };
      led.Style = TLMDLEDStyle.lsInteger;
      led.Digits = 3;
      led.AutoSize = true;
      led.Value = 7;
      Assert.Equal(3 * 19 + 1, led.Width);
      Assert.Equal(28, led.Height);
      TBitmap b = form.GetFormImage();
      // Top segment of the first cell: lit for '0'.
      Assert.Equal(led.LED.ActiveColor, b.Canvas.get_Pixels(10 + 8, 10 + 2));
      led.Value = 1234;
      b = form.GetFormImage();
      Assert.NotEqual(led.LED.ActiveColor, b.Canvas.get_Pixels(10 + 8, 10 + 2));
    }

    // Label: a bevel drawn around the text in its colours, and a twinkle that switches the
    // text to TwinkleColor and back on its timer.
    [Fact]
    public void LabelDrawsBevelAndTwinkles()
    {
      var form = NewForm();
      var label = new TLMDLabel(form) { Parent = form, Left = 150, Top = 40, Caption = "Twinkle" };
      label.Font.Color = TColor.clNavy;
      label.Bevel.Mode = TLMDBevelMode.bmCustom;
      label.Bevel.StyleOuter = TLMDBevelStyle.bvRaised;
      label.Bevel.ShadowColor = TColor.clRed;
      Assert.True(Shows(form, label, TColor.clRed));
      Assert.True(Shows(form, label, TColor.clNavy));

      label.TwinkleColor = TColor.clLime;
      label.TwinkleVisible = 20;
      label.TwinkleInVisible = 1000;
      label.Twinkle = true;
      DateTime end = DateTime.Now.AddSeconds(3);
      while (!Shows(form, label, TColor.clLime) && DateTime.Now < end)
      {
        Thread.Sleep(10);
        Borland.Vcl.Forms.Unit.Application.ProcessMessages();
      }
      // The invisible phase lasts TwinkleInVisible, not TwinkleVisible.
      for (end = DateTime.Now.AddMilliseconds(200); DateTime.Now < end; Thread.Sleep(10))
        Borland.Vcl.Forms.Unit.Application.ProcessMessages();
      Assert.True(Shows(form, label, TColor.clLime));
      Assert.False(Shows(form, label, TColor.clNavy));
      label.Twinkle = false;
      Assert.True(Shows(form, label, TColor.clNavy));
    }

    // Label: a caption turned by its FX angle stands upright, sized to fit and drawn down the
    // whole height of the label.
    [Fact]
    public void LabelTurnsItsCaptionByTheAngle()
    {
      var form = NewForm();
      var label = new TLMDLabel(form) { Parent = form, Left = 30, Top = 20, Caption = "Upright text" };
      label.Font.Name = "Arial";
      label.Font.Color = TColor.clNavy;
      label.FontFX.Angle = TLMDAngle.ag90;
      Assert.True(label.Height > 2 * label.Width);
      Assert.True(Shows(form, label.Left, label.Top + label.Height * 3 / 4, label.Left + label.Width, label.Top + label.Height, TColor.clNavy));
    }

    // Label: a raised outline is lit at the top left, a lowered one at the bottom right: the
    // ring's left side shows the light colour, then the shadow colour.
    [Fact]
    public void LabelOutlinesRaisedAndLoweredAreLitOnOppositeSides()
    {
      var form = NewForm();
      var left = new System.Collections.Generic.List<int>();
      foreach (var style in new[] { TLMDThreeDStyle.tdOutlineRaised, TLMDThreeDStyle.tdOutlineLowered })
      {
        var label = new TLMDLabel(form) { Parent = form, Left = 30, Top = 20, Caption = "I" };
        label.Font.Size = 28;
        label.FontFX.Style = style;
        label.FontFX.LightColor = TColor.clRed;
        label.FontFX.ShadowColor = TColor.clBlue;
        var canvas = form.GetFormImage().Canvas;
        int x = label.Left, y = label.Top + label.Height / 2;
        while (canvas.get_Pixels(x, y) == canvas.get_Pixels(label.Left, y)) x++;
        left.Add((int)canvas.get_Pixels(x, y));
        label.Free();
      }
      Assert.Equal(new[] { 0x0000FF, 0xFF0000 }, left);
    }

    // 3D text: the PColor styles draw with the offsets of the shadowed styles, not as plain
    // sunken or raised text.
    [Fact]
    public void LabelPColorStylesDrawLikeTheShadowedStyles()
    {
      var form = NewForm();
      var pictures = new System.Collections.Generic.Dictionary<TLMDThreeDStyle, string>();
      foreach (var style in new[] { TLMDThreeDStyle.tdSunken, TLMDThreeDStyle.tdSunkenShadow, TLMDThreeDStyle.tdPColorSunken,
                                    TLMDThreeDStyle.tdRaised, TLMDThreeDStyle.tdRaisedShadow, TLMDThreeDStyle.tdPColorRaised })
      {
        var label = new TLMDLabel(form) { Parent = form, Left = 30, Top = 20, AutoSize = false, Width = 120, Height = 50, Caption = "Ab" };
        label.Font.Size = 20;
        label.FontFX.Style = style;
        label.FontFX.ShadowDepth = 4;
        var canvas = form.GetFormImage().Canvas;
        var text = new System.Text.StringBuilder();
        for (int y = label.Top; y < label.Top + label.Height; y++)
          for (int x = label.Left; x < label.Left + label.Width; x++)
            text.Append((int)canvas.get_Pixels(x, y)).Append(',');
        pictures[style] = text.ToString();
        label.Free();
      }
      Assert.Equal(pictures[TLMDThreeDStyle.tdSunkenShadow], pictures[TLMDThreeDStyle.tdPColorSunken]);
      Assert.NotEqual(pictures[TLMDThreeDStyle.tdSunken], pictures[TLMDThreeDStyle.tdPColorSunken]);
      Assert.Equal(pictures[TLMDThreeDStyle.tdRaisedShadow], pictures[TLMDThreeDStyle.tdPColorRaised]);
      Assert.NotEqual(pictures[TLMDThreeDStyle.tdRaised], pictures[TLMDThreeDStyle.tdPColorRaised]);
    }

    // Information label: it shows the live value of the system fact chosen (here the
    // current folder, the date in DateTimeFormat, the user after the standard caption and a
    // tab) and sizes itself to it.
    [Fact]
    public void InformationLabelShowsSystemValue()
    {
      var form = NewForm();
      var info = new TLMDInformationLabel(form) { Parent = form, Left = 10, Top = 10 };
      info.UseStandardCaption = false;
      info.InsertTabs = 0;
      info.Info = TLMDInfoType.itCurrentDir32;
      var same = new TLMDSimpleLabel(form) { Parent = form, Left = 10, Top = 50 };
      same.Caption = System.IO.Directory.GetCurrentDirectory();
      Assert.Equal(same.Width, info.Width);

      info.Info = TLMDInfoType.itCurrentDateTime;
      info.DateTimeFormat = "yyyy";
      same.Caption = DateTime.Now.Year.ToString();
      Assert.Equal(same.Width, info.Width);
      info.DateTimeFormat = "yyyy yyyy";
      same.Caption = DateTime.Now.Year + " " + DateTime.Now.Year;
      Assert.Equal(same.Width, info.Width);

      // With its standard caption and a tab, it is sized to the expanded tab: the value after
      // it shows at its right end.
      info.UseStandardCaption = true;
      info.InsertTabs = 1;
      info.Info = TLMDInfoType.itUser;
      Assert.True(Shows(form, info.Left + info.Width * 3 / 4, info.Top, info.Left + info.Width, info.Top + info.Height, TColor.clBlack));
    }

    // Dock label: it sits left of its control, follows it when it moves, focuses it when
    // clicked; a second dock label on the same control is refused.
    [Fact]
    public void DockLabelFollowsItsControl()
    {
      var form = NewForm();
      var edit = new TEdit(form) { Parent = form };
      edit.SetBounds(150, 40, 100, 20);
      var label = new TLMDDockLabel(form) { Parent = form, Caption = "Name", Width = 40, Height = 20 };
      label.FocusControl = edit;
      Assert.Equal(150 - 40 - 1, label.Left);
      Assert.Equal(40, label.Top);
      edit.SetBounds(200, 80, 100, 20);
      Assert.Equal(200 - 40 - 1, label.Left);
      Assert.Equal(80, label.Top);
      Click(label);
      Assert.True(edit.Focused());

      var second = new TLMDDockLabel(form) { Parent = form };
      Assert.ThrowsAny<Exception>(() => second.FocusControl = edit);
      Assert.Null(second.FocusControl);
    }
  }
}
