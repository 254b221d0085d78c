// Stand-in for Borland.Vcl.Graphics: TCanvas, a drawing surface with a font, a pen and a brush. Its
// Handle is a device context (DeviceContext, see Gdi.cs): the canvas selects its font, pen and brush
// into the device context when it needs them, as VCL does, and draws through it. A bitmap's canvas
// makes its own device context; other canvases are given one (Handle = DC) or make it in
// CreateHandle.
using System;
using System.Threading;
using Borland.Vcl.Classes;
using Borland.Vcl.Types;

namespace Borland.Vcl.Graphics
{
  /// <summary>What a canvas has selected into its device context.</summary>
  [Flags]
  internal enum TCanvasStates { HandleValid = 1, FontValid = 2, PenValid = 4, BrushValid = 8, AllValid = 15 }

  /// <summary>A drawing surface: pen, brush and font, and the drawing operations of VCL's TCanvas.</summary>
  public class TCanvas : TPersistent, IDisposable
  {
    uint FHandle;
    DeviceContext FDC;
    TCanvasStates FState;
    readonly TFont FFont = new TFont();
    readonly TPen FPen = new TPen();
    readonly TBrush FBrush = new TBrush();
    readonly object FLock = new object();
    int FLockCount;
    int FCopyMode = DeviceContext.SRCCOPY;
    TNotifyEvent FOnChange;

    public TCanvas()
    {
      FFont.OnChange = FontChanged;
      FPen.OnChange = PenChanged;
      FBrush.OnChange = BrushChanged;
    }

    public TFont Font
    {
      get { return FFont; }
      set { FFont.Assign(value); }
    }

    public TPen Pen
    {
      get { return FPen; }
      set { FPen.Assign(value); }
    }

    public TBrush Brush
    {
      get { return FBrush; }
      set { FBrush.Assign(value); }
    }

    public TNotifyEvent OnChange
    {
      get { return FOnChange; }
      set { FOnChange = value; }
    }

    /// <summary>The device context (a DeviceContext handle), with the canvas's font, pen and brush selected.</summary>
    public uint Handle
    {
      get
      {
        RequiredState(TCanvasStates.AllValid);
        return FHandle;
      }
      set { SetHandle(value); }
    }

    /// <summary>The device context drawn through; null when the handle is not one of GdiObjects'.</summary>
    internal DeviceContext DC
    {
      get { return FDC; }
    }

    /// <summary>Makes a device context when the canvas needs one and has none; a plain canvas cannot.</summary>
    protected internal virtual void CreateHandle() { }

    void SetHandle(uint Value)
    {
      if (FHandle == Value)
        return;
      if (FHandle != 0)
      {
        DeselectHandles();
        FHandle = 0;
        FDC = null;
        FState &= ~TCanvasStates.HandleValid;
      }
      if (Value != 0)
      {
        FState |= TCanvasStates.HandleValid;
        FHandle = Value;
        FDC = GdiObjects.Find(Value) as DeviceContext;
      }
    }

    /// <summary>Puts the stock objects back into the device context in place of the canvas's own.</summary>
    void DeselectHandles()
    {
      if (FDC != null)
      {
        if (FDC.Font == FFont) FDC.Font = GdiObjects.SystemFont;
        if (FDC.Pen == FPen) FDC.Pen = GdiObjects.BlackPen;
        if (FDC.Brush == FBrush) FDC.Brush = GdiObjects.HollowBrush;
      }
      FState &= ~(TCanvasStates.FontValid | TCanvasStates.PenValid | TCanvasStates.BrushValid);
    }

    /// <summary>Makes sure of a device context and selects into it what ReqState asks for.</summary>
    internal void RequiredState(TCanvasStates ReqState)
    {
      TCanvasStates needed = ReqState & ~FState;
      if (needed == 0)
        return;
      if ((needed & TCanvasStates.HandleValid) != 0)
      {
        CreateHandle();
        if (FHandle == 0)
          throw new EInvalidGraphicOperation("Canvas does not allow drawing");
      }
      DeviceContext dc = FDC;
      if (dc != null)
      {
        if ((needed & TCanvasStates.FontValid) != 0)
        {
          dc.Font = FFont;
          dc.TextColor = Unit.ColorToRGB(FFont.Color);
        }
        if ((needed & TCanvasStates.PenValid) != 0)
        {
          dc.Pen = FPen;
          dc.Rop2 = TPen.Rop2Of(FPen.Mode);
        }
        if ((needed & TCanvasStates.BrushValid) != 0)
        {
          int rgb = Unit.ColorToRGB(FBrush.Color);
          dc.Brush = FBrush;
          if (FBrush.Style == TBrushStyle.bsSolid)
          {
            dc.BkColor = rgb;
            dc.BkMode = DeviceContext.OPAQUE;
          }
          else
          {
            dc.BkColor = ~rgb & 0xFFFFFF;
            dc.BkMode = DeviceContext.TRANSPARENT;
          }
        }
      }
      FState |= needed;
    }

    void FontChanged(object Sender)
    {
      if ((FState & TCanvasStates.FontValid) != 0)
      {
        FState &= ~TCanvasStates.FontValid;
        if (FDC != null && FDC.Font == FFont)
          FDC.Font = GdiObjects.SystemFont;
      }
    }

    void PenChanged(object Sender)
    {
      if ((FState & TCanvasStates.PenValid) != 0)
      {
        FState &= ~TCanvasStates.PenValid;
        if (FDC != null && FDC.Pen == FPen)
          FDC.Pen = GdiObjects.BlackPen;
      }
    }

    void BrushChanged(object Sender)
    {
      if ((FState & TCanvasStates.BrushValid) != 0)
      {
        FState &= ~TCanvasStates.BrushValid;
        if (FDC != null && FDC.Brush == FBrush)
          FDC.Brush = GdiObjects.HollowBrush;
      }
    }

    protected virtual void Changed()
    {
      FOnChange?.Invoke(this);
    }

    /// <summary>Takes the canvas for this thread (other threads wait); Unlock gives it back.</summary>
    public void Lock()
    {
      Monitor.Enter(FLock);
      FLockCount++;
    }

    public void Unlock()
    {
      FLockCount--;
      Monitor.Exit(FLock);
    }

    public void Dispose()
    {
      Destroy();
    }

    /// <summary>Lets go of the device context and frees the font, pen and brush.</summary>
    public virtual void Destroy()
    {
      SetHandle(0);
      FFont.Free();
      FPen.Free();
      FBrush.Free();
    }

    // ---- Drawing ------------------------------------------------------------------------------

    public void Arc(int X1, int Y1, int X2, int Y2, int X3, int Y3, int X4, int Y4)
    {
      RequiredState(TCanvasStates.HandleValid | TCanvasStates.PenValid);
      FDC?.Arc(X1, Y1, X2, Y2, X3, Y3, X4, Y4);
      Changed();
    }

    /// <summary>Copies Source of canvas Canvas into Dest, stretched.</summary>
    public void CopyRect(TRect Dest, TCanvas Canvas, TRect Source)
    {
      RequiredState(TCanvasStates.HandleValid | TCanvasStates.FontValid | TCanvasStates.BrushValid);
      Canvas.RequiredState(TCanvasStates.HandleValid | TCanvasStates.BrushValid);
      FDC?.StretchBlt(Dest.Left, Dest.Top, Dest.Right - Dest.Left, Dest.Bottom - Dest.Top,
        Canvas.FDC, Source.Left, Source.Top, Source.Right - Source.Left, Source.Bottom - Source.Top, FCopyMode);
      Changed();
    }

    /// <summary>Draws Graphic with its top left corner at (X, Y).</summary>
    public void Draw(int X, int Y, TGraphic Graphic)
    {
      if (Graphic == null || Graphic.Empty)
        return;
      RequiredState(TCanvasStates.HandleValid);
      Graphic.Draw(this, new TRect(X, Y, X + Graphic.Width, Y + Graphic.Height));
      Changed();
    }

    /// <summary>Draws Graphic stretched to fill Rect.</summary>
    public void StretchDraw(TRect Rect, TGraphic Graphic)
    {
      if (Graphic == null || Graphic.Empty)
        return;
      RequiredState(TCanvasStates.HandleValid);
      Graphic.Draw(this, Rect);
      Changed();
    }

    public void DrawFocusRect(TRect Rect)
    {
      RequiredState(TCanvasStates.HandleValid | TCanvasStates.BrushValid);
      FDC?.DrawFocusRect(Rect);
      Changed();
    }

    public void Ellipse(int X1, int Y1, int X2, int Y2)
    {
      RequiredState(TCanvasStates.HandleValid | TCanvasStates.PenValid | TCanvasStates.BrushValid);
      FDC?.Ellipse(X1, Y1, X2, Y2);
      Changed();
    }

    /// <summary>Fills Rect (right and bottom left out) with the brush.</summary>
    public void FillRect(TRect Rect)
    {
      RequiredState(TCanvasStates.HandleValid | TCanvasStates.BrushValid);
      FDC?.FillRect(Rect, FBrush);
      Changed();
    }

    /// <summary>Fills with the brush around (X, Y): up to Color (fsBorder) or the area of Color (fsSurface).</summary>
    public void FloodFill(int X, int Y, TColor Color, TFillStyle FillStyle)
    {
      RequiredState(TCanvasStates.HandleValid | TCanvasStates.BrushValid);
      FDC?.FloodFill(X, Y, Unit.ColorToRGB(Color), FillStyle == TFillStyle.fsSurface);
      Changed();
    }

    /// <summary>A one pixel frame just inside Rect, in the brush colour.</summary>
    public void FrameRect(TRect Rect)
    {
      RequiredState(TCanvasStates.HandleValid | TCanvasStates.BrushValid);
      FDC?.FrameRect(Rect, FBrush);
      Changed();
    }

    /// <summary>A line from the pen position to (X, Y), the end point left out.</summary>
    public void LineTo(int X, int Y)
    {
      RequiredState(TCanvasStates.HandleValid | TCanvasStates.PenValid);
      FDC?.LineTo(X, Y);
      Changed();
    }

    public void MoveTo(int X, int Y)
    {
      RequiredState(TCanvasStates.HandleValid);
      FDC?.MoveTo(X, Y);
    }

    public void Pie(int X1, int Y1, int X2, int Y2, int X3, int Y3, int X4, int Y4)
    {
      RequiredState(TCanvasStates.HandleValid | TCanvasStates.PenValid | TCanvasStates.BrushValid);
      FDC?.Pie(X1, Y1, X2, Y2, X3, Y3, X4, Y4);
      Changed();
    }

    public void Polygon(TPoint[] Points)
    {
      RequiredState(TCanvasStates.HandleValid | TCanvasStates.PenValid | TCanvasStates.BrushValid);
      FDC?.Polygon(Points);
      Changed();
    }

    public void Polyline(TPoint[] Points)
    {
      RequiredState(TCanvasStates.HandleValid | TCanvasStates.PenValid);
      FDC?.Polyline(Points);
      Changed();
    }

    public void Rectangle(int X1, int Y1, int X2, int Y2)
    {
      RequiredState(TCanvasStates.HandleValid | TCanvasStates.PenValid | TCanvasStates.BrushValid);
      FDC?.Rectangle(X1, Y1, X2, Y2);
      Changed();
    }

    public void RoundRect(int X1, int Y1, int X2, int Y2, int X3, int Y3)
    {
      RequiredState(TCanvasStates.HandleValid | TCanvasStates.PenValid | TCanvasStates.BrushValid);
      FDC?.RoundRect(X1, Y1, X2, Y2, X3, Y3);
      Changed();
    }

    /// <summary>Writes Text at (X, Y) (on the brush colour unless the brush is clear); the pen moves to its end.</summary>
    public void TextOut(int X, int Y, string Text)
    {
      RequiredState(TCanvasStates.HandleValid | TCanvasStates.FontValid | TCanvasStates.BrushValid);
      FDC?.ExtTextOut(X, Y, 0, null, Text);
      MoveTo(X + TextWidth(Text), Y);
      Changed();
    }

    public int TextWidth(string Text)
    {
      RequiredState(TCanvasStates.HandleValid | TCanvasStates.FontValid);
      return (FDC == null ? FFont : FDC.Font).TextWidth(Text);
    }

    public int TextHeight(string Text)
    {
      RequiredState(TCanvasStates.HandleValid | TCanvasStates.FontValid);
      return (FDC == null ? FFont : FDC.Font).LineHeight;
    }

    /// <summary>The colour of a pixel; -1 outside the drawable area.</summary>
    public TColor get_Pixels(int X, int Y)
    {
      RequiredState(TCanvasStates.HandleValid);
      return (TColor)(FDC == null ? -1 : FDC.GetPixel(X, Y));
    }

    public void set_Pixels(int X, int Y, TColor Value)
    {
      RequiredState(TCanvasStates.HandleValid | TCanvasStates.PenValid);
      FDC?.SetPixel(X, Y, Unit.ColorToRGB(Value));
      Changed();
    }

    /// <summary>The area drawing reaches (within the clip region).</summary>
    public TRect ClipRect
    {
      get
      {
        RequiredState(TCanvasStates.HandleValid);
        return FDC == null ? new TRect(0, 0, 0, 0) : FDC.ClipBox;
      }
    }
  }
}
