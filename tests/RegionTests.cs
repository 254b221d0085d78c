using System;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Xunit;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORAniCtrl;
using ZALNETOR.Vcl.ZALNETORDrawEdge;
using ZALNETOR.Vcl.ZALNETORFill;
using ZALNETOR.Vcl.ZALNETORImageList;
using ZALNETOR.Vcl.ZALNETORRegion;
using ZALNETOR.Vcl.ZALNETORTechnicalLine;
using Win = Borland.Vcl.Windows.Unit;
using static Borland.Vcl.Messages.Unit;

namespace ZALNETOR.Vcl.Tests
{
  public class RegionTests
  {
    static TCustomForm NewForm()
    {
      var form = TCustomForm.CreateNew(null);
      form.Color = TColor.clWhite;
      form.SetBounds(0, 0, 200, 200);
      return form;
    }

    static int Pixel(TCustomForm form, int x, int y)
    {
      return Borland.Vcl.Graphics.Unit.ColorToRGB(form.GetFormImage().Canvas.get_Pixels(x, y)) & 0xFFFFFF;
    }

    static int Rgb(TColor c) { return Borland.Vcl.Graphics.Unit.ColorToRGB(c) & 0xFFFFFF; }

    static void Click(Borland.Vcl.Controls.TControl c, int x, int y)
    {
      c.Perform(WM_LBUTTONDOWN, 1, y << 16 | x);
      c.Perform(WM_LBUTTONUP, 0, y << 16 | x);
    }

    // A technical line paints its pen across the middle; with ShapeOnly it takes clicks on
    // the drawn line only.
    [Fact]
    public void TechnicalLineDrawsItsLineAndTakesClicksOnlyOnIt()
    {
      var form = NewForm();
      var line = new TLMDTechnicalLine(form);
      line.Parent = form;
      line.SetBounds(20, 30, 130, 45);
      line.LineType = TLMDTechnicalLineTypes.lsStraightLeftToRight;
      line.SignPlaces = TLMDSignPlaces.spNoWhere;
      line.LineSettings.Color = TColor.clRed;
      line.LineSettings.Width = 3;
      int clicks = 0;
      line.OnClick += s => clicks++;
      form.Show();
      Assert.Equal(0x0000FF, Pixel(form, 85, 52));
      Assert.Equal(0xFFFFFF, Pixel(form, 85, 35));
      Click(line, 65, 5);
      Assert.Equal(1, clicks);
      line.ShapeOnly = true;
      form.GetFormImage();
      Click(line, 65, 5);
      Assert.Equal(1, clicks);
      Click(line, 65, 22);
      Assert.Equal(2, clicks);
    }

    // A draw edge paints the raised edge on the sides it is given and none on the others.
    [Fact]
    public void DrawEdgePaintsOnlyTheChosenSides()
    {
      var form = NewForm();
      var edge = new TLMDDrawEdge(form);
      edge.Parent = form;
      edge.SetBounds(10, 10, 40, 40);
      edge.EdgeStyle = TLMDEdgeStyle.etRaised;
      edge.FrameSides = TLMDFrameSides.fsLeft | TLMDFrameSides.fsTop;
      form.Show();
      Assert.Equal(Rgb(TColor.cl3DLight), Pixel(form, 10, 30));
      Assert.Equal(Rgb(TColor.clBtnHighlight), Pixel(form, 11, 30));
      Assert.Equal(Rgb(TColor.cl3DLight), Pixel(form, 30, 10));
      Assert.NotEqual(Rgb(TColor.cl3DDkShadow), Pixel(form, 49, 30));
      edge.FrameSides = TLMDFrameSides.fsLeft | TLMDFrameSides.fsTop | TLMDFrameSides.fsRight | TLMDFrameSides.fsBottom;
      Assert.Equal(Rgb(TColor.cl3DDkShadow), Pixel(form, 49, 30));
      Assert.Equal(Rgb(TColor.clBtnShadow), Pixel(form, 48, 30));
      Assert.Equal(Rgb(TColor.cl3DDkShadow), Pixel(form, 30, 49));
    }

    // A fill paints its fill object's brush over all of its bounds and repaints when the fill
    // object changes.
    [Fact]
    public void FillPaintsAndFollowsItsFillObject()
    {
      var form = NewForm();
      var fill = new TLMDFill(form);
      fill.Parent = form;
      fill.SetBounds(100, 10, 80, 60);
      fill.FillObject.Style = TLMDFillStyle.sfBrush;
      fill.FillObject.Brush.Color = TColor.clRed;
      form.Show();
      Assert.Equal(0x0000FF, Pixel(form, 101, 11));
      Assert.Equal(0x0000FF, Pixel(form, 178, 68));
      Assert.Equal(0xFFFFFF, Pixel(form, 50, 40));
      fill.FillObject.Brush.Color = TColor.clLime;
      Assert.Equal(0x00FF00, Pixel(form, 101, 11));
    }

    // A gradient from a corner grows in rectangles from it: along the far sides the colour
    // is the last one; a diagonal one keeps changing along them.
    [Fact]
    public void FillGradientFromACornerGrowsInRectangles()
    {
      var form = NewForm();
      var fill = new TLMDFill(form);
      fill.Parent = form;
      fill.SetBounds(20, 20, 60, 60);
      fill.FillObject.Style = TLMDFillStyle.sfGradient;
      fill.FillObject.Gradient.Color = TColor.clBlack;
      fill.FillObject.Gradient.EndColor = TColor.clRed;
      fill.FillObject.Gradient.Style = TLMDGradientStyle.gstTopLeft;
      form.Show();
      Assert.Equal(0, Pixel(form, 20, 20));
      Assert.Equal(Pixel(form, 79, 79), Pixel(form, 79, 21));
      Assert.Equal(Pixel(form, 79, 79), Pixel(form, 21, 79));
      fill.FillObject.Gradient.Style = TLMDGradientStyle.gstTopLeftDiagonal;
      Assert.NotEqual(Pixel(form, 79, 79), Pixel(form, 79, 21));
    }

    static bool InWindowRegion(TCustomForm form, int x, int y)
    {
      uint rgn = Win.CreateRectRgn(0, 0, 1, 1);
      Assert.NotEqual(0, Win.GetWindowRgn(form.Handle, rgn));
      bool inside = Win.PtInRegion(rgn, x, y);
      Win.DeleteObject(rgn);
      return inside;
    }

    // A region shapes its owner form: an elliptic region leaves the corners out of the window.
    [Fact]
    public void RegionShapesItsForm()
    {
      var form = NewForm();
      form.Show();
      var region = new TLMDRegion();
      region.Owner = form;
      region.Shape = TLMDRegionShape.rsElliptic;
      region.CreateRegion(Borland.Vcl.Types.Unit.Rect(0, 0, 200, 100));
      region.SetRegion();
      Assert.True(InWindowRegion(form, 100, 50));
      Assert.False(InWindowRegion(form, 3, 3));
      Assert.False(InWindowRegion(form, 100, 150));
      // Painting a pointer rectangle's frame leaves the canvas free for later drawing.
      var bmp = new TBitmap { Width = 100, Height = 100 };
      region.Shape = TLMDRegionShape.rsNoseRect;
      region.PaintRegionShape(bmp.Canvas, Borland.Vcl.Types.Unit.Rect(0, 0, 100, 100));
      bmp.Canvas.Brush.Color = TColor.clRed;
      bmp.Canvas.FillRect(Borland.Vcl.Types.Unit.Rect(0, 0, 100, 100));
      Assert.Equal(Rgb(TColor.clRed), Rgb(bmp.Canvas.get_Pixels(50, 50)));
      // A point list of a single point is framed without error.
      region.Points.AddPoint(5, 5);
      region.Shape = TLMDRegionShape.rsPointList;
      region.PaintRegionShape(bmp.Canvas, Borland.Vcl.Types.Unit.Rect(0, 0, 100, 100));
      // A mask given to the region brings its border picture, though it holds no region data yet.
      var mask = new ZALNETOR.Vcl.ZALNETORRegionMask.TLMDRegionMask();
      mask.BorderBmp = new TBitmap { Width = 8, Height = 4 };
      region.Mask = mask;
      Assert.Equal(8, region.Mask.BorderBmp.Width);
    }

    // A region shadow shrinks the shape by its depth and adds the shape again, offset by the
    // depth; TurnOffShadow keeps the shrunk shape without the shadow.
    [Fact]
    public void RegionShadowAddsTheOffsetShape()
    {
      var form = NewForm();
      form.Show();
      var region = new TLMDRegion();
      region.Owner = form;
      region.Shape = TLMDRegionShape.rsRect;
      region.Shadow.Style = TLMDShadowStyle.hssSolid;
      region.Shadow.Depth = (TLMDShadowDepth)10;
      var r = Borland.Vcl.Types.Unit.Rect(0, 0, 100, 100);
      region.CreateRegion(r);
      region.SetRegion();
      Assert.True(InWindowRegion(form, 95, 95));
      Assert.False(InWindowRegion(form, 95, 5));
      region.TurnOffShadow = true;
      region.CreateRegion(r);
      region.SetRegion();
      Assert.False(InWindowRegion(form, 95, 95));
      Assert.True(InWindowRegion(form, 85, 85));
    }

    // An animation control steps through the frames of its image list on its timer and
    // paints each one.
    [Fact]
    public void AniCtrlStepsThroughItsFrames()
    {
      var form = NewForm();
      var list = new TLMDImageList(form);
      var entry = list[list.Add(null)];
      entry.Width = 10; entry.Height = 10;
      var strip = new TBitmap();
      strip.Width = 30; strip.Height = 10;
      var colours = new[] { TColor.clRed, TColor.clLime, TColor.clBlue };
      for (int i = 0; i < 3; i++)
      {
        strip.Canvas.Brush.Color = colours[i];
        strip.Canvas.FillRect(Borland.Vcl.Types.Unit.Rect(i * 10, 0, i * 10 + 10, 10));
      }
      entry.AddMasked(strip, TColor.clFuchsia);
      var ani = new TLMDAniCtrl(form);
      ani.Parent = form;
      ani.SetBounds(10, 10, 10, 10);
      ani.ImageList = list;
      ani.ListIndex = 0;
      ani.Interval = (ZALNETOR.Vcl.ZALNETORClass.TLMDTimerInterval)10;
      form.Show();
      Assert.Equal(0x0000FF, Pixel(form, 15, 15));
      var seen = new System.Collections.Generic.List<int>();
      ani.set_OnAnimate(s => seen.Add(ani.Current));
      ani.Animate = true;
      var start = DateTime.Now;
      while (seen.Count < 3 && (DateTime.Now - start).TotalSeconds < 5)
        Borland.Vcl.Forms.Unit.Application.ProcessMessages();
      Assert.True(seen.Count >= 3, "frames " + string.Join(",", seen));
      Assert.Contains(1, seen);
      Assert.Contains(2, seen);
      ani.Animate = false;
      ani.Move(1);
      Assert.Equal(0x00FF00, Pixel(form, 15, 15));
    }
  }
}
