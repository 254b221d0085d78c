/*
 * Builds the geometry and a shared checkerboard brush for drawing segmented LED characters.
 * GetLMDLEDSet turns a character into a set of segment flags. CreateLEDArray fills one six-point
 * polygon per segment into FLEDs by calling GetSinglePoints, which draws a horizontal bar, a
 * vertical bar, a diagonal band or a square dot. Their offsets come from the stroke thickness and
 * the horizontal and vertical extents. GetLEDBrushBitmap repaints one static 8x8 bitmap only when
 * the colour pair changes. The static constructor creates that bitmap and registers Finalization
 * to free it.
 */
using System;
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Classes;
using Borland.Vcl.Messages;
using Borland.Vcl.Menus;
using Borland.Vcl.Windows;
using Borland.Vcl.Types;
using Borland.Delphi;
using ZALNETOR.Vcl.ZALNETORProcs;
using Borland.Vcl.SysUtils;

namespace ZALNETOR.Vcl.LMDLED
{
	public class Unit
	{
		internal static int Counter;
		/// <summary>
		/// Colours last painted into LEDBrush, paired with SecondColor; GetLEDBrushBitmap compares
		/// against this pair to skip repainting.
		/// </summary>
		internal static TColor FirstColor;
		internal static TColor SecondColor;
		/// <summary>
		/// Single bitmap created by InitLEDBrush from the static constructor and freed by
		/// Finalization; every caller of GetLEDBrushBitmap receives this same instance.
		/// </summary>
		internal static TBitmap LEDBrush;
		/// <summary>
		/// Returns the shared brush and repaints it as a checkerboard only when the requested pair
		/// differs from the cached one; because the instance is shared, a later call with other
		/// colours also changes what earlier callers hold.
		/// </summary>
		internal static TBitmap GetLEDBrushBitmap(TColor first, TColor second)
		{
			if (first != FirstColor || second != SecondColor)
			{
				int i;
				int j;
				TCanvas tmpCanvas = LEDBrush.Canvas;
				LEDBrush.FreeImage();
				
				for (j = 0; j <= 7; j++)
				{
					for (i = 0; i <= 7; i++)
					{
						// A pixel gets first when exactly one of its two coordinates is even:
						// (1,0) and (0,1) take first, while (0,0) and (1,1) take second.
						if (((j % 2 == 0) ^ (i % 2 == 0)) == true)
						{
							tmpCanvas.set_Pixels(j, i, first);
						}
						else
						{
							tmpCanvas.set_Pixels(j, i, second);
						}
					}
				}
				// The cache is updated only after all 64 pixels are written, so a repeat call with
				// the same pair returns the bitmap unchanged.
				FirstColor = first;
				SecondColor = second;
			}
			return LEDBrush;
		}
		/// <summary>
		/// Writes vertices 0 to 5 of ThePoints for one segment shape, so ThePoints must already
		/// hold at least six elements; FThick is read only by the diagonal case.
		/// </summary>
		internal static void GetSinglePoints(byte flag, int x, int y, int xext, int yext, ref TPoint[] ThePoints, byte FThick)
		{
			// A flag outside 0 to 3 matches no case and writes nothing.
			switch (flag)
			{
				// Horizontal bar, a hexagon pointed at both ends and 2*yext tall: x=8, y=4,
				// xext=20, yext=2 spans x 8..32 and y 4..8.
				case 0:
					ThePoints[0] = Borland.Vcl.Types.Unit.Point(x, y + yext);
					ThePoints[1] = Borland.Vcl.Types.Unit.Point(x + yext, y);
					ThePoints[2] = Borland.Vcl.Types.Unit.Point(x + xext + yext, y);
					ThePoints[3] = Borland.Vcl.Types.Unit.Point(x + xext + 2 * yext, ThePoints[0].Y);
					ThePoints[4] = Borland.Vcl.Types.Unit.Point(ThePoints[2].X, y + 2 * yext);
					ThePoints[5] = Borland.Vcl.Types.Unit.Point(ThePoints[1].X, ThePoints[4].Y);
					break;
				// Vertical bar, the same hexagon stood upright: 2*xext wide and yext+2*xext tall,
				// with pointed top and bottom.
				case 1:
					ThePoints[0] = Borland.Vcl.Types.Unit.Point(x + xext, y);
					ThePoints[1] = Borland.Vcl.Types.Unit.Point(x + 2 * xext, y + xext);
					ThePoints[2] = Borland.Vcl.Types.Unit.Point(ThePoints[1].X, y + xext + yext);
					ThePoints[3] = Borland.Vcl.Types.Unit.Point(ThePoints[0].X, y + 2 * xext + yext);
					ThePoints[4] = Borland.Vcl.Types.Unit.Point(x, ThePoints[2].Y);
					ThePoints[5] = Borland.Vcl.Types.Unit.Point(x, ThePoints[1].Y);
					break;
				// Diagonal band from (x,y) to (x+xext,y+yext); when either extent is zero,
				// ThePoints keeps whatever it held before.
				case 2:
					if (xext != 0 && yext != 0)
					{
						// Sign of the extent times half of FThick, rounded by decimal Math.Round's
						// default to-even rule: FThick 3 gives 1.5, which becomes 2, and FThick 5
						// gives 2.5, which also becomes 2; a negative extent yields the negative
						// offset.
						int xThick=(int)(Math.Round((decimal)(xext / Math.Abs((decimal)xext) * (decimal)FThick / 2)));
						int yThick=(int)(Math.Round((decimal)(yext / Math.Abs((decimal)yext) * (decimal)FThick / 2)));
						ThePoints[0] = Borland.Vcl.Types.Unit.Point(x, y);
						ThePoints[1] = Borland.Vcl.Types.Unit.Point(x + xThick, y);
						ThePoints[2] = Borland.Vcl.Types.Unit.Point(x + xext, y + yext - yThick);
						ThePoints[3] = Borland.Vcl.Types.Unit.Point(ThePoints[2].X, y + yext);
						ThePoints[4] = Borland.Vcl.Types.Unit.Point(x + xext - xThick, ThePoints[3].Y);
						ThePoints[5] = Borland.Vcl.Types.Unit.Point(x, y + yThick);
					}
					else
					{
					}
					break;
				// Rectangle xext by yext lifted one pixel; points 4 and 5 repeat point 3 so the
				// polygon still has six vertices.
				case 3:
					ThePoints[0] = Borland.Vcl.Types.Unit.Point(x + xext, y - 1);
					ThePoints[1] = Borland.Vcl.Types.Unit.Point(x + xext, y + yext - 1);
					ThePoints[2] = Borland.Vcl.Types.Unit.Point(x, y + yext - 1);
					ThePoints[3] = Borland.Vcl.Types.Unit.Point(x, y - 1);
					ThePoints[4] = ThePoints[3];
					ThePoints[5] = ThePoints[4];
					break;
			}
		}
		/// <summary>
		/// Maps a character to its lit segments. Letters match in either case, and some characters
		/// share a pattern: 'I' with '1', '(' with '&lt;', ')' with '&gt;'. Any unlisted character
		/// returns 0, an empty set. For example, '7' lights llTop, llTopRight and llBottomRight.
		/// </summary>
		internal static TLMDLEDSET GetLMDLEDSet(char AChar)
		{
			switch (AChar)
			{
				case 'A':case 'a':
					return TLMDLEDSET.llTop | TLMDLEDSET.llTopLeft | TLMDLEDSET.llTopRight | TLMDLEDSET.llMiddle | TLMDLEDSET.llBottomLeft | TLMDLEDSET.llBottomRight;
				case 'B':case 'b':
					return TLMDLEDSET.llTop | TLMDLEDSET.llTopRight | TLMDLEDSET.llMiddle | TLMDLEDSET.llBottomRight | TLMDLEDSET.llBottom | TLMDLEDSET.llInTopMiddle | TLMDLEDSET.llInBottomMiddle;
				case 'C':case 'c':
					return TLMDLEDSET.llTop | TLMDLEDSET.llTopLeft | TLMDLEDSET.llBottomLeft | TLMDLEDSET.llBottom;
				case 'D':case 'd':
					return TLMDLEDSET.llTop | TLMDLEDSET.llTopRight | TLMDLEDSET.llBottomRight | TLMDLEDSET.llBottom | TLMDLEDSET.llInTopMiddle | TLMDLEDSET.llInBottomMiddle;
				case 'E':case 'e':
					return TLMDLEDSET.llTop | TLMDLEDSET.llTopLeft | TLMDLEDSET.llMiddle | TLMDLEDSET.llBottomLeft | TLMDLEDSET.llBottom;
				case 'F':case 'f':
					return TLMDLEDSET.llTop | TLMDLEDSET.llTopLeft | TLMDLEDSET.llMiddle | TLMDLEDSET.llBottomLeft;
				case 'G':case 'g':
					return TLMDLEDSET.llTop | TLMDLEDSET.llTopLeft | TLMDLEDSET.llMiddle | TLMDLEDSET.llBottomLeft | TLMDLEDSET.llBottomRight | TLMDLEDSET.llBottom;
				case 'H':case 'h':
					return TLMDLEDSET.llTopLeft | TLMDLEDSET.llTopRight | TLMDLEDSET.llMiddle | TLMDLEDSET.llBottomLeft | TLMDLEDSET.llBottomRight;
				case 'I':case 'i':case '1':
					return TLMDLEDSET.llInTopMiddle | TLMDLEDSET.llInBottomMiddle;
				case 'J':case 'j':
					return TLMDLEDSET.llTopRight | TLMDLEDSET.llBottomLeft | TLMDLEDSET.llBottomRight | TLMDLEDSET.llBottom;
				case 'K':case 'k':
					return TLMDLEDSET.llTopLeft | TLMDLEDSET.llMiddle | TLMDLEDSET.llBottomLeft | TLMDLEDSET.llInTopRight | TLMDLEDSET.llInBottomRight;
				case 'L':case 'l':
					return TLMDLEDSET.llTopLeft | TLMDLEDSET.llBottomLeft | TLMDLEDSET.llBottom;
				case 'M':case 'm':
					return TLMDLEDSET.llTopLeft | TLMDLEDSET.llTopRight | TLMDLEDSET.llBottomLeft | TLMDLEDSET.llBottomRight | TLMDLEDSET.llInTopLeft | TLMDLEDSET.llInTopRight;
				case 'N':case 'n':
					return TLMDLEDSET.llTopLeft | TLMDLEDSET.llTopRight | TLMDLEDSET.llBottomLeft | TLMDLEDSET.llBottomRight | TLMDLEDSET.llInTopLeft | TLMDLEDSET.llInBottomRight;
				case 'O':case 'o':
					return TLMDLEDSET.llTop | TLMDLEDSET.llTopLeft | TLMDLEDSET.llTopRight | TLMDLEDSET.llBottomLeft | TLMDLEDSET.llBottomRight | TLMDLEDSET.llBottom;
				case 'P':case 'p':
					return TLMDLEDSET.llTop | TLMDLEDSET.llTopLeft | TLMDLEDSET.llTopRight | TLMDLEDSET.llMiddle | TLMDLEDSET.llBottomLeft;
				case 'Q':case 'q':
					return TLMDLEDSET.llTop | TLMDLEDSET.llTopLeft | TLMDLEDSET.llTopRight | TLMDLEDSET.llBottomLeft | TLMDLEDSET.llBottomRight | TLMDLEDSET.llBottom | TLMDLEDSET.llInBottomRight;
				case 'R':case 'r':
					return TLMDLEDSET.llTop | TLMDLEDSET.llTopLeft | TLMDLEDSET.llTopRight | TLMDLEDSET.llMiddle | TLMDLEDSET.llBottomLeft | TLMDLEDSET.llInBottomRight;
				case 'S':case 's':
					return TLMDLEDSET.llTop | TLMDLEDSET.llTopLeft | TLMDLEDSET.llMiddle | TLMDLEDSET.llBottomRight | TLMDLEDSET.llBottom;
				case 'T':case 't':
					return TLMDLEDSET.llTop | TLMDLEDSET.llInTopMiddle | TLMDLEDSET.llInBottomMiddle;
				case 'U':case 'u':
					return TLMDLEDSET.llTopLeft | TLMDLEDSET.llTopRight | TLMDLEDSET.llBottomLeft | TLMDLEDSET.llBottomRight | TLMDLEDSET.llBottom;
				case 'V':case 'v':
					return TLMDLEDSET.llTopLeft | TLMDLEDSET.llBottomLeft | TLMDLEDSET.llInTopRight | TLMDLEDSET.llInBottomLeft;
				case 'W':case 'w':
					return TLMDLEDSET.llTopLeft | TLMDLEDSET.llTopRight | TLMDLEDSET.llBottomLeft | TLMDLEDSET.llBottomRight | TLMDLEDSET.llInBottomLeft | TLMDLEDSET.llInBottomRight;
				case 'X':case 'x':
					return TLMDLEDSET.llInTopLeft | TLMDLEDSET.llInTopRight | TLMDLEDSET.llInBottomLeft | TLMDLEDSET.llInBottomRight;
				case 'Y':case 'y':
					return TLMDLEDSET.llInBottomMiddle | TLMDLEDSET.llInTopLeft | TLMDLEDSET.llInTopRight;
				case 'Z':case 'z':
					return TLMDLEDSET.llTop | TLMDLEDSET.llBottom | TLMDLEDSET.llInTopRight | TLMDLEDSET.llInBottomLeft;
				case '-':
					return TLMDLEDSET.llMiddle;
				case '_':
					return TLMDLEDSET.llBottom;
				case '\\':
					return TLMDLEDSET.llInTopLeft | TLMDLEDSET.llInBottomRight;
				case '/':
					return TLMDLEDSET.llInTopRight | TLMDLEDSET.llInBottomLeft;
				case '+':
					return TLMDLEDSET.llMiddle | TLMDLEDSET.llInTopMiddle | TLMDLEDSET.llInBottomMiddle;
				case '*':
					return TLMDLEDSET.llInTopMiddle | TLMDLEDSET.llInBottomMiddle | TLMDLEDSET.llInTopLeft | TLMDLEDSET.llInTopRight | TLMDLEDSET.llInBottomLeft | TLMDLEDSET.llInBottomRight;
				case '(':case '<':
					return TLMDLEDSET.llInTopRight | TLMDLEDSET.llInBottomRight;
				case ')':case '>':
					return TLMDLEDSET.llInTopLeft | TLMDLEDSET.llInBottomLeft;
				case '0':
					return TLMDLEDSET.llTop | TLMDLEDSET.llTopLeft | TLMDLEDSET.llTopRight | TLMDLEDSET.llBottomLeft | TLMDLEDSET.llBottomRight | TLMDLEDSET.llBottom | TLMDLEDSET.llInTopLeft | TLMDLEDSET.llInBottomRight;
				case '2':
					return TLMDLEDSET.llTop | TLMDLEDSET.llTopRight | TLMDLEDSET.llMiddle | TLMDLEDSET.llBottomLeft | TLMDLEDSET.llBottom;
				case '3':
					return TLMDLEDSET.llTop | TLMDLEDSET.llTopRight | TLMDLEDSET.llMiddle | TLMDLEDSET.llBottomRight | TLMDLEDSET.llBottom;
				case '4':
					return TLMDLEDSET.llTopLeft | TLMDLEDSET.llTopRight | TLMDLEDSET.llMiddle | TLMDLEDSET.llBottomRight;
				case '5':
					return TLMDLEDSET.llTop | TLMDLEDSET.llTopLeft | TLMDLEDSET.llMiddle | TLMDLEDSET.llBottomRight | TLMDLEDSET.llBottom;
				case '6':
					return TLMDLEDSET.llTop | TLMDLEDSET.llTopLeft | TLMDLEDSET.llMiddle | TLMDLEDSET.llBottomLeft | TLMDLEDSET.llBottomRight | TLMDLEDSET.llBottom;
				case '7':
					return TLMDLEDSET.llTop | TLMDLEDSET.llTopRight | TLMDLEDSET.llBottomRight;
				case '8':
					return TLMDLEDSET.llTop | TLMDLEDSET.llTopLeft | TLMDLEDSET.llTopRight | TLMDLEDSET.llMiddle | TLMDLEDSET.llBottomLeft | TLMDLEDSET.llBottomRight | TLMDLEDSET.llBottom;
				case '9':
					return TLMDLEDSET.llTop | TLMDLEDSET.llTopLeft | TLMDLEDSET.llTopRight | TLMDLEDSET.llMiddle | TLMDLEDSET.llBottomRight | TLMDLEDSET.llBottom;
				case ':':
					return TLMDLEDSET.llPointMiddle | TLMDLEDSET.llPointBottom;
				case '.':
					return TLMDLEDSET.llPointBottom;
				case '"':
					return TLMDLEDSET.llTopLeft | TLMDLEDSET.llInTopMiddle;
				case '\'':
					return TLMDLEDSET.llInTopMiddle;
				case '=':
					return TLMDLEDSET.llMiddle | TLMDLEDSET.llBottom;
				case '[':
					return TLMDLEDSET.llTop | TLMDLEDSET.llTopLeft | TLMDLEDSET.llBottomLeft | TLMDLEDSET.llBottom;
				case ']':
					return TLMDLEDSET.llTop | TLMDLEDSET.llTopRight | TLMDLEDSET.llBottomRight | TLMDLEDSET.llBottom;
				default:
					return 0;
			}
		}
		/// <summary>
		/// Fills FLEDs[0] to FLEDs[15], one polygon per segment case, on a grid where FThick is the
		/// stroke, FHorz the inner width and FVert the height of each half. FLEDs needs sixteen
		/// entries, each holding at least six points.
		/// </summary>
		internal static void CreateLEDArray(ref TPoint[][] FLEDs, byte FThick, byte FHorz, byte FVert)
		{
			TLMDLEDLights LightNum;

			for (LightNum=TLMDLEDLights.llTop;LightNum <= TLMDLEDLights.llPointBottom;LightNum += 1)
			{
				switch (LightNum)
				{
					case TLMDLEDLights.llTop:
						// Top bar starts 2*FThick in and FThick down with half-height FThick/2;
						// with FThick=4 and FHorz=20 it spans x 8..32, meeting the left vertical
						// at x 4..8 and the right one at 32..36.
						GetSinglePoints(0, 2 * FThick, FThick, FHorz, FThick >>> 1, ref FLEDs[0], 0);
						break;
					case TLMDLEDLights.llTopLeft:
						GetSinglePoints(1, FThick, 2 * FThick, FThick >>> 1, FVert, ref FLEDs[1], 0);
						break;
					case TLMDLEDLights.llTopRight:
						GetSinglePoints(1, 3 * FThick + FHorz, 2 * FThick, FThick >>> 1, FVert, ref FLEDs[2], 0);
						break;
					case TLMDLEDLights.llMiddle:
						// Top verticals start at y=2*FThick and are FVert+2*(FThick/2) tall, so
						// the middle bar sits at 3*FThick+FVert; the bottom verticals and bar step
						// down by the same amounts.
						GetSinglePoints(0, 2 * FThick, 3 * FThick + FVert, FHorz, FThick >>> 1, ref FLEDs[3], 0);
						break;
					case TLMDLEDLights.llBottomLeft:
						GetSinglePoints(1, FThick, 4 * FThick + FVert, FThick >>> 1, FVert, ref FLEDs[4], 0);
						break;
					case TLMDLEDLights.llBottomRight:
						GetSinglePoints(1, 3 * FThick + FHorz, 4 * FThick + FVert, FThick >>> 1, FVert, ref FLEDs[5], 0);
						break;
					case TLMDLEDLights.llBottom:
						GetSinglePoints(0, 2 * FThick, 5 * FThick + 2 * FVert, FHorz, FThick >>> 1, ref FLEDs[6], 0);
						break;
					case TLMDLEDLights.llInTopMiddle:
						// The shift binds looser than + and *, so this is (4*FThick+FHorz)/2. With
						// FThick=4 and FHorz=20 that is 18, and a bar 4 wide spans 18..22, centred
						// under the top bar's 8..32.
						GetSinglePoints(1, 4 * FThick + FHorz >>> 1, 2 * FThick, FThick >>> 1, FVert, ref FLEDs[7], 0);
						break;
					case TLMDLEDLights.llInBottomMiddle:
						GetSinglePoints(1, 4 * FThick + FHorz >>> 1, 4 * FThick + FVert, FThick >>> 1, FVert, ref FLEDs[8], 0);
						break;
					case TLMDLEDLights.llInTopLeft:
						// Upper-left diagonal starts half a stroke left of the centre value at
						// y=2*FThick+FVert and runs up and left; both extents shrink by FThick, so
						// with the example sizes it runs from x 16 to 10, short of the left bar.
						GetSinglePoints(2, (4 * FThick + FHorz >>> 1) - (FThick >>> 1), 2 * FThick + FVert, -(FHorz >>> 1) + FThick, -FVert + FThick, ref FLEDs[9], FThick);
						break;
					case TLMDLEDLights.llInTopRight:
						// Right-hand diagonals start 1.5*FThick right of the centre value, rounded
						// to even (FThick=4 gives 18+6=24), and run right by FHorz/2-FThick.
						GetSinglePoints(2, (int)((long)(uint)(4 * FThick + FHorz >>> 1) + (long)(Math.Round(1.5m * (decimal)FThick))), 2 * FThick + FVert, (FHorz >>> 1) - FThick, -FVert + FThick, ref FLEDs[10], FThick);
						break;
					case TLMDLEDLights.llInBottomLeft:
						// Lower diagonals start at y=5*FThick+FVert and run down by FVert-FThick,
						// ending FThick above the bottom bar's row.
						GetSinglePoints(2, (4 * FThick + FHorz >>> 1) - (FThick >>> 1), 5 * FThick + FVert, -(FHorz >>> 1) + FThick, FVert - FThick, ref FLEDs[11], FThick);
						break;
					case TLMDLEDLights.llInBottomRight:
						GetSinglePoints(2, (int)((long)(uint)(4 * FThick + FHorz >>> 1) + (long)(Math.Round(1.5m * (decimal)FThick))), 5 * FThick + FVert, (FHorz >>> 1) - FThick, FVert - FThick, ref FLEDs[12], FThick);
						break;
					case TLMDLEDLights.llPointMiddle:
						// Dots are FThick-sized squares whose left edge is one pixel left of the
						// centre value, placed on the middle bar's row, at y=FThick, or on the
						// bottom bar's row.
						GetSinglePoints(3, (4 * FThick + FHorz >>> 1) - 1, 3 * FThick + FVert, FThick, FThick, ref FLEDs[13], FThick);
						break;
					case TLMDLEDLights.llPointTop:
						GetSinglePoints(3, (4 * FThick + FHorz >>> 1) - 1, FThick, FThick, FThick, ref FLEDs[14], FThick);
						break;
					case TLMDLEDLights.llPointBottom:
						GetSinglePoints(3, (4 * FThick + FHorz >>> 1) - 1, 5 * FThick + 2 * FVert, FThick, FThick, ref FLEDs[15], FThick);
						break;
				}
			}
		}
		/// <summary>
		/// Registers Finalization with the runtime's finalization handlers and then creates the
		/// brush, so LEDBrush exists before any GetLEDBrushBitmap call.
		/// </summary>
		static Unit()
		{
			Borland.Delphi.System.Unit.finalization_procs+=new Borland.Delphi.System._FinalizeHandler(Finalization);
			InitLEDBrush();
		}

		public static void Finalization()
		{
			LEDBrush.Free();
		}

		/// <summary>
		/// The 8x8 size matches the 0..7 loops in GetLEDBrushBitmap; no pixels are set here,
		/// painting happens there.
		/// </summary>
		public static void InitLEDBrush()
		{
			LEDBrush = new global::Borland.Vcl.Graphics.TBitmap();
			LEDBrush.Width = 8;
			LEDBrush.Height = 8;
		}
	}
}
