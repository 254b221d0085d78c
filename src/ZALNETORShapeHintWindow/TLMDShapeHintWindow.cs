using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETORCustomHint;
using ZALNETOR.Vcl.ZALNETORCustomShapeHint;
using ZALNETOR.Vcl.ZALNETORGraph;

namespace ZALNETOR.Vcl.ZALNETORShapeHintWindow
{
  /// <summary>
  /// The window of a shaped hint: a rectangle, rounded rectangle or ellipse, with or without a
  /// nose pointing at the hint's point, in the colours, font, border and shadow of the shape hint
  /// component it shows (the one passed to ActivateHintExt, else its owner, else the shared
  /// ShapeHintControl).
  /// </summary>
  public partial class TLMDShapeHintWindow : THintWindow
  {
    /// <summary>
    /// Height of the nose between the point and the body, and the space around the text.
    /// </summary>
    private const int NoseSize = 12;
    private const int TextMargin = 6;

    internal TLMDCustomShapeHint FHint;
    internal TRect FBody;
    internal TPoint[] FNose;

    [CLSCompliant(false)]
    [ComVisible(false)]
    public class ShapeHintWindowFactory : THintWindow.HintWindowFactoryBase
    {
      public static ShapeHintWindowFactory Instance;
      public ShapeHintWindowFactory()
      {
        FInstanceTypeHandle = typeof(TLMDShapeHintWindow).TypeHandle;
      }
      static ShapeHintWindowFactory()
      {
        Instance = new ShapeHintWindowFactory();
        RuntimeHelpers.RunClassConstructor(typeof(TLMDShapeHintWindow).TypeHandle);
      }
      public override object CreateInstance(Component AOwner)
      {
        return new TLMDShapeHintWindow(AOwner);
      }
    }

    public TLMDShapeHintWindow(Component AOwner) : base(AOwner)
    {
      FHint = AOwner as TLMDCustomShapeHint;
    }

    internal bool IsNoseStyle()
    {
      return FHint != null && FHint.Style >= TLMDHintStyle.hsNoseRect;
    }

    /// <summary>
    /// Shows the hint with the settings of the owning shape hint, or of the shared one.
    /// </summary>
    public override void ActivateHint(TRect Rect, string AHint)
    {
      ActivateHintExt(Rect, AHint, FHint ?? Unit.ShapeHintControl);
    }

    /// <summary>
    /// Shows AHint with aHint's settings. A Right of -1 means Left/Top is the point the hint
    /// belongs to: the body is sized to the text (no wider than MaxWidth when that is positive)
    /// and placed above or below, left or right of the point as Position says, the nose reaching
    /// the point. Otherwise the rectangle is the body.
    /// </summary>
    public void ActivateHintExt(TRect Rect, string AHint, TLMDCustomShapeHint aHint)
    {
      FHint = aHint;
      Caption = AHint;
      if (FHint != null)
      {
        Color = FHint.Color;
        Canvas.Font.Assign(FHint.Font);
      }
      TRect r = Rect;
      if (Rect.Right == -1)
      {
        int w = Canvas.TextWidth(AHint ?? "") + 2 * TextMargin;
        int h = Canvas.TextHeight("Wg") + 2 * TextMargin;
        if (FHint != null && FHint.MaxWidth > 0 && w > FHint.MaxWidth)
          w = FHint.MaxWidth;
        // An ellipse needs more room around the text than a rectangle.
        if (FHint != null && (FHint.Style == TLMDHintStyle.hsEllipse || FHint.Style == TLMDHintStyle.hsNoseEllipse))
        {
          w = w * 3 / 2;
          h = h * 3 / 2;
        }
        int nose = IsNoseStyle() ? NoseSize : 0;
        TLMDHintPosition pos = FHint != null ? FHint.Position : TLMDHintPosition.hpAboveRight;
        bool above = pos == TLMDHintPosition.hpAboveLeft || pos == TLMDHintPosition.hpAboveRight;
        bool right = pos == TLMDHintPosition.hpAboveRight || pos == TLMDHintPosition.hpBelowRight;
        int left = right ? Rect.Left - NoseSize : Rect.Left - w + NoseSize;
        int top = above ? Rect.Top - h - nose : Rect.Top;
        r = Borland.Vcl.Types.Unit.Rect(left, top, left + w, top + h + nose);
        FBody = Borland.Vcl.Types.Unit.Rect(0, above ? 0 : nose, w, above ? h : h + nose);
        if (nose > 0)
        {
          // The nose: a triangle from the body's edge to the point.
          int tipX = Rect.Left - left;
          int baseY = above ? h - 1 : nose;
          int tipY = above ? h + nose - 1 : 0;
          int baseX = right ? tipX + 4 : tipX - 4;
          FNose = new TPoint[] { new TPoint(tipX, tipY), new TPoint(baseX, baseY), new TPoint(baseX + (right ? NoseSize : -NoseSize), baseY) };
        }
        else
          FNose = null;
      }
      else
      {
        FBody = Borland.Vcl.Types.Unit.Rect(0, 0, Rect.Right - Rect.Left, Rect.Bottom - Rect.Top);
        FNose = null;
      }
      int depth = FHint != null && FHint.Shadow != null ? (int)FHint.Shadow.Depth : 0;
      SetBounds(r.Left, r.Top, r.Right - r.Left + depth, r.Bottom - r.Top + depth);
      Visible = true;
      // A message hint that captures the mouse is closed by the next click.
      if (FHint is ZALNETOR.Vcl.ZALNETORMessageHint.TLMDMessageHint && ((ZALNETOR.Vcl.ZALNETORMessageHint.TLMDMessageHint)FHint).SetCapture)
        MouseCapture = true;
      Invalidate();
    }

    /// <summary>
    /// A click on the hint closes it and tells the hint component through OnCloseHintWindow.
    /// </summary>
    protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
    {
      base.MouseDown(Button, Shift, X, Y);
      MouseCapture = false;
      Visible = false;
      if (FHint != null && FHint.get_OnCloseHintWindow() != null)
        FHint.get_OnCloseHintWindow()(FHint);
    }

    /// <summary>
    /// Draws the shadow (offset by its depth), then the body and nose in the hint colour with the
    /// border colour, then the text centred in the body.
    /// </summary>
    protected internal override void Paint()
    {
      TCanvas c = Canvas;
      int depth = FHint != null && FHint.Shadow != null ? (int)FHint.Shadow.Depth : 0;
      if (depth > 0)
      {
        c.Pen.Color = FHint.Shadow.Color;
        c.Brush.Color = FHint.Shadow.Color;
        DrawShape(c, depth);
      }
      c.Pen.Color = FHint != null ? FHint.BorderColor : TColor.clBlack;
      c.Brush.Color = Color;
      c.Brush.Style = TBrushStyle.bsSolid;
      DrawShape(c, 0);
      c.Brush.Style = TBrushStyle.bsClear;
      TRect t = FBody;
      int x = (t.Left + t.Right - c.TextWidth(Caption ?? "")) / 2;
      int y = (t.Top + t.Bottom - c.TextHeight("Wg")) / 2;
      c.TextOut(x, y, Caption ?? "");
      c.Brush.Style = TBrushStyle.bsSolid;
    }

    internal void DrawShape(TCanvas c, int offset)
    {
      TRect b = FBody;
      TLMDHintStyle style = FHint != null ? FHint.Style : TLMDHintStyle.hsRect;
      switch (style)
      {
        case TLMDHintStyle.hsRoundRect:
        case TLMDHintStyle.hsNoseRoundRect:
          c.RoundRect(b.Left + offset, b.Top + offset, b.Right + offset, b.Bottom + offset, 12, 12);
          break;
        case TLMDHintStyle.hsEllipse:
        case TLMDHintStyle.hsNoseEllipse:
          c.Ellipse(b.Left + offset, b.Top + offset, b.Right + offset, b.Bottom + offset);
          break;
        default:
          c.Rectangle(b.Left + offset, b.Top + offset, b.Right + offset, b.Bottom + offset);
          break;
      }
      if (FNose != null)
      {
        TPoint[] p = new TPoint[FNose.Length];
        for (int i = 0; i < p.Length; i++)
          p[i] = new TPoint(FNose[i].X + offset, FNose[i].Y + offset);
        c.Polygon(p);
      }
    }

    static TLMDShapeHintWindow()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
    }
  }
}
