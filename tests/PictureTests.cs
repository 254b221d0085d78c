using System;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Xunit;
using ZALNETOR.Vcl.ZALNETORShape;
using ZALNETOR.Vcl.ZALNETORShapeControl;
using ZALNETOR.Vcl.ZALNETORScrollText;

namespace ZALNETOR.Vcl.Tests
{
  public class PictureTests
  {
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

    // An ellipse shape control paints its brush inside the ellipse and leaves the corners to
    // the form.
    [Fact]
    public void ShapeControlPaintsItsEllipse()
    {
      var form = NewForm();
      var shape = new TLMDShapeControl(form);
      shape.Parent = form;
      shape.SetBounds(10, 10, 100, 60);
      shape.Shape = TLMDShapeType.stEllipse;
      shape.Brush.Color = TColor.clRed;
      form.Show();
      var image = form.GetFormImage();
      Assert.Equal((TColor)0x0000FF, Pixel(image, 60, 40));
      Assert.Equal((TColor)0xFFFFFF, Pixel(image, 12, 12));
    }

    // A shape control filled with a gradient shows it inside its shape on a white form, in
    // the control's white colour as in any other.
    [Fact]
    public void ShapeControlShowsItsGradientFillWhenWhite()
    {
      var form = NewForm();
      var shape = new TLMDShapeControl(form);
      shape.Parent = form;
      shape.SetBounds(20, 20, 110, 70);
      shape.Shape = TLMDShapeType.stEllipse;
      shape.Mode = ZALNETOR.Vcl.ZALNETORBaseShape.TLMDShapeControlMode.scmShapeFill;
      shape.ShapeFill.Style = ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfGradient;
      shape.ShapeFill.Gradient.Color = TColor.clBlue;
      shape.ShapeFill.Gradient.EndColor = TColor.clRed;
      shape.Color = TColor.clWhite;
      form.Show();
      var image = form.GetFormImage();
      int top = (int)Pixel(image, 75, 30), bottom = (int)Pixel(image, 75, 78);
      Assert.True((top & 0xFF0000) >= 0x800000 && (top & 0xFF00) == 0, top.ToString("X6"));     // bluish near the top,
      Assert.True((bottom & 0xFF) >= 0x80 && (bottom & 0xFF00) == 0, bottom.ToString("X6"));  // reddish near the bottom
    }

    // A repeated shape by count tiles that many columns and rows over its client area.
    [Fact]
    public void RepeatedShapeTilesItsCount()
    {
      var form = NewForm();
      var shapes = new ZALNETOR.Vcl.ZALNETORRepeatedShape.TLMDRepeatedShape(form);
      shapes.Parent = form;
      shapes.SetBounds(20, 20, 160, 80);
      shapes.HorCount = 4;
      shapes.VerCount = 2;
      shapes.Brush.Color = TColor.clRed;
      form.Show();
      var image = form.GetFormImage();
      Assert.Equal((TColor)0x0000FF, Pixel(image, 38, 38));      // the first tile
      Assert.Equal((TColor)0x0000FF, Pixel(image, 158, 78));     // the last one, fourth column, second row
    }

    static int FirstDarkColumn(TBitmap image, int left, int top, int width, int height)
    {
      for (int x = left; x < left + width; x++)
        for (int y = top; y < top + height; y++)
          if ((Borland.Vcl.Graphics.Unit.ColorToRGB(image.Canvas.get_Pixels(x, y)) & 0xFF) < 0x80)
            return x;
      return -1;
    }

    // A ticker scrolling right to left moves its text left on each timer tick and reports
    // each step through OnScroll.
    [Fact]
    public void ScrollTextMovesItsTickerLeft()
    {
      var form = NewForm();
      var text = new TLMDScrollText(form);
      text.Parent = form;
      text.SetBounds(0, 0, 180, 30);
      text.Color = TColor.clWhite;
      text.Font.Color = TColor.clBlack;
      text.ScrollMode = TLMDScrollMode.smTicker;
      text.Direction = TLMDScrollDirection.sdRightToLeft;
      text.Lines.Add("MMMM");
      int steps = 0;
      text.OnScroll += s => steps++;
      form.Show();
      text.Scroll = true;
      var start = DateTime.Now;
      while (steps < 20 && (DateTime.Now - start).TotalSeconds < 5)
        Borland.Vcl.Forms.Unit.Application.ProcessMessages();
      int before = FirstDarkColumn(form.GetFormImage(), 0, 0, 180, 30);
      int seen = steps;
      while (steps < seen + 10 && (DateTime.Now - start).TotalSeconds < 8)
        Borland.Vcl.Forms.Unit.Application.ProcessMessages();
      int after = FirstDarkColumn(form.GetFormImage(), 0, 0, 180, 30);
      Assert.True(steps >= seen + 10);
      Assert.True(before > 0 && after >= 0 && after < before, before + " -> " + after);
    }
  }
}
