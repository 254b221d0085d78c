// Stand-in for Borland.Vcl.ExtCtrls: the timer component (it fires from Application's message loop),
// the bevel, image, shape and paint box controls, and the label positions of labelled controls.
using System;
using System.ComponentModel;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Vcl.Types;

namespace Borland.Vcl.ExtCtrls
{
  public partial class Unit
  {
    static Unit() { }
  }

  public enum TLabelPosition { lpAbove, lpBelow, lpLeft, lpRight }
  public enum TBevelShape { bsBox, bsFrame, bsTopLine, bsBottomLine, bsLeftLine, bsRightLine, bsSpacer }
  public enum TBevelStyle { bsLowered, bsRaised }
  public enum TShapeType { stRectangle, stSquare, stRoundRect, stRoundSquare, stEllipse, stCircle }

  /// <summary>Fires OnTimer every Interval milliseconds while Enabled, from Application.ProcessMessages.</summary>
  public class TTimer : TComponent
  {
    int FInterval = 1000;
    bool FEnabled = true;
    TNotifyEvent FOnTimer;

    public TTimer(Component AOwner) : base(AOwner) { }

    public int Interval { get { return FInterval; } set { if (FInterval != value) { FInterval = value; UpdateTimer(); } } }
    public bool Enabled { get { return FEnabled; } set { if (FEnabled != value) { FEnabled = value; UpdateTimer(); } } }
    public TNotifyEvent OnTimer { get { return FOnTimer; } set { FOnTimer = value; UpdateTimer(); } }

    void UpdateTimer()
    {
      Borland.Vcl.Forms.Unit.Application.RemoveTimer(this);
      if (FEnabled && FInterval > 0 && FOnTimer != null)
        Borland.Vcl.Forms.Unit.Application.AddTimer(this, FInterval, () => FOnTimer?.Invoke(this));
    }

    public override void Destroy()
    {
      Borland.Vcl.Forms.Unit.Application.RemoveTimer(this);
      base.Destroy();
    }
  }

  /// <summary>Draws a 3D line or box with the button shadow and highlight colours.</summary>
  public class TBevel : TGraphicControl
  {
    TBevelShape FShape = TBevelShape.bsBox;
    TBevelStyle FStyle = TBevelStyle.bsLowered;

    public TBevel(Component AOwner) : base(AOwner)
    {
      ControlStyle |= TControlStyle.csReplicatable;
      SetBounds(0, 0, 50, 50);
    }

    public TBevelShape Shape { get { return FShape; } set { if (FShape != value) { FShape = value; Invalidate(); } } }
    public TBevelStyle Style { get { return FStyle; } set { if (FStyle != value) { FStyle = value; Invalidate(); } } }

    protected internal override void Paint()
    {
      TCanvas c = Canvas;
      TColor c1 = FStyle == TBevelStyle.bsLowered ? TColor.clBtnShadow : TColor.clBtnHighlight;
      TColor c2 = FStyle == TBevelStyle.bsLowered ? TColor.clBtnHighlight : TColor.clBtnShadow;
      int w = Width, h = Height;
      c.Pen.Width = 1;
      Action<TColor, int, int, int, int> line = (col, x1, y1, x2, y2) => { c.Pen.Color = col; c.MoveTo(x1, y1); c.LineTo(x2, y2); };
      switch (FShape)
      {
        case TBevelShape.bsBox:
          line(c1, 0, h - 1, 0, 0); line(c1, 0, 0, w - 1, 0);
          line(c2, w - 1, 0, w - 1, h - 1); line(c2, w - 1, h - 1, 0, h - 1);
          break;
        case TBevelShape.bsFrame:
          line(c1, 0, h - 2, 0, 0); line(c1, 0, 0, w - 2, 0); line(c1, w - 2, 0, w - 2, h - 2); line(c1, w - 2, h - 2, 0, h - 2);
          line(c2, 1, h - 1, 1, 1); line(c2, 1, 1, w - 1, 1); line(c2, w - 1, 1, w - 1, h - 1); line(c2, w - 1, h - 1, 1, h - 1);
          break;
        case TBevelShape.bsTopLine: line(c1, 0, 0, w, 0); line(c2, 0, 1, w, 1); break;
        case TBevelShape.bsBottomLine: line(c1, 0, h - 2, w, h - 2); line(c2, 0, h - 1, w, h - 1); break;
        case TBevelShape.bsLeftLine: line(c1, 0, 0, 0, h); line(c2, 1, 0, 1, h); break;
        case TBevelShape.bsRightLine: line(c1, w - 2, 0, w - 2, h); line(c2, w - 1, 0, w - 1, h); break;
      }
    }
  }

  /// <summary>Shows a picture: at its size, centred or stretched; its canvas draws on the picture's bitmap.</summary>
  public class TImage : TGraphicControl
  {
    readonly TPicture FPicture = new TPicture();
    bool FStretch, FCenter, FTransparent, FProportional, FIncrementalDisplay;

    public TImage(Component AOwner) : base(AOwner)
    {
      ControlStyle |= TControlStyle.csReplicatable;
      FPicture.OnChange = PictureChanged;
      SetBounds(0, 0, 105, 105);
    }

    public TPicture Picture { get { return FPicture; } set { FPicture.Assign(value); } }
    public bool Stretch { get { return FStretch; } set { if (FStretch != value) { FStretch = value; Invalidate(); } } }
    public bool Center { get { return FCenter; } set { if (FCenter != value) { FCenter = value; Invalidate(); } } }
    public bool Proportional { get { return FProportional; } set { if (FProportional != value) { FProportional = value; Invalidate(); } } }
    public bool IncrementalDisplay { get { return FIncrementalDisplay; } set { FIncrementalDisplay = value; } }

    public bool Transparent
    {
      get { return FTransparent; }
      set
      {
        if (FTransparent == value) return;
        FTransparent = value;
        if (FPicture.Graphic != null) FPicture.Graphic.Transparent = value;
        Invalidate();
      }
    }

    /// <summary>The canvas of the picture's bitmap (a bitmap of the image's size is made when there is none).</summary>
    public new TCanvas Canvas
    {
      get
      {
        // In this stub, a graphic that is not a bitmap is drawn onto a new bitmap of the image's
        // size, and that bitmap replaces it. The VCL instead raises EInvalidOperation when the
        // picture holds a non-bitmap graphic, and makes a new bitmap only when the picture is
        // empty.
        if (!(FPicture.Graphic is TBitmap))
        {
          var b = new TBitmap();
          b.Width = Math.Max(1, Width);
          b.Height = Math.Max(1, Height);
          if (FPicture.Graphic != null) b.Canvas.Draw(0, 0, FPicture.Graphic);
          FPicture.Graphic = b;
          b.Free();
        }
        return FPicture.Bitmap.Canvas;
      }
    }

    void PictureChanged(object Sender)
    {
      if (AutoSize && FPicture.Graphic != null && !FPicture.Graphic.Empty)
        SetBounds(Left, Top, FPicture.Graphic.Width, FPicture.Graphic.Height);
      if (FPicture.Graphic != null) FPicture.Graphic.Transparent = FTransparent;
      Invalidate();
    }

    /// <summary>Where the picture is drawn in the client area.</summary>
    protected internal TRect DestRect()
    {
      TGraphic g = FPicture.Graphic;
      int w = g == null ? 0 : g.Width, h = g == null ? 0 : g.Height, cw = ClientWidth, ch = ClientHeight;
      if (FStretch || (FProportional && (w > cw || h > ch)))
      {
        if (FProportional && w > 0 && h > 0)
        {
          double s = Math.Min((double)cw / w, (double)ch / h);
          w = (int)(w * s); h = (int)(h * s);
        }
        else { w = cw; h = ch; }
      }
      int x = FCenter ? (cw - w) / 2 : 0, y = FCenter ? (ch - h) / 2 : 0;
      return new TRect(x, y, x + w, y + h);
    }

    protected internal override void Paint()
    {
      TCanvas c = base.Canvas;
      if ((ComponentState & TComponentState.csDesigning) != 0)
      {
        c.Pen.Style = TPenStyle.psDash;
        c.Brush.Style = TBrushStyle.bsClear;
        c.Rectangle(0, 0, Width, Height);
      }
      TGraphic g = FPicture.Graphic;
      if (g != null && !g.Empty) c.StretchDraw(DestRect(), g);
    }

    public override void Destroy()
    {
      FPicture.Free();
      base.Destroy();
    }
  }

  /// <summary>A shape (rectangle, square, rounded, ellipse, circle) drawn with its pen and brush.</summary>
  public class TShape : TGraphicControl
  {
    readonly TPen FPen = new TPen();
    readonly TBrush FBrush = new TBrush();
    TShapeType FShape;

    public TShape(Component AOwner) : base(AOwner)
    {
      ControlStyle |= TControlStyle.csReplicatable;
      FPen.OnChange = s => Invalidate();
      FBrush.OnChange = s => Invalidate();
      SetBounds(0, 0, 65, 65);
    }

    public TPen Pen { get { return FPen; } set { FPen.Assign(value); } }
    public TBrush Brush { get { return FBrush; } set { FBrush.Assign(value); } }
    public TShapeType Shape { get { return FShape; } set { if (FShape != value) { FShape = value; Invalidate(); } } }

    protected internal override void Paint()
    {
      TCanvas c = Canvas;
      c.Pen = FPen;
      c.Brush = FBrush;
      int pw = FPen.Width, x = pw / 2, y = pw / 2, w = Width - pw + 1, h = Height - pw + 1;
      if (pw == 0) { w--; h--; }
      if (w < h && (FShape == TShapeType.stSquare || FShape == TShapeType.stRoundSquare || FShape == TShapeType.stCircle)) { y += (h - w) / 2; h = w; }
      else if (h < w && (FShape == TShapeType.stSquare || FShape == TShapeType.stRoundSquare || FShape == TShapeType.stCircle)) { x += (w - h) / 2; w = h; }
      switch (FShape)
      {
        case TShapeType.stRectangle: case TShapeType.stSquare: c.Rectangle(x, y, x + w, y + h); break;
        case TShapeType.stRoundRect: case TShapeType.stRoundSquare: c.RoundRect(x, y, x + w, y + h, Math.Min(w, h) / 4, Math.Min(w, h) / 4); break;
        default: c.Ellipse(x, y, x + w, y + h); break;
      }
    }

    public void StyleChanged(object Sender) { Invalidate(); }

    public override void Destroy()
    {
      FPen.Free();
      FBrush.Free();
      base.Destroy();
    }
  }

  /// <summary>A surface the program paints on in OnPaint.</summary>
  public class TPaintBox : TGraphicControl
  {
    public TNotifyEvent OnPaint { get; set; }

    public TPaintBox(Component AOwner) : base(AOwner)
    {
      ControlStyle |= TControlStyle.csReplicatable;
      SetBounds(0, 0, 105, 105);
    }

    protected internal override void Paint()
    {
      Canvas.Font = Font;
      Canvas.Brush.Color = Color;
      if ((ComponentState & TComponentState.csDesigning) != 0)
      {
        Canvas.Pen.Style = TPenStyle.psDash;
        Canvas.Brush.Style = TBrushStyle.bsClear;
        Canvas.Rectangle(0, 0, Width, Height);
      }
      OnPaint?.Invoke(this);
    }
  }
}
