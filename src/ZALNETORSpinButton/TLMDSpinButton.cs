/*
 * Implements a small graphic control with up to four arrow buttons (up, down, left and right) that
 * raises a click event for each button and repeats it on a timer while the left mouse button is
 * held. When Paint passes its parent check, it calls CreateStates, which frees and rebuilds one
 * Windows region per shown button and a cache bitmap holding four state cells per button. Those
 * cells are drawn with uxtheme parts, with DrawMode, or with DrawState. Paint then copies each
 * button's current state cell from the cache into that button's region. Mouse handlers pass the
 * pointer through checkRgn to update the four per-button state fields, fire an event on a fresh
 * press and start AddTimer, whose TimerExpired refires pressed buttons; MouseUp and Destroy remove
 * the timer. Regions are kept in parent coordinates, so every hit test adds Left and Top and every
 * paint subtracts them.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORGraphicControl;

namespace ZALNETOR.Vcl.ZALNETORSpinButton
	{
	///<summary>
	///<para>
	///<b>Notify component which button was clicked </b>
	///</para>
	///</summary>
	public class TLMDSpinButton: ZALNETOR.Vcl.ZALNETORGraphicControl.TLMDGraphicControl
	{
		
		/// <summary>
		/// Starts as a 20 by 20 control showing only the up button, with interval 100, a teal hot
		/// colour and a single raised border. No region exists yet (0 marks none) and all four part
		/// states are normal, so nothing can be hit-tested until the first Paint runs CreateStates.
		/// </summary>
		public TLMDSpinButton(global::System.ComponentModel.Component AOwner):
		    base(AOwner)
		    {
			FXP = true;
			FSkew = true;
			FInterval = 100;
			FDown = TLMDSpinButtonState.sbUpper;
			FLastDown = TLMDSpinButtonState.sbUpper;
			base.Height = 20;
			base.Width = 20;
			FSpinButtons = TLMDSpinButtons.sbUp;
			FTimerId = null;
			FHotColor = TColor.clTeal;
			FExtStyle = TLMDExtSpinBtnStyle.seSpinEdit;
			FBorderStyle = TLMDBorderStyle.lsSingleRaised;
			FUpRgn = 0;
			FDnRgn = 0;
			FLeftRgn = 0;
			FRightRgn = 0;
			FUpBtnState = TLMDButtonPartState.bpsNormal;
			FDnBtnState = TLMDButtonPartState.bpsNormal;
			FRBtnState = TLMDButtonPartState.bpsNormal;
			FLBtnState = TLMDButtonPartState.bpsNormal;
		}
		
		#region Destroy
		/// <summary>
		/// The Disposed_ flag makes a second call do nothing. Regions, the repeat timer, the cache
		/// bitmap and the theme handles are released before base.Destroy. FreeAndNil takes an
		/// object reference, so the cache goes through an object local and is read back afterwards.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				FreeRegions();
				RemoveTimer();
				object cacheObject = FCache;
				Borland.Vcl.SysUtils.Unit.FreeAndNil(ref cacheObject);
				FCache = cacheObject as TBitmap;
				FreeXPThemeHandles();
				base.Destroy();
			    Disposed_ = true;
			}
		}
		#endregion
		#region SetDown (method)
		
		/// <summary>
		/// Stores the new value first and repaints only when it differs from the old one, so
		/// setting the same value twice paints once.
		/// </summary>
		internal void SetDown(TLMDSpinButtonState Value)
		{
		    TLMDSpinButtonState tmp = FDown;
			FDown = Value;
			if (tmp != FDown)
				Paint();
		}
		
		#endregion
		#region SetBtns (method)
		
		/// <summary>
		/// Only a real change is processed. Each test demands an exact set match, so at most one
		/// test holds and FBtnMode gets that combination's number; for example, Up|Down gives 2 and
		/// Left|Right gives 14. An empty set matches no test and leaves FBtnMode as it was.
		/// </summary>
		internal void SetBtns(ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons aValue)
		{
		    if (FSpinButtons != aValue)
			{
				FSpinButtons = aValue;
				if (HasButtonsExactly(this, ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbUp))
					FBtnMode = 1;
				if (HasButtonsExactly(this, ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbUp | ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbDown))
					FBtnMode = 2;
				if (HasButtonsExactly(this, ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbUp | ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbLeft))
					FBtnMode = 3;
				if (HasButtonsExactly(this, ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbUp | ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbRight))
					FBtnMode = 4;
				if (HasButtonsExactly(this, ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbUp | ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbDown | ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbLeft))
					FBtnMode = 5;
				if (HasButtonsExactly(this, ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbUp | ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbDown | ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbRight))
					FBtnMode = 6;
				if (HasButtonsExactly(this, ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbUp | ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbLeft | ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbRight))
					FBtnMode = 7;
				if (HasButtonsExactly(this, ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbUp | ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbDown | ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbLeft | ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbRight))
					FBtnMode = 8;
				if (HasButtonsExactly(this, ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbDown))
					FBtnMode = 9;
				if (HasButtonsExactly(this, ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbDown | ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbRight))
					FBtnMode = 10;
				if (HasButtonsExactly(this, ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbDown | ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbLeft))
					FBtnMode = 11;
				if (HasButtonsExactly(this, ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbDown | ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbLeft | ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbRight))
					FBtnMode = 12;
				if (HasButtonsExactly(this, ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbLeft))
					FBtnMode = 13;
				if (HasButtonsExactly(this, ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbLeft | ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbRight))
					FBtnMode = 14;
				if (HasButtonsExactly(this, ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons.sbRight))
					FBtnMode = 15;
				this.Repaint();
			}
		}
		
		#endregion
		#region CreateStates (method)
		
		internal void CreateStates()
		{
		    int i;
		    TPoint[] Vertices = new TPoint[3];
			// Old region handles are deleted first, because every call builds a new set and the
			// assignments below would otherwise overwrite live handles.
			FreeRegions();
			// Holds four state cells per shown button, each one Width wide: two buttons at Width
			// 20 give 2*20<<2 = 160 pixels.
			FCache.Width = (CountButtons(this) * base.Width) << 2;
			FCache.Height = base.Height;
			// Records the size the cells were built for; DrawMode uses its X as the cell width.
			FCacheDim = Borland.Vcl.Types.Unit.Point(base.Width, base.Height);
			// A lone button (byte value 1, 2, 4 or 8) gets a region covering the whole client
			// area. Only these four sets, Up|Down (3) and Left|Right (12) create regions; for any
			// other set every region stays 0.
			if (1 == (byte)FSpinButtons)
				FUpRgn = Borland.Vcl.Windows.Unit.CreateRectRgn(0, 0, base.Width, base.Height);
			if (2 == (byte)FSpinButtons)
				FDnRgn = Borland.Vcl.Windows.Unit.CreateRectRgn(0, 0, base.Width, base.Height);
			if (4 == (byte)FSpinButtons)
				FLeftRgn = Borland.Vcl.Windows.Unit.CreateRectRgn(0, 0, base.Width, base.Height);
			if (8 == (byte)FSpinButtons)
				FRightRgn = Borland.Vcl.Windows.Unit.CreateRectRgn(0, 0, base.Width, base.Height);
			// When flat or themed, the split is horizontal and the top half takes the odd row:
			// Height 21 gives the up button rows 0..11 and the down button rows 11..21. When
			// skewed, the diagonal from bottom-left to top-right splits the control, with up
			// taking the top-left triangle and down the bottom-right one.
			if (3 == (byte)FSpinButtons)
				if ((!FSkew ) || (UseXP() ))
				{
					FUpRgn = Borland.Vcl.Windows.Unit.CreateRectRgn(0, 0, base.Width, base.Height/2 + base.Height % 2);
					FDnRgn = Borland.Vcl.Windows.Unit.CreateRectRgn(0, base.Height/2 + base.Height % 2, base.Width, base.Height);
				}
				else
				{
					Vertices[0] = Borland.Vcl.Types.Unit.Point(0, base.Height);
					Vertices[1] = Borland.Vcl.Types.Unit.Point(base.Width, 0);
					Vertices[2] = Borland.Vcl.Types.Unit.Point(0, 0);
					FUpRgn = Borland.Vcl.Windows.Unit.CreatePolygonRgn(Vertices, 3, Borland.Vcl.Windows.Unit.ALTERNATE);
					Vertices[0] = Borland.Vcl.Types.Unit.Point(0, base.Height);
					Vertices[1] = Borland.Vcl.Types.Unit.Point(base.Width, base.Height);
					Vertices[2] = Borland.Vcl.Types.Unit.Point(base.Width, 0);
					FDnRgn = Borland.Vcl.Windows.Unit.CreatePolygonRgn(Vertices, 3, Borland.Vcl.Windows.Unit.ALTERNATE);
				}
			// Left and right together split the control into halves, the left one taking the odd
			// column.
			if (12 == (byte)FSpinButtons)
			{
				FLeftRgn = Borland.Vcl.Windows.Unit.CreateRectRgn(0, 0, base.Width/2 + base.Width % 2, base.Height);
				FRightRgn = Borland.Vcl.Windows.Unit.CreateRectRgn(base.Width/2 + base.Width % 2, 0, base.Width, base.Height);
			}
			// Regions are shifted from client to parent coordinates. checkRgn adds Left and Top to
			// the mouse point and Paint subtracts them from the region box, so all three places
			// must stay in step.
			if (FUpRgn != 0)
				Borland.Vcl.Windows.Unit.OffsetRgn(FUpRgn, base.Left, base.Top);
			if (FDnRgn != 0)
				Borland.Vcl.Windows.Unit.OffsetRgn(FDnRgn, base.Left, base.Top);
			if (FLeftRgn != 0)
				Borland.Vcl.Windows.Unit.OffsetRgn(FLeftRgn, base.Left, base.Top);
			if (FRightRgn != 0)
				Borland.Vcl.Windows.Unit.OffsetRgn(FRightRgn, base.Left, base.Top);
			// For themed drawing or the plain up/down pair, the cache is filled through uxtheme or
			// DrawMode instead of DrawState.
			if ((UseXP() ) || (SimpleMode() ))
			{
				// Handles are opened lazily. CreateXPThemeHandles leaves them at 0 while there is
				// no parent window, so a later call tries again.
				if ((FXPTheme == 0) || (FXPSTheme == 0))
					CreateXPThemeHandles();

				switch (FExtStyle)
				{
					case TLMDExtSpinBtnStyle.seSpinEdit:
					{
						// Spin-edit cells are half the control's height, which matches the
						// half-height cell that Paint copies in SimpleMode.
						FCache.Height = base.Height/2;
						if (UseXP() )
						{
							// Each present button is drawn by DrawXPButton with its own SPIN theme
							// part number, tested in the order up, down, right, left.
							i = -1;
							if ((FSpinButtons & TLMDSpinButtons.sbUp) != 0)
							{
								TLMDSpinButton.DrawXPButton(this, Borland.Vcl.Types.Unit.Bounds(4*base.Width*ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref i), 0, 4*base.Width*(i+1), FCache.Height), 1);
							}
							if ((FSpinButtons & TLMDSpinButtons.sbDown) != 0)
							{
								TLMDSpinButton.DrawXPButton(this, Borland.Vcl.Types.Unit.Bounds(4*base.Width*ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref i), 0, 4*base.Width*(i+1), FCache.Height), 2);
							}
							if ((FSpinButtons & TLMDSpinButtons.sbRight) != 0)
							{
								TLMDSpinButton.DrawXPButton(this, Borland.Vcl.Types.Unit.Bounds(4*base.Width*ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref i), 0, 4*base.Width*(i+1), FCache.Height), 3);
							}
							if ((FSpinButtons & TLMDSpinButtons.sbLeft) != 0)
							{
								TLMDSpinButton.DrawXPButton(this, Borland.Vcl.Types.Unit.Bounds(4*base.Width*ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref i), 0, 4*base.Width*(i+1), FCache.Height), 4);
							}
						}
						else
						{
							// Without themes, the whole cache is first filled with Color, then up
							// cells go into the left half and down cells into the right half. Only
							// the up/down pair reaches this branch, so at Width 20 the 160-pixel
							// cache splits into 0..80 and 80..160, four 20-pixel cells each.
							FCache.Canvas.Brush.Color = Color;
							FCache.Canvas.FillRect(Borland.Vcl.Types.Unit.Rect(0, 0, FCache.Width, FCache.Height));
							TLMDSpinButton.DrawMode(this, TLMDSingleSpinButton.sbUp, Borland.Vcl.Types.Unit.Rect(0, 0, FCache.Width/2, FCache.Height));
							TLMDSpinButton.DrawMode(this, TLMDSingleSpinButton.sbDown, Borland.Vcl.Types.Unit.Rect(FCache.Width/2, 0, FCache.Width, FCache.Height));
						}
						break;
					}
					case TLMDExtSpinBtnStyle.seSpinScrollBar:
					{
						// Scroll-bar style gives each present button a slot four Widths wide;
						// DrawXPScrollBar then draws four state cells starting from that slot.
						i = -1;
						if ((FSpinButtons & TLMDSpinButtons.sbUp) != 0)
						{
							TLMDSpinButton.DrawXPScrollBar(this, Borland.Vcl.Types.Unit.Rect(4*base.Width*ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref i), 0, 4*base.Width*(i+1), base.Height), 1);
						}
						if ((FSpinButtons & TLMDSpinButtons.sbDown) != 0)
						{
							TLMDSpinButton.DrawXPScrollBar(this, Borland.Vcl.Types.Unit.Rect(4*base.Width*ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref i), 0, 4*base.Width*(i+1), base.Height), 5);
						}
						if ((FSpinButtons & TLMDSpinButtons.sbRight) != 0)
						{
							TLMDSpinButton.DrawXPScrollBar(this, Borland.Vcl.Types.Unit.Rect(4*base.Width*ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref i), 0, 4*base.Width*(i+1), base.Height), 13);
						}
						if ((FSpinButtons & TLMDSpinButtons.sbLeft) != 0)
						{
							TLMDSpinButton.DrawXPScrollBar(this, Borland.Vcl.Types.Unit.Rect(4*base.Width*ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref i), 0, 4*base.Width*(i+1), base.Height), 9);
						}
						break;
					}
				    default:
				      break;
				}
			}
			else
			{
				// Classic drawing renders the four states of each present button with DrawState,
				// tested in the order up, down, left, right.
				i = -1;
				if ((FSpinButtons & TLMDSpinButtons.sbUp) != 0)
				{
					// ZALNETORInc numbers the shown buttons 0, 1, 2 from i = -1, so each shown
					// button gets its own cache slot with no gaps.
					DrawState(TLMDSingleSpinButton.sbUp, ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref i));
				}
				if ((FSpinButtons & TLMDSpinButtons.sbDown) != 0)
				{
					DrawState(TLMDSingleSpinButton.sbDown, ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref i));
				}
				if ((FSpinButtons & TLMDSpinButtons.sbLeft) != 0)
				{
					DrawState(TLMDSingleSpinButton.sbLeft, ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref i));
				}
				if ((FSpinButtons & TLMDSpinButtons.sbRight) != 0)
				{
					DrawState(TLMDSingleSpinButton.sbRight, ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref i));
				}
			}
		}
		
		#endregion
		#region DrawState (method)
		
		/// <summary>
		/// Renders one button's state cells, starting at bpsNormal and stopping when the state
		/// value reaches 4. Each cell is drawn into a fresh Width by Height bitmap and then copied
		/// into cache slot index.
		/// </summary>
		internal void DrawState(ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSingleSpinButton btn, int index)
		{
		    SpinButtonState state = new SpinButtonState();
		    state.PartState = TLMDButtonPartState.bpsNormal;
		    do {
			{
				TBitmap Bmp = new TBitmap();
                try {
				    // Each cell starts as a solid fill of Color, so nothing from an earlier cell
				    // shows through.
				    Bmp.Height = base.Height;
				    Bmp.Width = base.Width;
				    Bmp.Canvas.Brush.Color = Color;
				    Bmp.Canvas.Brush.Style = TBrushStyle.bsSolid;
				    Bmp.Canvas.FillRect(Borland.Vcl.Types.Unit.Rect(0, 0, base.Width, base.Height));
				    int s;
				    int pw;
				    TRect DrawRect;
				    // Scroll-bar style keeps the full width and trims only the bottom row; other
				    // styles trim both the right column and the bottom row before framing.
				    if (ExtStyle == TLMDExtSpinBtnStyle.seSpinScrollBar)
				      DrawRect = Borland.Vcl.Types.Unit.Rect(0, 0, base.Width, base.Height - 1);
				    else
				      DrawRect = Borland.Vcl.Types.Unit.Rect(0, 0, base.Width - 1, base.Height - 1);
				    // A pressed cell always gets a lowered frame, whatever FBorderStyle is, so the
				    // press is visible.
				    if (state.PartState != TLMDButtonPartState.bpsPressed)
				      ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawStdFrame(Bmp.Canvas, ref DrawRect, FBorderStyle, 0);
				    else
				      ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawStdFrame(Bmp.Canvas, ref DrawRect, TLMDBorderStyle.lsLowered, 0);
				    // s and pw are read after the frame call, which takes DrawRect by ref, and
				    // they centre the arrows: if both are 19, the up arrow starts at Left +
				    // round(7.5) = Left + 8 and Top + 8.
				    s = DrawRect.Bottom - DrawRect.Top;
				    pw = DrawRect.Right - DrawRect.Left;
				    // Each button's cell shows its own arrow, but for skewed up and down halves,
				    // drawn below.
				    bool own = !(FSpinButtons == (TLMDSpinButtons.sbUp | TLMDSpinButtons.sbDown) && FSkew);
				    if (own && btn == TLMDSingleSpinButton.sbUp)
				    {
				      ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTriangle(Bmp.Canvas, DrawRect.Left + (int)Math.Round(pw / 2.0 - 2), DrawRect.Top + (int)Math.Round(s / 2.0 - 2), 3, TLMDSpinButton.ColorFromStateAlt(this, ref state), false, !(state.PartState == TLMDButtonPartState.bpsDisabled));
				    }
				    if (own && btn == TLMDSingleSpinButton.sbDown)
				    {
				      ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTriangle(Bmp.Canvas, DrawRect.Left + (int)Math.Round(pw / 2.0 - 3), DrawRect.Top + (int)Math.Round(s / 2.0 - 2), 3, TLMDSpinButton.ColorFromStateAlt(this, ref state), true, !(state.PartState == TLMDButtonPartState.bpsDisabled));
				    }
				    if (own && btn == TLMDSingleSpinButton.sbLeft)
				    {
				      TLMDSpinButton.DrawLeftTriangle(ref state, this, Bmp.Canvas, DrawRect.Left + (int)Math.Round(pw / 2.0 - 2), DrawRect.Top + (int)Math.Round(s / 2.0 - 1), 2);
				    }
				    if (own && btn == TLMDSingleSpinButton.sbRight)
				    {
				      TLMDSpinButton.DrawRightTriangle(ref state, this, Bmp.Canvas, DrawRect.Left + (int)Math.Round(pw / 2.0), DrawRect.Top + (int)Math.Round(s / 2.0 - 1), 2);
				    }
				    // For the skewed up/down pair, the arrows sit at the quarter and three-quarter
				    // points of their triangles. A diagonal from top-right to bottom-left is drawn
				    // with grey, white or silver pens chosen by the pressed state, so the split
				    // edge looks sunken or raised.
				    if (FSpinButtons == (TLMDSpinButtons.sbUp | TLMDSpinButtons.sbDown) && FSkew)
				    {
				      if (btn == TLMDSingleSpinButton.sbUp)
				      {
				        ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTriangle(Bmp.Canvas, DrawRect.Left + (int)Math.Round(pw / 4.0 - 2), DrawRect.Top + (int)Math.Round(s / 4.0 - 2), 3, TLMDSpinButton.ColorFromStateAlt(this, ref state), false, !(state.PartState == TLMDButtonPartState.bpsDisabled));
				        if (state.PartState == TLMDButtonPartState.bpsPressed)
				        {
				          Bmp.Canvas.Pen.Color = TColor.clGray;
				          Bmp.Canvas.MoveTo(DrawRect.Right - 1, DrawRect.Top);
				          Bmp.Canvas.LineTo(DrawRect.Left, DrawRect.Bottom - 1);
				        }
				        Bmp.Canvas.MoveTo(DrawRect.Right - 1, DrawRect.Top);
				        if (state.PartState == TLMDButtonPartState.bpsPressed)
				          Bmp.Canvas.Pen.Color = TColor.clWhite;
				        else
				          Bmp.Canvas.Pen.Color = TColor.clSilver;
				        Bmp.Canvas.LineTo(DrawRect.Left - 1, DrawRect.Bottom);
				      }
				      else
				      {
				        ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTriangle(Bmp.Canvas, DrawRect.Left + (int)Math.Round(3 * pw / 4.0 - 2), DrawRect.Top + (int)Math.Round(3 * s / 4.0 - 2), 3, TLMDSpinButton.ColorFromStateAlt(this, ref state), true, !(state.PartState == TLMDButtonPartState.bpsDisabled));
				        if (state.PartState == TLMDButtonPartState.bpsPressed)
				        {
				          Bmp.Canvas.Pen.Color = TColor.clWhite;
				        }
				        else
				        {
				          Bmp.Canvas.Pen.Color = TColor.clGray;
				        }
				        if (state.PartState == TLMDButtonPartState.bpsPressed)
				          Bmp.Canvas.Pen.Color = TColor.clGray;
				        else
				          Bmp.Canvas.Pen.Color = TColor.clWhite;
				        Bmp.Canvas.MoveTo(DrawRect.Right, DrawRect.Top - 1);
				        Bmp.Canvas.LineTo(DrawRect.Left - 1, DrawRect.Bottom);
				        if (state.PartState == TLMDButtonPartState.bpsPressed)
				        {
				          Bmp.Canvas.Pen.Color = TColor.clSilver;
				          Bmp.Canvas.MoveTo(DrawRect.Right, DrawRect.Top);
				          Bmp.Canvas.LineTo(DrawRect.Left, DrawRect.Bottom);
				        }
				      }
				    }
				    // The cell lands at x = state*Width + index*Width*4: index 1, state 2 and
				    // Width 20 give 40 + 80, so the cell covers columns 120..140.
				    FCache.Canvas.CopyRect(Borland.Vcl.Types.Unit.Rect(((int)state.PartState)*Bmp.Width + (index*Bmp.Width << 2), 0, (((int)state.PartState) + 1)*Bmp.Width + (index*Bmp.Width << 2), FCache.Height), Bmp.Canvas, Borland.Vcl.Types.Unit.Rect(0, 0, Bmp.Width, Bmp.Height));
				} finally {Bmp.Free();}
			}
			// The state enum is stepped as a byte, so the cell offset above depends on the part
			// states being consecutive values below 4.
			state.PartState = (TLMDButtonPartState)((byte)(state.PartState)+1);
		        } while (!(state.PartState == (TLMDButtonPartState)4));
		}
		
		#endregion
		#region SimpleMode (method)
		
		/// <summary>
		/// True only for exactly the up/down pair drawn either with themes or as an unskewed spin
		/// edit; a skewed pair, or the scroll-bar style without themes, is not simple. In simple
		/// mode Paint copies half-height cells straight from the cache instead of clipping and
		/// stretching them.
		/// </summary>
		internal bool SimpleMode()
		{
		    int i;
		    if ((FSpinButtons != (TLMDSpinButtons.sbUp | TLMDSpinButtons.sbDown)) || (!UseXP() && (FExtStyle != TLMDExtSpinBtnStyle.seSpinEdit || FSkew)))
		      i = 0;
		    else
		      i = 1;

		    return i != 0;
		}
		
		#endregion
		#region TimerExpired (method)
		
		/// <summary>
		/// The first tick lowers the interval from FInterval+200 to FInterval, so with Interval 100
		/// the first repeat waits 300 and later ones 100. Events fire only while the control holds
		/// mouse capture, once for each pressed part. If a handler throws, the timer is removed
		/// before the exception is rethrown, so repeating stops.
		/// </summary>
		internal void TimerExpired(object Sender)
		{
			if (FTimerId != null)
			{
				FTimerId.Interval = FInterval;
				if (MouseCapture )
				{
					try
					{
						if ((FUpBtnState == TLMDButtonPartState.bpsPressed) && (FOnTopClick != null))
							FOnTopClick(this);
						if ((FDnBtnState == TLMDButtonPartState.bpsPressed) && (FOnBottomClick != null))
							FOnBottomClick(this);
						if ((FRBtnState == TLMDButtonPartState.bpsPressed) && (FOnRightClick != null))
							FOnRightClick(this);
						if ((FLBtnState == TLMDButtonPartState.bpsPressed) && (FOnLeftClick != null))
							FOnLeftClick(this);
					}
					catch
					{
						RemoveTimer();
						throw;
					}
				}
			}
		}
		
		#endregion
		#region SetSkew (method)
		
		/// <summary>
		/// While the component is loading, the flag is stored without painting; the first Paint
		/// after loading builds the matching regions.
		/// </summary>
		internal void SetSkew([In] bool Value)
		{
			if (FSkew != Value)
			{
				FSkew = Value;
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
					Repaint();
			}
		}
		
		#endregion
		#region CMEnabledChanged (method)
		
		/// <summary>
		/// Every part state is forced to disabled, or back to normal, so a hot or pressed look does
		/// not survive an enable change; Paint then rebuilds and shows the result at once.
		/// </summary>
		[MessageMethodAttribute(Borland.Vcl.Controls.Unit.CM_ENABLEDCHANGED)]
		public virtual void CMEnabledChanged(ref Borland.Vcl.Messages.TMessage Msg)
		{
			base.CMEnabledChanged(ref Msg);
			if (!Enabled )
			{
				FUpBtnState = TLMDButtonPartState.bpsDisabled;
				FDnBtnState = TLMDButtonPartState.bpsDisabled;
				FRBtnState = TLMDButtonPartState.bpsDisabled;
				FLBtnState = TLMDButtonPartState.bpsDisabled;
			}
		else
			{
				FUpBtnState = TLMDButtonPartState.bpsNormal;
				FDnBtnState = TLMDButtonPartState.bpsNormal;
				FRBtnState = TLMDButtonPartState.bpsNormal;
				FLBtnState = TLMDButtonPartState.bpsNormal;
			}
			Paint();
		}
		#endregion
		#region WMWINDOWPOSCHANGED (method)
		
		[MessageMethodAttribute(Borland.Vcl.Messages.Unit.WM_WINDOWPOSCHANGED)]
		public virtual void WMWINDOWPOSCHANGED(ref Borland.Vcl.Messages.TWMWindowPosMsg Msg)
		{
			base.WMWindowPosChanged(ref Msg);
		}
		#endregion
		#region CreateXPThemeHandles (method)
		
		/// <summary>
		/// Opens the SCROLLBAR and SPIN theme data against the parent window's handle. With themes
		/// off or no parent handle, both fields are set to 0, which CreateStates reads as not yet
		/// open.
		/// </summary>
		protected internal void CreateXPThemeHandles()
		{
			if ((UseXP() ) && ((object)(base.Parent) != null) && (base.Parent.HandleAllocated() ))
			{
				FXPTheme = Borland.Vcl.UxTheme.Unit.OpenThemeData(base.Parent.Handle, "SCROLLBAR");
				FXPSTheme = Borland.Vcl.UxTheme.Unit.OpenThemeData(base.Parent.Handle, "SPIN");
			}
			else
			{
				FXPTheme = 0;
				FXPSTheme = 0;
			}
		}
		
		#endregion
		#region FreeXPThemeHandles (method)
		
		/// <summary>
		/// Closes the handles only when themes are in use, but always zeroes both fields, so a
		/// later CreateXPThemeHandles starts from a known state.
		/// </summary>
		protected internal void FreeXPThemeHandles()
		{
			if (UseXP() )
			{
				if (FXPTheme != 0)
				{
					Borland.Vcl.UxTheme.Unit.CloseThemeData(FXPTheme);
				}
				if (FXPSTheme != 0)
				{
					Borland.Vcl.UxTheme.Unit.CloseThemeData(FXPSTheme);
				}
			}
			FXPTheme = 0;
			FXPSTheme = 0;
		}
		
		#endregion
		#region AddTimer (method)
		
		/// <summary>
		/// Creates the repeat timer only if none exists. Its first period is FInterval plus 200, so
		/// auto-repeat starts after a longer delay than the steady rate, and UseGlobalTimer is
		/// passed through at creation.
		/// </summary>
		protected internal void AddTimer()
		{
			
			if (FTimerId == null)
				FTimerId = new TLMDTimer((ushort)Math.Round(FInterval + 200.0), new Borland.Vcl.Classes.TNotifyEvent(TimerExpired), true, FUseGlobalTimer);
		}
		
		#endregion
		#region ControlSupportsXP (method)
		
		protected internal override bool ControlSupportsXP()
		{
			bool __result;
			__result = true;
			return __result;
		}
		
		#endregion
		#region checkRgn (method)
		
		/// <summary>
		/// Updates one part state from a mouse point in client coordinates and returns true only if
		/// the state changed. On a disabled control the state becomes disabled. On an enabled
		/// control with region 0 the state is kept. A point inside the region, after shifting by
		/// Left and Top into parent coordinates, gives pressed while the left button is held and
		/// hot otherwise; a point outside gives normal.
		/// </summary>
		protected internal bool checkRgn([HRGN] uint aRgn, ref TLMDButtonPartState bsVar, int X, int Y, Borland.Vcl.Classes.TShiftState Shift)
		{
			TLMDButtonPartState tmp = bsVar;
			if (!Enabled )
			{
				bsVar = TLMDButtonPartState.bpsDisabled;
			}
			else if (aRgn != 0)
				if (Borland.Vcl.Windows.Unit.PtInRegion(aRgn, X + base.Left, Y + base.Top) != (LongBool)0)
					if ((Shift & Borland.Vcl.Classes.TShiftState.ssLeft) != 0)
						bsVar = TLMDButtonPartState.bpsPressed;
					else
						bsVar = TLMDButtonPartState.bpsHot;
				else
					bsVar = TLMDButtonPartState.bpsNormal;
			if (tmp != bsVar)
				return true;
			else
				return false;
		}
		#endregion
		#region DoThemeChanged (method)
		

		/// <summary>
		/// Theme handles belong to the old theme, so they are closed and reopened before the
		/// repaint.
		/// </summary>
		protected internal override void DoThemeChanged()
		{
			base.DoThemeChanged();
			FreeXPThemeHandles();
			CreateXPThemeHandles();
			this.Invalidate();
		}
		
		#endregion
		#region FreeRegions (method)
		

		/// <summary>
		/// Each non-zero handle is deleted and set to 0 by DeleteRgn, and zero handles are skipped,
		/// so a second call deletes nothing more.
		/// </summary>
		protected internal void FreeRegions()
		{
			if (FUpRgn != 0)
			{
				TLMDSpinButton.DeleteRgn(ref FUpRgn);
			}
			if (FDnRgn != 0)
			{
				TLMDSpinButton.DeleteRgn(ref FDnRgn);
			}
			if (FLeftRgn != 0)
			{
				TLMDSpinButton.DeleteRgn(ref FLeftRgn);
			}
			if (FRightRgn != 0)
			{
				TLMDSpinButton.DeleteRgn(ref FRightRgn);
			}
		}
		
		#endregion
		#region MouseDown (method)
		
		/// <summary>
		/// Only a left press on an enabled control counts. Every region is hit-tested, because
		/// checkRgn comes first in each condition. An event fires only when its part has just
		/// become pressed, so pressing a part that is already pressed does not fire it again.
		/// </summary>
		protected internal override void MouseDown(Borland.Vcl.Controls.TMouseButton Button, Borland.Vcl.Classes.TShiftState Shift, int X, int Y)
		{
		    SpinPoint A;
		    A.Y = Y;
		    A.X = X;
			base.MouseDown(Button, Shift, A.X, A.Y);
			if ((Button == Borland.Vcl.Controls.TMouseButton.mbLeft) && (Enabled ))
			{
				if ((checkRgn(FUpRgn, ref FUpBtnState, A.X, A.Y, Shift)) && FUpBtnState == TLMDButtonPartState.bpsPressed && (FOnTopClick != null))
					FOnTopClick(this);
				if ((checkRgn(FDnRgn, ref FDnBtnState, A.X, A.Y, Shift)) && FDnBtnState == TLMDButtonPartState.bpsPressed && (FOnBottomClick != null))
					FOnBottomClick(this);
				if ((checkRgn(FLeftRgn, ref FLBtnState, A.X, A.Y, Shift)) && FLBtnState == TLMDButtonPartState.bpsPressed && (FOnLeftClick != null))
					FOnLeftClick(this);
				if ((checkRgn(FRightRgn, ref FRBtnState, A.X, A.Y, Shift)) && FRBtnState == TLMDButtonPartState.bpsPressed && (FOnRightClick != null))
					FOnRightClick(this);
				// The timer is created if missing, and its interval is reset to FInterval+200,
				// because TimerExpired lowers it to FInterval on an existing timer.
				AddTimer();
				FDragging = true;
				FTimerId.Interval = (ushort)Math.Round(FInterval + 200.0);
				Paint();
			}
		}
		
		#endregion
		#region MouseMove (method)
		
		/// <summary>
		/// Any pointer move, with or without a button held, runs the hit tests, so hot tracking and
		/// dragging into or out of a part both update the states.
		/// </summary>
		protected internal override void MouseMove(Borland.Vcl.Classes.TShiftState Shift, int X, int Y)
		{
			base.MouseMove(Shift, X, Y);
			bool Refr = false;
			// Every region's state is brought up to date; a change in any of them repaints.
			if (checkRgn(FUpRgn, ref FUpBtnState, X, Y, Shift))
				Refr = true;
			if (checkRgn(FDnRgn, ref FDnBtnState, X, Y, Shift))
				Refr = true;
			if (checkRgn(FLeftRgn, ref FLBtnState, X, Y, Shift))
				Refr = true;
			if (checkRgn(FRightRgn, ref FRBtnState, X, Y, Shift))
				Refr = true;
			if (Refr)
				Paint();
		}
		
		#endregion
		#region MouseUp (method)
		
		protected internal override void MouseUp(Borland.Vcl.Controls.TMouseButton Button, Borland.Vcl.Classes.TShiftState Shift, int X, int Y)
		{
			base.MouseUp(Button, Shift, X, Y);
			// The released button comes up (hot under the mouse), as the move that follows the
			// release shows, so the next click presses it again.
			MouseMove(Shift, X, Y);
			// FDragging is cleared on any release after a press, but only a release inside the
			// client rectangle resets Down, removes the timer and repaints.
			if (FDragging)
			{
				FDragging = false;
				if (Borland.Vcl.Types.Unit.PtInRect(base.ClientRect, Borland.Vcl.Types.Unit.Point(X, Y)))
				{
					FDown = TLMDSpinButtonState.sbUpper;
					FLastDown = TLMDSpinButtonState.sbUpper;
					RemoveTimer();
					Paint();
				}
			}
		}
		#endregion
		#region Paint (method)
		
		/// <summary>
		/// Painting is skipped while the parent is hidden, loading, reading or being destroyed;
		/// with no parent at all it goes ahead.
		/// </summary>
		protected internal override void Paint()
		{
		    int i;
		        if ((base.Parent == null) || ((base.Parent.Showing ) && ((TComponentState.csLoading | TComponentState.csReading | TComponentState.csDestroying) & TComponentHelper.get_ComponentState(base.Parent)) == 0))
		        {
			        try
			        {
				        // Outside design time, a disabled control ends any drag.
				        if (!Enabled  && ((TComponentState.csDesigning & TComponentHelper.get_ComponentState(this)) == 0))
					        FDragging = false;
				        // The cache and regions are rebuilt on every paint, so changes to size,
				        // style or the button set need no separate rebuild.
				        CreateStates();
				        for (i = (int)TLMDSingleSpinButton.sbUp; i <= 3; ++i)
				        {
					        // Bit 1<<i of the button set tells whether single button i is shown.
					        if (((byte)FSpinButtons & (1 << i)) != 0)
					        {
						        Borland.Vcl.Graphics.TBitmap buffer;
						        TLMDButtonPartState TheState;
						        uint Reg;
						        TRect R1 = new TRect();
						        TRect R2;
						        switch ((TLMDSingleSpinButton)i)
						        {
							        case TLMDSingleSpinButton.sbUp:
							        {
								        Reg = FUpRgn;
								        TheState = FUpBtnState;
								        break;
							        }
							        case TLMDSingleSpinButton.sbDown:
							        {
								        Reg = FDnRgn;
								        TheState = FDnBtnState;
								        break;
							        }
							        case TLMDSingleSpinButton.sbRight:
							        {
								        Reg = FRightRgn;
								        TheState = FRBtnState;
								        break;
							        }
							        case TLMDSingleSpinButton.sbLeft:
							        {
								        Reg = FLeftRgn;
								        TheState = FLBtnState;
								        break;
							        }
							        default:
							        {
								        Reg = 0;
								        R2 = Borland.Vcl.Types.Unit.Rect(0, 0, 0, 0);
								        TheState = FUpBtnState;
								        break;
							        }
						        }
						        // GetRgnBox returns the region's bounding box in parent
						        // coordinates, and it is shifted back to client coordinates before
						        // drawing.
						        Borland.Vcl.Windows.Unit.GetRgnBox(Reg, out R2);
						        if (SimpleMode())
						        {
							        // The cell sits at slot FindPosInSBS times four Widths, plus
							        // one Width per state value: position 1, state 2 and Width 20
							        // give 80 + 40, so columns 120..140, copied at the cache's
							        // half height.
							        R1.Left = (TLMDSpinButton.FindPosInSBS(this, (TLMDSingleSpinButton)i) * base.Width << 2) + base.Width * (int)TheState;
							        R1.Top = 0;
							        R1.Right = (TLMDSpinButton.FindPosInSBS(this, (TLMDSingleSpinButton)i) * base.Width << 2) + base.Width * ((int)TheState + 1);
							        R1.Bottom = base.Height/2;
							        Borland.Vcl.Types.Unit.OffsetRect(ref R2, -base.Left, -base.Top);
							        base.Canvas.CopyRect(R2, FCache.Canvas, R1);
						        }
						        else
						        {
							        // The full-height cell is copied into a Width by Height
							        // buffer. The canvas is then clipped to the button's region
							        // and the buffer stretched over the region box. For skewed
							        // halves the box is the whole control, and the clip keeps each
							        // triangle from covering the other. Clipping is cleared
							        // afterwards.
							        buffer = new Borland.Vcl.Graphics.TBitmap();
                                    try {
							            buffer.Width = base.Width;
							            if (SimpleMode())
								            buffer.Height = base.Height/2;
							            else
								            buffer.Height = base.Height;
							            R1.Left = (TLMDSpinButton.FindPosInSBS(this, (TLMDSingleSpinButton)i) * base.Width << 2) + base.Width * (int)TheState;
							            R1.Top = 0;
							            R1.Right = (TLMDSpinButton.FindPosInSBS(this, (TLMDSingleSpinButton)i) * base.Width << 2) + base.Width * ((int)TheState + 1);
							            R1.Bottom = base.Height;
							            buffer.Canvas.CopyRect(Borland.Vcl.Types.Unit.Rect(0, 0, base.Width, base.Height), FCache.Canvas, R1);
							            Borland.Vcl.Types.Unit.OffsetRect(ref R2, -base.Left, -base.Top);
							            Borland.Vcl.Windows.Unit.SelectClipRgn(base.Canvas.Handle, Reg);
							            base.Canvas.StretchDraw(R2, buffer);
							            Borland.Vcl.Windows.Unit.SelectClipRgn(base.Canvas.Handle, 0);
						            } finally {buffer.Free();}
						        }
					        }
				        }
			        } finally {}
		        }
		}
		
		#endregion
		#region RemoveTimer (method)
		
		/// <summary>
		/// Disables the timer before freeing it and sets the field to null, so the next AddTimer
		/// creates a new one.
		/// </summary>
		protected internal void RemoveTimer()
		{
			if (FTimerId != null)
			{
				FTimerId.Enabled = false;
				object timerObject = FTimerId;
				Borland.Vcl.SysUtils.Unit.FreeAndNil(ref timerObject);
				FTimerId = timerObject as TLMDTimer;
			}
		}
		
		#endregion
		#region MouseLeave (method)
		

		/// <summary>
		/// The point -1,-1 with no buttons held lies outside every region, so each hot or pressed
		/// part goes back to normal and the control repaints.
		/// </summary>
		public void MouseLeave()
		{
			MouseMove((Borland.Vcl.Classes.TShiftState)0, -1, -1);
		}
		
		#endregion
		#region HasButtonsExactly (method)
		
		/// <summary>
		/// Compares the button set flag by flag over the four buttons, so an extra button and a
		/// missing button both fail: val Up|Down against a set holding only Up fails at Down.
		/// </summary>
		private static bool HasButtonsExactly(TLMDSpinButton Self, TLMDSpinButtons val)
		{
			TLMDSpinButtons[] all = new TLMDSpinButtons[] { TLMDSpinButtons.sbUp, TLMDSpinButtons.sbDown, TLMDSpinButtons.sbLeft, TLMDSpinButtons.sbRight };
			foreach (TLMDSpinButtons button in all)
			{
				bool wanted = (val & button) != 0;
				bool present = (Self.FSpinButtons & button) != 0;
				if (wanted != present)
					return false;
			}
			return true;
		}
		
		#endregion
		#region FindPosInSBS (method)
		
		/// <summary>
		/// Counts the shown buttons whose index is below aVal, which gives the button's slot in the
		/// cache: with bits 0 and 2 set, button 2 gets slot 1.
		/// </summary>
		private static int FindPosInSBS(TLMDSpinButton Self, TLMDSingleSpinButton aVal)
		{
			int pos = 0;
			for (int i = (int)TLMDSingleSpinButton.sbUp; i <= 3; ++i)
			{
				if ((TLMDSingleSpinButton)i == aVal)
					break;
				if (((byte)Self.FSpinButtons & (1 << i)) != 0)
					pos++;
			}
			return pos;
		}
		
		#endregion
		#region DeleteRgn (method)
		
		private static void DeleteRgn([HRGN] ref uint aRegion)
		{
			Borland.Vcl.Windows.Unit.DeleteObject(aRegion);
			aRegion = 0;
		}
		
		#endregion
		#region CountButtons (method)
		
		/// <summary>
		/// Counts how many of the four low bits are set, one bit per single button.
		/// </summary>
		private static int CountButtons(TLMDSpinButton Self)
		{
			int count = 0;
			for (int i = (int)TLMDSingleSpinButton.sbUp; i <= 3; ++i)
			{
				if (((byte)Self.FSpinButtons & (1 << i)) != 0)
					count++;
			}
			return count;
		}
		
		#endregion
		#region DrawXPScrollBar (method)
		
		/// <summary>
		/// Draws four SCROLLBAR theme states, stateIdBase through stateIdBase+3, into adjacent
		/// one-Width cells of the cache starting at aRect.Left, all with theme part 1.
		/// </summary>
		private static void DrawXPScrollBar(TLMDSpinButton Self, TRect aRect, int stateIdBase)
		{
			for (int stateId = stateIdBase; stateId <= stateIdBase + 3; ++stateId)
			{
				// Each of the four state cells is one Width wide, side by side from the slot's
				// left edge.
				TRect R = Borland.Vcl.Types.Unit.Bounds(aRect.Left + (stateId - stateIdBase) * Self.Width, aRect.Top, Self.Width, aRect.Bottom);
				Borland.Vcl.UxTheme.Unit.DrawThemeBackground(Self.FXPTheme, Self.FCache.Canvas.Handle, 1, stateId, R, IntPtr.Zero);
			}
		}
		
		#endregion
		#region DrawXPButton (method)
		
		/// <summary>
		/// Draws states 1 to 4 of the given SPIN theme part into four adjacent one-Width cells of
		/// the cache, taking the height from aRect.Bottom.
		/// </summary>
		private static void DrawXPButton(TLMDSpinButton Self, TRect aRect, int partId)
		{
			for (int stateId = 1; stateId <= 4; ++stateId)
			{
				TRect R = Borland.Vcl.Types.Unit.Bounds(aRect.Left + (stateId - 1) * Self.Width, aRect.Top, Self.Width, aRect.Bottom);
				Borland.Vcl.UxTheme.Unit.DrawThemeBackground(Self.FXPSTheme, Self.FCache.Canvas.Handle, partId, stateId, R, IntPtr.Zero);
			}
		}
		
		#endregion
		#region DrawButtonEdge (method)
		
		/// <summary>
		/// Makes two DrawEdge passes on the cache canvas, with one pair of flag values for a
		/// pressed cell and another pair for an unpressed one.
		/// </summary>
		private static void DrawButtonEdge(TLMDSpinButton Self, TRect aRect, bool Pressed)
		{
			if (Pressed)
			{
				Borland.Vcl.Windows.Unit.DrawEdge(Self.FCache.Canvas.Handle, ref aRect, 2u, 15u);
				Borland.Vcl.Windows.Unit.DrawEdge(Self.FCache.Canvas.Handle, ref aRect, 8u, 3u);
			}
			else
			{
				Borland.Vcl.Windows.Unit.DrawEdge(Self.FCache.Canvas.Handle, ref aRect, 1u, 12303u);
				Borland.Vcl.Windows.Unit.DrawEdge(Self.FCache.Canvas.Handle, ref aRect, 4u, 12u);
			}
		}
		
		#endregion
		#region DrawMode (method)
		
		/// <summary>
		/// Fills one button's four cells inside aRect, each FCacheDim.X wide. The pressed cell gets
		/// the pressed edge and the hot cell a FHotColor arrow, while the other cells use colour 0.
		/// The disabled cell's arrow is drawn with the enabled flag false. The arrow is moved left
		/// by the Mode value and points down only for sbDown.
		/// </summary>
		private static void DrawMode(TLMDSpinButton Self, TLMDSingleSpinButton Mode, TRect aRect)
		{
			for (int partIndex = 0; partIndex < 4; ++partIndex)
			{
				TLMDButtonPartState bps = (TLMDButtonPartState)partIndex;
				TColor arrowColor;
				TRect R = Borland.Vcl.Types.Unit.Rect(aRect.Left + partIndex * Self.FCacheDim.X, 0, aRect.Left + (partIndex + 1) * Self.FCacheDim.X, aRect.Bottom);
				DrawButtonEdge(Self, R, bps == TLMDButtonPartState.bpsPressed);
				if (bps == TLMDButtonPartState.bpsHot)
					arrowColor = Self.FHotColor;
				else
					arrowColor = (TColor)0;
				ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTriangle(Self.FCache.Canvas, R.Left + Self.Width / 2 - 1 - (int)Mode, aRect.Bottom / 2 - 2, 3, arrowColor, Mode == TLMDSingleSpinButton.sbDown, !(bps == TLMDButtonPartState.bpsDisabled));
			}
		}
		
		#endregion
		#region ColorFromStateAlt (method)
		
		/// <summary>
		/// Hot maps to the hot colour, disabled to grey, and every other state to colour 0.
		/// </summary>
		private static TColor ColorFromStateAlt(TLMDSpinButton Self, ref SpinButtonState state)
		{
			switch (state.PartState)
			{
				case TLMDButtonPartState.bpsHot:
					return Self.FHotColor;
				case TLMDButtonPartState.bpsDisabled:
					return TColor.clGray;
			}
			return (TColor)0;
		}
		
		#endregion
		#region DrawLeftTriangle (method)
		
		/// <summary>
		/// Outlines a left-pointing triangle with its tip at (x, y) and its back edge at x+s
		/// spanning y-s..y+s; with s 2 the corners are (x+2, y-2) and (x+2, y+2). It then
		/// flood-fills from just inside the tip up to that same colour.
		/// </summary>
		private static void DrawLeftTriangle(ref SpinButtonState state, TLMDSpinButton Self, TCanvas Canvas, int x, int y, int s)
		{
			Canvas.Brush.Style = TBrushStyle.bsSolid;
			Canvas.Brush.Color = ColorFromStateAlt(Self, ref state);
			Canvas.Pen.Color = ColorFromStateAlt(Self, ref state);
			TPoint[] Points = new TPoint[4];
			Points[0] = Borland.Vcl.Types.Unit.Point(x, y);
			Points[1] = Borland.Vcl.Types.Unit.Point(x + s, y - s);
			Points[2] = Borland.Vcl.Types.Unit.Point(x + s, y + s);
			Points[3] = Borland.Vcl.Types.Unit.Point(x, y);
			Canvas.Polyline(Points);
			Canvas.FloodFill(x + 1, y, ColorFromStateAlt(Self, ref state), TFillStyle.fsBorder);
		}
		
		#endregion
		#region DrawRightTriangle (method)
		
		/// <summary>
		/// Mirrors DrawLeftTriangle: the tip at (x, y) points right, the back edge lies at x-s, and
		/// the fill starts at x-1.
		/// </summary>
		private static void DrawRightTriangle(ref SpinButtonState state, TLMDSpinButton Self, TCanvas Canvas, int x, int y, int s)
		{
			Canvas.Brush.Style = TBrushStyle.bsSolid;
			Canvas.Brush.Color = ColorFromStateAlt(Self, ref state);
			Canvas.Pen.Color = ColorFromStateAlt(Self, ref state);
			TPoint[] Points = new TPoint[4];
			Points[0] = Borland.Vcl.Types.Unit.Point(x, y);
			Points[1] = Borland.Vcl.Types.Unit.Point(x - s, y - s);
			Points[2] = Borland.Vcl.Types.Unit.Point(x - s, y + s);
			Points[3] = Borland.Vcl.Types.Unit.Point(x, y);
			Canvas.Polyline(Points);
			Canvas.FloodFill(x - 1, y, ColorFromStateAlt(Self, ref state), TFillStyle.fsBorder);
		}
		
		#endregion
		#region Properties
		#region FCache
		/// <summary>
		/// Cache of all the state cells; CreateStates resizes and redraws it on each paint, and
		/// Destroy frees it.
		/// </summary>
		internal TBitmap FCache = new TBitmap();
		#endregion
		#region Down
		/// <summary>
		/// Writes go through SetDown, which repaints only when the value changes.
		/// </summary>
		[Browsable(false)]
		public TLMDSpinButtonState Down
		{
			get
			{
				return FDown;
			}
			set
			{
				SetDown(value);
			}
		}
		#endregion
		#region ExtStyle
		/// <summary>
		/// The value is only stored; the new style appears at the next Paint, because that rebuilds
		/// the cache.
		/// </summary>
		[Browsable(false)]
		public TLMDExtSpinBtnStyle ExtStyle
		{
			get
			{
				return FExtStyle;
			}
			set
			{
				FExtStyle = value;
			}
		}
		#endregion
		#region Interval
		/// <summary>
		/// Read when the timer is created and on each tick, so a change takes effect at the next
		/// press or tick.
		/// </summary>
		[Browsable(false)]
		public ushort Interval
		{
			get
			{
				return FInterval;
			}
			set
			{
				FInterval = value;
			}
		}
		#endregion
		#region CtlXP
		[Browsable(false)]
		public new bool CtlXP
		{
			get
			{
				return base.CtlXP;
			}
			set
			{
				base.CtlXP = value;
			}
		}
		#endregion
		#region Enabled
		public new bool get_Enabled()
		{
			return base.Enabled;
		}
		
		public new void set_Enabled(bool Value)
		{
			base.Enabled = Value;
		}
		public new bool stored_Enabled()
		{
			return base.stored_Enabled();
		}
		#endregion
		#region SpinButtons
		/// <summary>
		/// Writes go through SetBtns, which updates FBtnMode and repaints when the set changes.
		/// </summary>
		[Browsable(false)]
		public ZALNETOR.Vcl.ZALNETORSpinButton.TLMDSpinButtons SpinButtons
		{
			get
			{
				return FSpinButtons;
			}
			set
			{
				SetBtns(value);
			}
		}
		#endregion
		#region OldStyle
		/// <summary>
		/// Maps to FSkew; when true and themes are off, an up/down pair is split diagonally.
		/// </summary>
		[Browsable(false)]
		public bool OldStyle
		{
			get
			{
				return FSkew;
			}
			set
			{
				SetSkew(value);
			}
		}
		#endregion
		#region Color
		public new TColor get_Color()
		{
			return base.Color;
		}
		
		public new void set_Color(TColor Value)
		{
			base.Color = Value;
		}
		public new bool stored_Color()
		{
			return base.stored_Color();
		}
		#endregion
		#region HotColor
		/// <summary>
		/// Used for hot arrows the next time the cache is rebuilt.
		/// </summary>
		[Browsable(false)]
		public TColor HotColor
		{
			get
			{
				return FHotColor;
			}
			set
			{
				FHotColor = value;
			}
		}
		#endregion
		#region ParentColor
		[Browsable(false)]
		public new bool ParentColor
		{
			get
			{
				return base.ParentColor;
			}
			set
			{
				base.ParentColor = value;
			}
		}
		#endregion
		#region Visible
		public new bool get_Visible()
		{
			return base.Visible;
		}
		
		public new void set_Visible(bool Value)
		{
			base.Visible = Value;
		}
		public new bool stored_Visible()
		{
			return base.stored_Visible();
		}
		#endregion
		#region UseGlobalTimer
		/// <summary>
		/// Passed to the timer only when it is created, so a change applies to the next timer made
		/// by AddTimer.
		/// </summary>
		[Browsable(false)]
		public bool UseGlobalTimer
		{
			get
			{
				return FUseGlobalTimer;
			}
			set
			{
				FUseGlobalTimer = value;
			}
		}
		#endregion
		#region OnBottomClick
		/// <summary>
		/// Each event holds a single handler: adding one replaces the current handler, and removing
		/// clears it only when the same delegate is given.
		/// </summary>
		[Browsable(false)]
		public event global::Borland.Vcl.Classes.TNotifyEvent OnBottomClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnBottomClick(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if ((object)this.get_OnBottomClick() == (object)value)
					this.set_OnBottomClick(null);
			}
		}
		#endregion
		#region OnTopClick
		/// <summary>
		/// Follows the same single-handler rule as OnBottomClick.
		/// </summary>
		[Browsable(false)]
		public event global::Borland.Vcl.Classes.TNotifyEvent OnTopClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnTopClick(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if ((object)this.get_OnTopClick() == (object)value)
					this.set_OnTopClick(null);
			}
		}
		#endregion
		#region OnLeftClick
		[Browsable(false)]
		public event global::Borland.Vcl.Classes.TNotifyEvent OnLeftClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnLeftClick(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if ((object)this.get_OnLeftClick() == (object)value)
					this.set_OnLeftClick(null);
			}
		}
		#endregion
		#region OnRightClick
		[Browsable(false)]
		public event global::Borland.Vcl.Classes.TNotifyEvent OnRightClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnRightClick(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if ((object)this.get_OnRightClick() == (object)value)
					this.set_OnRightClick(null);
			}
		}
		#endregion
		#region get_OnBottomClick
		[MethodImpl(MethodImplOptions.Synchronized)]
		public Borland.Vcl.Classes.TNotifyEvent get_OnBottomClick()
		{
			return FOnBottomClick;
		}
		#endregion
		#region set_OnBottomClick
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnBottomClick(Borland.Vcl.Classes.TNotifyEvent Value)
		{
			FOnBottomClick = Value;
		}
		#endregion
		#region get_OnTopClick
		[MethodImpl(MethodImplOptions.Synchronized)]
		public Borland.Vcl.Classes.TNotifyEvent get_OnTopClick()
		{
			return FOnTopClick;
		}
		#endregion
		#region set_OnTopClick
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnTopClick(Borland.Vcl.Classes.TNotifyEvent Value)
		{
			FOnTopClick = Value;
		}
		#endregion
		#region get_OnLeftClick
		[MethodImpl(MethodImplOptions.Synchronized)]
		public Borland.Vcl.Classes.TNotifyEvent get_OnLeftClick()
		{
			return FOnLeftClick;
		}
		#endregion
		#region set_OnLeftClick
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnLeftClick(Borland.Vcl.Classes.TNotifyEvent Value)
		{
			FOnLeftClick = Value;
		}
		#endregion
		#region get_OnRightClick
		[MethodImpl(MethodImplOptions.Synchronized)]
		public Borland.Vcl.Classes.TNotifyEvent get_OnRightClick()
		{
			return FOnRightClick;
		}
		#endregion
		#region set_OnRightClick
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnRightClick(Borland.Vcl.Classes.TNotifyEvent Value)
		{
			FOnRightClick = Value;
		}
		#endregion
		#endregion
		#region Fields
		/// <summary>
		/// Repeat timer; null while no repeat is set up.
		/// </summary>
		internal TLMDTimer FTimerId;
		internal TLMDSpinButtonState FDown;
		internal TLMDSpinButtonState FLastDown;
		internal TLMDExtSpinBtnStyle FExtStyle;
		internal bool FSkew;
		/// <summary>
		/// Set by a left press and cleared on release, or when Paint finds the control disabled.
		/// </summary>
		internal bool FDragging;
		internal Borland.Vcl.Classes.TNotifyEvent FOnLeftClick;
		internal Borland.Vcl.Classes.TNotifyEvent FOnRightClick;
		internal Borland.Vcl.Classes.TNotifyEvent FOnTopClick;
		internal Borland.Vcl.Classes.TNotifyEvent FOnBottomClick;
		internal TLMDSpinButtons FSpinButtons;
		/// <summary>
		/// Number from 1 to 15 of the exact button combination, set by SetBtns.
		/// </summary>
		internal int FBtnMode;
		internal ZALNETOR.Vcl.ZALNETORGraph.TLMDBorderStyle FBorderStyle;
		/// <summary>
		/// Per-part states that hit tests update, that decide which events fire and that select the
		/// cache cell to show.
		/// </summary>
		internal TLMDButtonPartState FUpBtnState;
		internal TLMDButtonPartState FDnBtnState;
		internal TLMDButtonPartState FRBtnState;
		internal TLMDButtonPartState FLBtnState;
		internal ushort FInterval;
		/// <summary>
		/// Width and height at the last CreateStates; X is the cell width DrawMode uses.
		/// </summary>
		internal TPoint FCacheDim;
		/// <summary>
		/// Region handles in parent coordinates; 0 means the part has no region.
		/// </summary>
		internal uint FUpRgn;
		internal uint FDnRgn;
		internal uint FRightRgn;
		internal uint FLeftRgn;
		internal bool FUseGlobalTimer;
		internal TColor FHotColor;
		/// <summary>
		/// SCROLLBAR theme handle, 0 while not open.
		/// </summary>
		protected internal int FXPTheme;
		/// <summary>
		/// SPIN theme handle, 0 while not open.
		/// </summary>
		protected internal int FXPSTheme;
		#endregion
	}
	
}
