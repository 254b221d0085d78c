/*
 * Builds GDI regions for a set of outline shapes and draws matching bordered frames on a VCL
 * canvas. Create...Rgn functions turn a rectangle into polygon vertices or ellipse boxes, join any
 * temporary regions with CombineRgn and delete them, and return one region for the caller to own.
 * Frame... functions swap the up and down colours for lowered styles, then by style draw a single
 * outline, a two-tone bevel, an outline plus inset bevel, or an etched pair. Nose and bubble
 * helpers shrink the rectangle by ref before the body is read from it, so that call order matters.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORPointList;
using System;
using System.Runtime.InteropServices;

namespace ZALNETOR.Vcl.ZALNETORRegion {
    /// <summary>
    /// Static container for the shape functions. It has no fields, so every method works only from
    /// its arguments and the canvas it is given.
    /// </summary>
    public class Unit {
        /// <summary>
        /// Runs the class constructors of the listed units first, in the order written, so their
        /// static set-up is done before Initialization and before any shape function here is used.
        /// RunClassConstructor does nothing for a type whose static constructor has already run.
        /// </summary>
        static Unit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORObject.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORRegionMask.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORRgnShadow.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORPointList.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Types.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORClass.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORShadow.Unit).TypeHandle);
            Initialization();
        }
        /// <summary>
        /// Swaps two colours in place. The lowered styles use it to exchange the light and dark
        /// edge colours, and the etched styles use it to trade the single-line colour with the dark
        /// colour before drawing.
        /// </summary>
        internal static void ZALNETORChangeColors(ref TColor col1, ref TColor col2) {
            var t = col1;
            col1 = col2;
            col2 = t;
        }
        /// <summary>
        /// Returns a four-point diamond whose vertices are the midpoints of aRect's edges, in the
        /// order top, left, bottom, right. For aRect (10,20,110,80) the points are (60,20),
        /// (10,50), (60,80) and (110,50). Integer division truncates, so with a width of 101 the
        /// top and bottom vertices sit 50 pixels right of Left.
        /// </summary>
        [return: Borland.Vcl.Windows.HRGN()]
        public static uint ZALNETORCreateDiamondRgn(TRect aRect) {
            var p = new TPoint[4];
            p[0] = Borland.Vcl.Types.Unit.Point(aRect.Left + ((aRect.Right - aRect.Left) / 2), aRect.Top);
            p[1] = Borland.Vcl.Types.Unit.Point(aRect.Left, aRect.Top + ((aRect.Bottom - aRect.Top) / 2));
            p[2] = Borland.Vcl.Types.Unit.Point(aRect.Left + ((aRect.Right - aRect.Left) / 2), aRect.Bottom);
            p[3] = Borland.Vcl.Types.Unit.Point(aRect.Right, aRect.Top + ((aRect.Bottom - aRect.Top) / 2));
            // The new region belongs to the caller, who frees it with DeleteObject; the count
            // passed must equal the filled entries of p, here 4.
            return Borland.Vcl.Windows.Unit.CreatePolygonRgn(p, 4, Borland.Vcl.Windows.Unit.ALTERNATE);
        }
        /// <summary>
        /// Returns a ten-point star whose vertices alternate between outer tips and inner corners,
        /// placed at fixed fractions of the width and height. The same fractions are repeated in
        /// BuildStarPoints, so the frame drawn by ZALNETORFrameStarRgn lines up with this region
        /// only while both lists stay equal.
        /// </summary>
        [return: Borland.Vcl.Windows.HRGN()]
        public static uint ZALNETORCreateStarRgn(TRect aRect) {
            var p = new TPoint[10];
            p[0] = Borland.Vcl.Types.Unit.Point(aRect.Left + ((aRect.Right - aRect.Left) / 2), aRect.Top);
            // Worked example for aRect (0,0,100,100): the points come out as (50,0), (65,38),
            // (100,38), (70,60), (85,100), (50,75), (15,100), (30,60), (0,38) and (35,38).
            // Math.Round uses banker's rounding, so a product landing exactly on .5 goes to the
            // even integer.
            p[1] = Borland.Vcl.Types.Unit.Point(aRect.Left + (int)Math.Round(0.65 * (aRect.Right - aRect.Left)), aRect.Top + (int)Math.Round(0.38 * (aRect.Bottom - aRect.Top)));
            p[2] = Borland.Vcl.Types.Unit.Point(aRect.Right, aRect.Top + (int)Math.Round(0.38 * (aRect.Bottom - aRect.Top)));
            p[3] = Borland.Vcl.Types.Unit.Point(aRect.Left + (int)Math.Round(0.7 * (aRect.Right - aRect.Left)), aRect.Top + (int)Math.Round(0.6 * (aRect.Bottom - aRect.Top)));
            p[4] = Borland.Vcl.Types.Unit.Point(aRect.Left + (int)Math.Round(0.85 * (aRect.Right - aRect.Left)), aRect.Bottom);
            p[5] = Borland.Vcl.Types.Unit.Point(aRect.Left + ((aRect.Right - aRect.Left) / 2), aRect.Top + (int)Math.Round(0.75 * (aRect.Bottom - aRect.Top)));
            p[6] = Borland.Vcl.Types.Unit.Point(aRect.Left + (int)Math.Round(0.15 * (aRect.Right - aRect.Left)), aRect.Bottom);
            p[7] = Borland.Vcl.Types.Unit.Point(aRect.Left + (int)Math.Round(0.3 * (aRect.Right - aRect.Left)), aRect.Top + (int)Math.Round(0.6 * (aRect.Bottom - aRect.Top)));
            p[8] = Borland.Vcl.Types.Unit.Point(aRect.Left, aRect.Top + (int)Math.Round(0.38 * (aRect.Bottom - aRect.Top)));
            p[9] = Borland.Vcl.Types.Unit.Point(aRect.Left + (int)Math.Round(0.35 * (aRect.Right - aRect.Left)), aRect.Top + (int)Math.Round(0.38 * (aRect.Bottom - aRect.Top)));
            // As with the other polygon shapes, the count passed to CreatePolygonRgn must equal
            // the filled entries of p, here 10.
            return Borland.Vcl.Windows.Unit.CreatePolygonRgn(p, 10, Borland.Vcl.Windows.Unit.ALTERNATE);
        }
        /// <summary>
        /// Returns an eight-point octagon that cuts each corner of aRect at one third of the width
        /// and height. The vertex list starts at the right end of the top edge and runs
        /// counterclockwise on screen: top edge, left edge, bottom edge, right edge.
        /// </summary>
        [return: Borland.Vcl.Windows.HRGN()]
        public static uint ZALNETORCreateOctagonRgn(TRect aRect) {
            var p = new TPoint[8];
            // The shift doubles the truncated third, so for a width of 100 the top edge runs from
            // Left+66 back to Left+33; a width of 101 also gives 66 rather than 67, because the
            // third is truncated before doubling.
            p[0] = Borland.Vcl.Types.Unit.Point(aRect.Left + (((aRect.Right - aRect.Left) / 3) << 1), aRect.Top);
            p[1] = Borland.Vcl.Types.Unit.Point(aRect.Left + ((aRect.Right - aRect.Left) / 3), aRect.Top);
            p[2] = Borland.Vcl.Types.Unit.Point(aRect.Left, aRect.Top + ((aRect.Bottom - aRect.Top) / 3));
            p[3] = Borland.Vcl.Types.Unit.Point(aRect.Left, aRect.Top + (((aRect.Bottom - aRect.Top) / 3) << 1));
            p[4] = Borland.Vcl.Types.Unit.Point(aRect.Left + ((aRect.Right - aRect.Left) / 3), aRect.Bottom);
            p[5] = Borland.Vcl.Types.Unit.Point(aRect.Left + (((aRect.Right - aRect.Left) / 3) << 1), aRect.Bottom);
            p[6] = Borland.Vcl.Types.Unit.Point(aRect.Right, aRect.Top + (((aRect.Bottom - aRect.Top) / 3) << 1));
            p[7] = Borland.Vcl.Types.Unit.Point(aRect.Right, aRect.Top + ((aRect.Bottom - aRect.Top) / 3));
            return Borland.Vcl.Windows.Unit.CreatePolygonRgn(p, 8, Borland.Vcl.Windows.Unit.ALTERNATE);
        }
        /// <summary>
        /// Returns a six-point hexagon with a vertex at the middle of the top and bottom edges and
        /// vertical sides between one quarter and three quarters of the height. For aRect
        /// (0,0,80,100) the points are (40,0), (0,25), (0,75), (40,100), (80,75) and (80,25).
        /// </summary>
        [return: Borland.Vcl.Windows.HRGN()]
        public static uint ZALNETORCreateCombRgn(TRect aRect) {
            var p = new TPoint[6];
            p[0] = Borland.Vcl.Types.Unit.Point(aRect.Left + ((aRect.Right - aRect.Left) / 2), aRect.Top);
            p[1] = Borland.Vcl.Types.Unit.Point(aRect.Left, aRect.Top + ((aRect.Bottom - aRect.Top) / 4));
            // The quarter is truncated before multiplying by three, so a height of 10 puts this
            // vertex at Top+6, not Top+7.
            p[2] = Borland.Vcl.Types.Unit.Point(aRect.Left, aRect.Top + (((aRect.Bottom - aRect.Top) / 4) * 3));
            p[3] = Borland.Vcl.Types.Unit.Point(aRect.Left + ((aRect.Right - aRect.Left) / 2), aRect.Bottom);
            p[4] = Borland.Vcl.Types.Unit.Point(aRect.Right, aRect.Top + (((aRect.Bottom - aRect.Top) / 4) * 3));
            p[5] = Borland.Vcl.Types.Unit.Point(aRect.Right, aRect.Top + ((aRect.Bottom - aRect.Top) / 4));
            return Borland.Vcl.Windows.Unit.CreatePolygonRgn(p, 6, Borland.Vcl.Windows.Unit.ALTERNATE);
        }
        /// <summary>
        /// Builds the round shield by subtracting pieces from one large ellipse: two small ellipses
        /// centred on the top corners carve notches, then a rectangle removes a strip above y = 0.
        /// Positions come only from the width and height, so the shape is placed relative to (0,0),
        /// not to aRect's top-left corner.
        /// </summary>
        [return: Borland.Vcl.Windows.HRGN()]
        public static uint ZALNETORCreateRoundShieldRgn(TRect aRect) {
            uint Result;
            var w = aRect.Right - aRect.Left;
            var h = aRect.Bottom - aRect.Top;
            // The box runs from y = h up to y = -(h - h/5); for h = 100 it spans y = -80 to 100,
            // so its centre sits at y = 10.
            uint rgn1 = Borland.Vcl.Windows.Unit.CreateEllipticRgn(0, h, w, -(h - (h / 5)));
            // Notch ellipse centred on (0,0), reaching w/2 across and h/5 up and down; for w = 80
            // and h = 100 its box is (-40,-20) to (40,20). Mode 4 in CombineRgn takes rgn2 out of
            // rgn1 and stores the result in rgn1.
            uint rgn2 = Borland.Vcl.Windows.Unit.CreateEllipticRgn(-w / 2, -h / 5, w / 2, +h / 5);
            Borland.Vcl.Windows.Unit.CombineRgn(rgn1, rgn1, rgn2, 4);
            // rgn1 no longer depends on the rgn2 handle once CombineRgn returns, so each temporary
            // is deleted at once and the variable is reused for the next piece.
            Borland.Vcl.Windows.Unit.DeleteObject(rgn2);
            // Second notch, the mirror of the first, centred on (w,0).
            rgn2 = Borland.Vcl.Windows.Unit.CreateEllipticRgn((w / 2), -h / 5, w + (w / 2), +h / 5);
            Borland.Vcl.Windows.Unit.CombineRgn(rgn1, rgn1, rgn2, 4);
            Borland.Vcl.Windows.Unit.DeleteObject(rgn2);
            // Removes the band from y = -40 to y = 0 across the full width, a fixed 40 units
            // whatever h is.
            rgn2 = Borland.Vcl.Windows.Unit.CreateRectRgn(0, -40, w, 0);
            Borland.Vcl.Windows.Unit.CombineRgn(rgn1, rgn1, rgn2, 4);
            Borland.Vcl.Windows.Unit.DeleteObject(rgn2);
            // rgn1 is the only handle still alive; the caller owns it and frees it with
            // DeleteObject.
            Result = rgn1;
            return Result;
        }
        /// <summary>
        /// Builds the sharp shield: the overlap of two tall ellipses forms a pointed lens spanning
        /// x = 0 to w, then the same two corner notches and the same 40-unit band as the round
        /// shield are removed. Like the round shield, it ignores aRect.Left and aRect.Top and
        /// places the shape at the origin.
        /// </summary>
        [return: Borland.Vcl.Windows.HRGN()]
        public static uint ZALNETORCreateSharpShieldRgn(TRect aRect) {
            uint Result;
            var w = aRect.Right - aRect.Left;
            uint rgn1;
            var h = aRect.Bottom - aRect.Top;
            // (-h << 3) / 7 is -8h/7 truncated; for h = 70 both ellipses run from y = -80 to 80.
            // This one is centred on x = 0 with half-width w, the next on x = w, so their overlap
            // is a lens whose two curved sides meet at x = w/2 above and below.
            rgn1 = Borland.Vcl.Windows.Unit.CreateEllipticRgn(-w, (-h << 3) / 7, w, (h << 3) / 7);
            uint rgn2 = Borland.Vcl.Windows.Unit.CreateEllipticRgn(0, (-h << 3) / 7, 2 * w, (h << 3) / 7);
            // Mode 1 keeps only the area common to both ellipses and stores it in rgn1.
            Borland.Vcl.Windows.Unit.CombineRgn(rgn1, rgn1, rgn2, 1);
            Borland.Vcl.Windows.Unit.DeleteObject(rgn2);
            // From here on the steps match ZALNETORCreateRoundShieldRgn: two notch ellipses and
            // the top band are subtracted with mode 4.
            rgn2 = Borland.Vcl.Windows.Unit.CreateEllipticRgn(-w / 2, -h / 5, w / 2, +h / 5);
            Borland.Vcl.Windows.Unit.CombineRgn(rgn1, rgn1, rgn2, 4);
            Borland.Vcl.Windows.Unit.DeleteObject(rgn2);
            rgn2 = Borland.Vcl.Windows.Unit.CreateEllipticRgn((w / 2), -h / 5, w + (w / 2), +h / 5);
            Borland.Vcl.Windows.Unit.CombineRgn(rgn1, rgn1, rgn2, 4);
            Borland.Vcl.Windows.Unit.DeleteObject(rgn2);
            rgn2 = Borland.Vcl.Windows.Unit.CreateRectRgn(0, -40, w, 0);
            Borland.Vcl.Windows.Unit.CombineRgn(rgn1, rgn1, rgn2, 4);
            Borland.Vcl.Windows.Unit.DeleteObject(rgn2);
            Result = rgn1;
            return Result;
        }
        /// <summary>
        /// Shrinks aRect by ns on the two sides nearest the nose corner and fills p[0..2] with a
        /// triangle: p[0] is the tip and p[1], p[2] lie on the shrunken edge. off moves the
        /// triangle's base along that edge away from the corner, and d is the base length. p must
        /// hold at least three points; a Pos matched by no case leaves aRect and p untouched.
        /// </summary>
        internal static void ZALNETORBuildUpNose(ref TRect aRect, int ns, TLMDExtPos Pos, int off, params TPoint[] p) {
            // The first word of the position names the edge the nose sits on and the second the
            // end of that edge. Either way the rectangle gives up ns on both sides that meet at
            // that corner, so the tip p[0] lands exactly on the original corner.
            switch (Pos) {
                case TLMDExtPos.epLeftTop:
                case TLMDExtPos.epTopLeft:
                case TLMDExtPos.epTopRight:
                case TLMDExtPos.epRightTop:
                    aRect.Top = aRect.Top + ns;
                    break;
                case TLMDExtPos.epRightBottom:
                case TLMDExtPos.epBottomRight:
                case TLMDExtPos.epBottomLeft:
                case TLMDExtPos.epLeftBottom:
                    aRect.Bottom = aRect.Bottom - ns;
                    break;
            }
            switch (Pos) {
                case TLMDExtPos.epTopLeft:
                case TLMDExtPos.epBottomLeft:
                case TLMDExtPos.epLeftBottom:
                case TLMDExtPos.epLeftTop:
                    aRect.Left = aRect.Left + ns;
                    break;
                case TLMDExtPos.epTopRight:
                case TLMDExtPos.epRightTop:
                case TLMDExtPos.epRightBottom:
                case TLMDExtPos.epBottomRight:
                    aRect.Right = aRect.Right - ns;
                    break;
            }
            // d = round(sqrt(2·ns²)), the diagonal of an ns-by-ns square, used as the base length;
            // for ns = 10 it is round(14.14) = 14.
            var d = (int)Math.Round(Borland.Delphi.System.Unit.Sqrt(2 * (ns * ns)));
            switch (Pos) {
                // Worked example, epTopLeft with aRect (0,0,100,60), ns = 10, off = 5: aRect
                // becomes (10,10,100,60), p[0] = (0,0), p[1] = (15,10) and p[2] = (29,10).
                case TLMDExtPos.epTopLeft:
                    p[0] = Borland.Vcl.Types.Unit.Point(aRect.Left - ns, aRect.Top - ns);
                    p[1] = Borland.Vcl.Types.Unit.Point(aRect.Left + off, aRect.Top);
                    p[2] = Borland.Vcl.Types.Unit.Point(aRect.Left + d + off, aRect.Top);
                    break;
                // Right and bottom cases mirror the left and top ones, so off and d are subtracted
                // from Right or Bottom to keep the base on the edge.
                case TLMDExtPos.epTopRight:
                    p[0] = Borland.Vcl.Types.Unit.Point(aRect.Right + ns, aRect.Top - ns);
                    p[1] = Borland.Vcl.Types.Unit.Point(aRect.Right - off, aRect.Top);
                    p[2] = Borland.Vcl.Types.Unit.Point(aRect.Right - d - off, aRect.Top);
                    break;
                case TLMDExtPos.epRightTop:
                    p[0] = Borland.Vcl.Types.Unit.Point(aRect.Right + ns, aRect.Top - ns);
                    p[1] = Borland.Vcl.Types.Unit.Point(aRect.Right, aRect.Top + off);
                    p[2] = Borland.Vcl.Types.Unit.Point(aRect.Right, aRect.Top + d + off);
                    break;
                case TLMDExtPos.epRightBottom:
                    p[0] = Borland.Vcl.Types.Unit.Point(aRect.Right + ns, aRect.Bottom + ns);
                    p[1] = Borland.Vcl.Types.Unit.Point(aRect.Right, aRect.Bottom - off);
                    p[2] = Borland.Vcl.Types.Unit.Point(aRect.Right, aRect.Bottom - off - d);
                    break;
                case TLMDExtPos.epBottomRight:
                    p[0] = Borland.Vcl.Types.Unit.Point(aRect.Right + ns, aRect.Bottom + ns);
                    p[1] = Borland.Vcl.Types.Unit.Point(aRect.Right - off, aRect.Bottom);
                    p[2] = Borland.Vcl.Types.Unit.Point(aRect.Right - off - d, aRect.Bottom);
                    break;
                case TLMDExtPos.epBottomLeft:
                    p[0] = Borland.Vcl.Types.Unit.Point(aRect.Left - ns, aRect.Bottom + ns);
                    p[1] = Borland.Vcl.Types.Unit.Point(aRect.Left + off, aRect.Bottom);
                    p[2] = Borland.Vcl.Types.Unit.Point(aRect.Left + off + d, aRect.Bottom);
                    break;
                case TLMDExtPos.epLeftBottom:
                    p[0] = Borland.Vcl.Types.Unit.Point(aRect.Left - ns, aRect.Bottom + ns);
                    p[1] = Borland.Vcl.Types.Unit.Point(aRect.Left, aRect.Bottom - off);
                    p[2] = Borland.Vcl.Types.Unit.Point(aRect.Left, aRect.Bottom - off - d);
                    break;
                case TLMDExtPos.epLeftTop:
                    p[0] = Borland.Vcl.Types.Unit.Point(aRect.Left - ns, aRect.Top - ns);
                    p[1] = Borland.Vcl.Types.Unit.Point(aRect.Left, aRect.Top + off);
                    p[2] = Borland.Vcl.Types.Unit.Point(aRect.Left, aRect.Top + off + d);
                    break;
            }
        }
        /// <summary>
        /// Returns the shrunken rectangle united with the nose triangle, whose base starts 5 pixels
        /// from the cut corner. aRect is reduced by ZALNETORBuildUpNose before CreateRectRgn reads
        /// it, so the body ends ns short of the original corner on two sides and the tip reaches
        /// that corner.
        /// </summary>
        [return: Borland.Vcl.Windows.HRGN()]
        public static uint ZALNETORCreateNoseRectRgn(TRect aRect, int ns, TLMDExtPos Pos) {
            uint Result;
            var p = new TPoint[3];
            ZALNETORBuildUpNose(ref aRect, ns, Pos, 5, p);
            var rgn = Borland.Vcl.Windows.Unit.CreatePolygonRgn(p, 3, Borland.Vcl.Windows.Unit.ALTERNATE);
            var rgn1 = Borland.Vcl.Windows.Unit.CreateRectRgn(aRect.Left, aRect.Top, aRect.Right, aRect.Bottom);
            // Mode 2 unites the triangle with the rectangle in rgn1; the triangle handle is then
            // freed and only rgn1 goes back to the caller.
            Borland.Vcl.Windows.Unit.CombineRgn(rgn1, rgn1, rgn, 2);
            Borland.Vcl.Windows.Unit.DeleteObject(rgn);
            Result = rgn1;
            return Result;
        }
        /// <summary>
        /// Same as ZALNETORCreateNoseRectRgn but with a rounded-rectangle body, and the triangle's
        /// base is pushed along the edge by xround or yround instead of 5. CreateRoundRectRgn takes
        /// these as the width and height of the corner ellipse, so the curve uses half of that
        /// length along each edge and the base starts beyond it.
        /// </summary>
        [return: Borland.Vcl.Windows.HRGN()]
        public static uint ZALNETORCreateRoundNoseRectRgn(TRect aRect, int ns, int xround, int yround, [In] TLMDExtPos Pos) {
            uint Result;
            var p = new TPoint[3];
            var ndData = 5;
            // Noses on the top or bottom edge run along x and use xround as the offset; noses on
            // the left or right edge run along y and use yround. A Pos outside these cases keeps
            // the default of 5.
            switch (Pos) {
                case TLMDExtPos.epTopLeft:
                case TLMDExtPos.epTopRight:
                case TLMDExtPos.epBottomRight:
                case TLMDExtPos.epBottomLeft:
                    ndData = xround;
                    break;
                case TLMDExtPos.epLeftTop:
                case TLMDExtPos.epRightTop:
                case TLMDExtPos.epRightBottom:
                case TLMDExtPos.epLeftBottom:
                    ndData = yround;
                    break;
            }
            ZALNETORBuildUpNose(ref aRect, ns, Pos, ndData, p);
            var rgn = Borland.Vcl.Windows.Unit.CreatePolygonRgn(p, 3, Borland.Vcl.Windows.Unit.ALTERNATE);
            var rgn1 = Borland.Vcl.Windows.Unit.CreateRoundRectRgn(aRect.Left, aRect.Top, aRect.Right, aRect.Bottom, xround, yround);
            Borland.Vcl.Windows.Unit.CombineRgn(rgn1, rgn1, rgn, 2);
            Borland.Vcl.Windows.Unit.DeleteObject(rgn);
            Result = rgn1;
            return Result;
        }
        /// <summary>
        /// Shrinks aRect by ns exactly as ZALNETORBuildUpNose does, then fills p[0..bc+2] with
        /// circles spaced along a quarter arc of radius ns. Index 0 sits at the original corner and
        /// the index at 90 degrees at the shrunken body's corner, with diameters growing from 0
        /// along the way. The off argument is not read by this method.
        /// </summary>
        internal static void ZALNETORBuildUpBubbles(ref TRect aRect, int ns, int bc, [In] TLMDExtPos Pos, int off, params TLMDCircle[] p) {
            switch (Pos) {
                case TLMDExtPos.epLeftTop:
                case TLMDExtPos.epTopLeft:
                case TLMDExtPos.epTopRight:
                case TLMDExtPos.epRightTop:
                    aRect.Top = aRect.Top + ns;
                    break;
                case TLMDExtPos.epRightBottom:
                case TLMDExtPos.epBottomRight:
                case TLMDExtPos.epBottomLeft:
                case TLMDExtPos.epLeftBottom:
                    aRect.Bottom = aRect.Bottom - ns;
                    break;
            }
            switch (Pos) {
                case TLMDExtPos.epTopLeft:
                case TLMDExtPos.epBottomLeft:
                case TLMDExtPos.epLeftBottom:
                case TLMDExtPos.epLeftTop:
                    aRect.Left = aRect.Left + ns;
                    break;
                case TLMDExtPos.epTopRight:
                case TLMDExtPos.epRightTop:
                case TLMDExtPos.epRightBottom:
                case TLMDExtPos.epBottomRight:
                    aRect.Right = aRect.Right - ns;
                    break;
            }
            // From here bc holds the caller's bc + 1: the angle step is 90/bc degrees, so index bc
            // lands on 90 degrees, and the two divisions by bc - 1 below divide by the caller's
            // value.
            bc = bc + 1;
            // After both divisions dr = π·ns / (2·bc²) in terms of the caller's bc; for ns = 20
            // and bc = 3, dr ≈ 3.49, the growth of the diameter per index.
            var dr = Math.PI * 2 * ns / 4 / (bc - 1);
            dr = dr / (bc - 1);
            int ip;
            // Fills indices 0 to bc + 1 with the incremented bc, that is the caller's bc + 3
            // entries, so p must be at least that long.
            for (ip = 0; ip <= bc + 1; ip++) {
                // Multiplying by π/180 converts degrees to radians. For a caller's bc of 3 the
                // angles are 0, 22.5, 45, 67.5, 90 and 112.5 degrees for indices 0 to 5.
                var rab = 0.017453292519943295 * (90.0 / bc * ip);
                switch (Pos) {
                    case TLMDExtPos.epLeftTop:
                        // In every case rab = 0 gives the original corner, ns outside the body
                        // both ways, and rab = 90 degrees gives the shrunken body's corner, so the
                        // chain runs from the outer corner in to the body; the cases written with
                        // 1.57 reach these ends after rounding for ordinary sizes.
                        p[ip].X = aRect.Left - (int)Math.Round(Borland.Delphi.System.Unit.Cos(rab) * ns);
                        p[ip].Y = aRect.Top - ns + (int)Math.Round(Borland.Delphi.System.Unit.Sin(rab) * ns);
                        break;
                    case TLMDExtPos.epTopLeft:
                        p[ip].X = aRect.Left - ns + (int)Math.Round(Borland.Delphi.System.Unit.Cos(1.57 - rab) * ns);
                        p[ip].Y = aRect.Top - (int)Math.Round(Borland.Delphi.System.Unit.Sin(1.57 - rab) * ns);
                        break;
                    case TLMDExtPos.epTopRight:
                        p[ip].X = aRect.Right + ns - (int)Math.Round(Borland.Delphi.System.Unit.Cos(1.57 - rab) * ns);
                        p[ip].Y = aRect.Top - (int)Math.Round(Borland.Delphi.System.Unit.Sin(1.57 + rab) * ns);
                        break;
                    case TLMDExtPos.epRightTop:
                        p[ip].X = aRect.Right + (int)Math.Round(Borland.Delphi.System.Unit.Cos(rab) * ns);
                        p[ip].Y = aRect.Top - ns + (int)Math.Round(Borland.Delphi.System.Unit.Sin(rab) * ns);
                        break;
                    case TLMDExtPos.epRightBottom:
                        p[ip].X = aRect.Right + (int)Math.Round(Borland.Delphi.System.Unit.Cos(rab) * ns);
                        p[ip].Y = aRect.Bottom + ns - (int)Math.Round(Borland.Delphi.System.Unit.Sin(rab) * ns);
                        break;
                    case TLMDExtPos.epBottomRight:
                        p[ip].X = aRect.Right + ns - (int)Math.Round(Borland.Delphi.System.Unit.Cos(1.57 - rab) * ns);
                        p[ip].Y = aRect.Bottom + (int)Math.Round(Borland.Delphi.System.Unit.Sin(1.57 - rab) * ns);
                        break;
                    case TLMDExtPos.epBottomLeft:
                        p[ip].X = aRect.Left - ns + (int)Math.Round(Borland.Delphi.System.Unit.Cos(1.57 - rab) * ns);
                        p[ip].Y = aRect.Bottom + (int)Math.Round(Borland.Delphi.System.Unit.Sin(1.57 - rab) * ns);
                        break;
                    case TLMDExtPos.epLeftBottom:
                        p[ip].X = aRect.Left - (int)Math.Round(Borland.Delphi.System.Unit.Cos(rab) * ns);
                        p[ip].Y = aRect.Bottom + ns - (int)Math.Round(Borland.Delphi.System.Unit.Sin(rab) * ns);
                        break;
                }
                // Diameter grows linearly with the index: for ns = 20 and bc = 3 the drawn circles
                // get 0, 3, 7, 10 and 14, smallest at the outer corner and largest at the body
                // corner.
                p[ip].R = (int)Math.Round(dr * ip);
            }
        }
        /// <summary>
        /// Unites the bubble circles into one region and returns it. aRect comes back shrunk by bs,
        /// which the callers rely on when they build the body from it.
        /// </summary>
        [return: Borland.Vcl.Windows.HRGN()]
        internal static uint ZALNETORBuildUpBubbleRgn(ref TRect aRect, int bs, int bc, TLMDExtPos Pos) {
            // The union starts from a 1 by 1 region at (0,0), which stays part of the result.
            var rgn = Borland.Vcl.Windows.Unit.CreateRectRgn(0, 0, 1, 1);
            // Math.Max keeps a negative bc from giving a negative array length. The size bc+3
            // matches the indices ZALNETORBuildUpBubbles writes.
            TLMDCircle[] p = new TLMDCircle[Math.Max(bc + 3, 0)];
            ZALNETORBuildUpBubbles(ref aRect, bs, bc, Pos, 5, p);
            int i;
            int Last = bc + 1;
            // Uses circles 0 to bc+1. The extra circle that ZALNETORBuildUpBubbles fills at index
            // bc+2 is not drawn.
            for (i = 0; i <= Last; i++) {
                // Each circle's box is its centre plus or minus R/2, so R acts as the diameter;
                // with integer division an odd R such as 7 gives a box 6 wide.
                TLMDCircle rcp = p[i];
                var rgn1 = Borland.Vcl.Windows.Unit.CreateEllipticRgn(rcp.X - (rcp.R / 2), rcp.Y - (rcp.R / 2), rcp.X + (rcp.R / 2), rcp.Y + (rcp.R / 2));
                // Mode 2 adds the circle to the running union; the temporary is freed at once so
                // only one extra region handle exists at a time.
                Borland.Vcl.Windows.Unit.CombineRgn(rgn, rgn, rgn1, 2);
                Borland.Vcl.Windows.Unit.DeleteObject(rgn1);
            }
            return rgn;
        }
        /// <summary>
        /// Returns a rectangular body united with the bubble chain. The bubble region must be built
        /// first, because ZALNETORBuildUpBubbleRgn shrinks aRect by bs and the body rectangle is
        /// taken from the shrunken aRect.
        /// </summary>
        [return: Borland.Vcl.Windows.HRGN()]
        public static uint ZALNETORCreateThinkBubbleRgn(TRect aRect, int bs, int bc, TLMDExtPos Pos) {
            uint Result;
            var rgn1 = ZALNETORBuildUpBubbleRgn(ref aRect, bs, bc, Pos);
            var rgn = Borland.Vcl.Windows.Unit.CreateRectRgn(aRect.Left, aRect.Top, aRect.Right, aRect.Bottom);
            // After the union the bubble handle is freed; the returned handle belongs to the
            // caller.
            Borland.Vcl.Windows.Unit.CombineRgn(rgn, rgn, rgn1, 2);
            Borland.Vcl.Windows.Unit.DeleteObject(rgn1);
            Result = rgn;
            return Result;
        }
        /// <summary>
        /// Same as ZALNETORCreateThinkBubbleRgn with a rounded-rectangle body; roundx and roundy
        /// are the width and height of the corner ellipse given to CreateRoundRectRgn.
        /// </summary>
        [return: Borland.Vcl.Windows.HRGN()]
        public static uint ZALNETORCreateRoundThinkBubbleRgn(TRect aRect, int bs, int bc, TLMDExtPos Pos, int roundx, int roundy) {
            uint Result;
            var rgn1 = ZALNETORBuildUpBubbleRgn(ref aRect, bs, bc, Pos);
            var rgn = Borland.Vcl.Windows.Unit.CreateRoundRectRgn(aRect.Left, aRect.Top, aRect.Right, aRect.Bottom, roundx, roundy);
            Borland.Vcl.Windows.Unit.CombineRgn(rgn, rgn, rgn1, 2);
            Borland.Vcl.Windows.Unit.DeleteObject(rgn1);
            Result = rgn;
            return Result;
        }
        /// <summary>
        /// Same as ZALNETORCreateThinkBubbleRgn with an elliptic body filling the shrunken aRect.
        /// </summary>
        [return: Borland.Vcl.Windows.HRGN()]
        public static uint ZALNETORCreateEllipticThinkBubbleRgn(TRect aRect, int bs, int bc, TLMDExtPos Pos) {
            uint Result;
            var rgn1 = ZALNETORBuildUpBubbleRgn(ref aRect, bs, bc, Pos);
            var rgn = Borland.Vcl.Windows.Unit.CreateEllipticRgn(aRect.Left, aRect.Top, aRect.Right, aRect.Bottom);
            Borland.Vcl.Windows.Unit.CombineRgn(rgn, rgn, rgn1, 2);
            Borland.Vcl.Windows.Unit.DeleteObject(rgn1);
            Result = rgn;
            return Result;
        }
        /// <summary>
        /// Frames each bubble with ZALNETORFrameEllipticRgn, then removes its bounding box from the
        /// canvas clip region, so later drawing, such as the body frame the callers draw next,
        /// cannot paint over a bubble. The exclusions stay in the canvas clip after return. aRect
        /// comes back shrunk by bs through ZALNETORBuildUpBubbles.
        /// </summary>
        internal static void ZALNETORFrameBubbles(TCanvas aCanvas, ref TRect aRect, int bs, int bc, TLMDExtPos Pos, TColor colorUp, TColor colorDn, TColor colorSi, TLMDRegionBorderStyle style) {
            int i;
            var circles = new TLMDCircle[Math.Max(bc + 3, 0)];
            ZALNETORBuildUpBubbles(ref aRect, bs, bc, Pos, 5, circles);

            // Frames circles 0 to bc + 1, the same set ZALNETORBuildUpBubbleRgn unites, so the
            // outlines match the region.
            int loopEnd = bc + 1;
            
            for (i = 0; i <= loopEnd; i++) {
                var cir = circles[i];
                var r = Borland.Vcl.Types.Unit.Rect(
                    cir.X - cir.R / 2,
                    cir.Y - cir.R / 2,
                    cir.X + cir.R / 2,
                    cir.Y + cir.R / 2
                );
                ZALNETORFrameEllipticRgn(aCanvas, r, colorUp, colorDn, colorSi, style);
                // The bubble's own outline is drawn before its box is excluded, so it shows in
                // full, while any later bubble overlapping that box is clipped there.
                Borland.Vcl.Windows.Unit.ExcludeClipRect(aCanvas.Handle, r.Left, r.Top, r.Right, r.Bottom);
            }
        }
        /// <summary>
        /// Draws the bubble frames first, which shrinks aRect by bs and clips out each bubble's
        /// box, then frames the shrunken rectangle, so the body edge sits where the body region
        /// does and skips the bubble boxes.
        /// </summary>
        public static void ZALNETORFrameThinkBubbleRgn(TCanvas aCanvas, TRect aRect, int bs, int bc, TLMDExtPos Pos, TColor colorUp, TColor colorDn, TColor colorSi, TLMDRegionBorderStyle style) {
            ZALNETORFrameBubbles(aCanvas, ref aRect, bs, bc, Pos, colorUp, colorDn, colorSi, style);
            ZALNETORFrameRectRgn(aCanvas, aRect, colorUp, colorDn, colorSi, style);
        }
        /// <summary>
        /// Round-rectangle variant of ZALNETORFrameThinkBubbleRgn; roundx and roundy reach
        /// ZALNETORFrameRoundRectRgn as RX and RY.
        /// </summary>
        public static void ZALNETORFrameRoundThinkBubbleRgn(TCanvas aCanvas, TRect aRect, int bs, int bc, TLMDExtPos Pos, int roundx, int roundy, TColor colorUp, TColor colorDn, TColor colorSi, TLMDRegionBorderStyle style) {
            ZALNETORFrameBubbles(aCanvas, ref aRect, bs, bc, Pos, colorUp, colorDn, colorSi, style);
            ZALNETORFrameRoundRectRgn(aCanvas, aRect, colorUp, colorDn, colorSi, style, roundx, roundy);
        }
        /// <summary>
        /// Elliptic variant of ZALNETORFrameThinkBubbleRgn; the ellipse is framed in the shrunken
        /// aRect.
        /// </summary>
        public static void ZALNETORFrameEllipticThinkBubbleRgn(TCanvas aCanvas, TRect aRect, int bs, int bc, TLMDExtPos Pos, TColor colorUp, TColor colorDn, TColor colorSi, TLMDRegionBorderStyle style) {
            ZALNETORFrameBubbles(aCanvas, ref aRect, bs, bc, Pos, colorUp, colorDn, colorSi, style);
            ZALNETORFrameEllipticRgn(aCanvas, aRect, colorUp, colorDn, colorSi, style);
        }
        /// <summary>
        /// Frames the body of a nose rectangle with a gap where the nose joins it.
        /// ZALNETORBuildUpNose shrinks aRect and supplies the base points p[1] and p[2]; a box
        /// around the base, padded by 2, is cut from the clip before the rectangle frame is drawn,
        /// and the earlier clip is put back afterwards. Only the body frame is drawn.
        /// </summary>
        internal static void ZALNETORFrameNoseRectRgn(TCanvas aCanvas, TRect aRect, int ns, TLMDExtPos Pos, TColor colorUp, TColor colorDn, TColor colorSi, TLMDRegionBorderStyle style) {
            var p = new TPoint[3];
            ZALNETORBuildUpNose(ref aRect, ns, Pos, 5, p);
            // A holder region for GetClipRgn to copy the current clip into; it is deleted at the
            // end whether or not a clip existed.
            var clip = Borland.Vcl.Windows.Unit.CreateRectRgn(0, 0, 0, 0);
            // GetClipRgn returns 1 and copies the clip into clip when the device context has a
            // clip region, 0 when it has none, and -1 on error.
            var hasClip = Borland.Vcl.Windows.Unit.GetClipRgn(aCanvas.Handle, clip);
            Borland.Vcl.Windows.Unit.ExcludeClipRect(aCanvas.Handle, p[1].X - 2, p[1].Y - 2, p[2].X + 2, p[2].Y + 2);
            ZALNETORFrameRectRgn(aCanvas, aRect, colorUp, colorDn, colorSi, style);
            // Restores the saved clip when there was one; otherwise selecting 0 removes clipping,
            // which also drops the exclusion made above.
            if (hasClip > 0) Borland.Vcl.Windows.Unit.SelectClipRgn(aCanvas.Handle, clip);
            else Borland.Vcl.Windows.Unit.SelectClipRgn(aCanvas.Handle, 0);
            Borland.Vcl.Windows.Unit.DeleteObject(clip);
        }
        /// <summary>
        /// Round-rectangle version of ZALNETORFrameNoseRectRgn. The base is offset by xround or
        /// yround exactly as in ZALNETORCreateRoundNoseRectRgn, so the gap lines up with that
        /// region.
        /// </summary>
        internal static void ZALNETORFrameRoundNoseRectRgn(TCanvas aCanvas, TRect aRect, int ns, TLMDExtPos Pos, int xround, int yround, TColor colorUp, TColor colorDn, TColor colorSi, TLMDRegionBorderStyle style) {
            var p = new TPoint[3];
            var ndData = 5;
            switch (Pos) {
                case TLMDExtPos.epTopLeft:
                case TLMDExtPos.epTopRight:
                case TLMDExtPos.epBottomRight:
                case TLMDExtPos.epBottomLeft:
                    ndData = xround;
                    break;
                case TLMDExtPos.epLeftTop:
                case TLMDExtPos.epRightTop:
                case TLMDExtPos.epRightBottom:
                case TLMDExtPos.epLeftBottom:
                    ndData = yround;
                    break;
            }
            ZALNETORBuildUpNose(ref aRect, ns, Pos, ndData, p);
            var clip = Borland.Vcl.Windows.Unit.CreateRectRgn(0, 0, 0, 0);
            var hasClip = Borland.Vcl.Windows.Unit.GetClipRgn(aCanvas.Handle, clip);
            // The box around the base is padded by 4 here against 2 for the plain nose rectangle;
            // the bevelled styles of the frame drawn next use a 4-pixel pen for the lower and
            // right edges.
            Borland.Vcl.Windows.Unit.ExcludeClipRect(aCanvas.Handle, p[1].X - 4, p[1].Y - 4, p[2].X + 4, p[2].Y + 4);
            ZALNETORFrameRoundRectRgn(aCanvas, aRect, colorUp, colorDn, colorSi, style, xround, yround);
            if (hasClip > 0) Borland.Vcl.Windows.Unit.SelectClipRgn(aCanvas.Handle, clip);
            else Borland.Vcl.Windows.Unit.SelectClipRgn(aCanvas.Handle, 0);
            Borland.Vcl.Windows.Unit.DeleteObject(clip);
        }
        
        /// <summary>
        /// Fills the four diamond vertices from state.aRect with the formulas of
        /// ZALNETORCreateDiamondRgn; state.Points must already hold at least four entries.
        /// </summary>
        internal static void BuildDiamondPoints([In] ref PolygonFlatState state) {
            state.Points[0] = Borland.Vcl.Types.Unit.Point(state.aRect.Left + ((state.aRect.Right - state.aRect.Left) / 2), state.aRect.Top);
            state.Points[1] = Borland.Vcl.Types.Unit.Point(state.aRect.Left, state.aRect.Top + ((state.aRect.Bottom - state.aRect.Top) / 2));
            state.Points[2] = Borland.Vcl.Types.Unit.Point(state.aRect.Left + ((state.aRect.Right - state.aRect.Left) / 2), state.aRect.Bottom);
            state.Points[3] = Borland.Vcl.Types.Unit.Point(state.aRect.Right, state.aRect.Top + ((state.aRect.Bottom - state.aRect.Top) / 2));
        }
        
        /// <summary>
        /// Draws the diamond as two polylines sharing the left and right vertices: right to top to
        /// left in colorUp, then left to bottom to right in colorDn. It reads state.aRect directly,
        /// not state.Points, so an inset rectangle changes the drawing without rebuilding the
        /// points.
        /// </summary>
        internal static void DrawDiamondFrame([In] ref PolygonFlatState state) {
            state.aCanvas.Pen.Color = state.colorUp;
            state.aCanvas.MoveTo(state.aRect.Right, state.aRect.Top + ((state.aRect.Bottom - state.aRect.Top) / 2));
            state.aCanvas.LineTo(state.aRect.Left + ((state.aRect.Right - state.aRect.Left) / 2), state.aRect.Top);
            state.aCanvas.LineTo(state.aRect.Left, state.aRect.Top + ((state.aRect.Bottom - state.aRect.Top) / 2));
            state.aCanvas.Pen.Color = state.colorDn;
            state.aCanvas.LineTo(state.aRect.Left + ((state.aRect.Right - state.aRect.Left) / 2), state.aRect.Bottom);
            state.aCanvas.LineTo(state.aRect.Right, state.aRect.Top + ((state.aRect.Bottom - state.aRect.Top) / 2));
        }
        /// <summary>
        /// Frames the diamond inside aRect in the chosen style, using the state struct to pass
        /// canvas, rectangle, colours and points to the two helpers.
        /// </summary>
        public static void ZALNETORFrameDiamondRgn(TCanvas aCanvas, TRect aRect, TColor colorUp, TColor colorDn, TColor colorSi, TLMDRegionBorderStyle style) {
            PolygonFlatState state;
            state.colorDn = colorDn;
            state.colorUp = colorUp;
            state.aRect = aRect;
            state.aCanvas = aCanvas;
            state.Points = new TPoint[4];
            // Lowered styles swap the light and dark colours in state before any drawing, so the
            // same drawing code gives a sunken look. rbLoweredpsb is then handled by the bump
            // case, giving an outline plus a sunken bevel.
            switch (style) {
                case TLMDRegionBorderStyle.rbLowered:
                case TLMDRegionBorderStyle.rbSingleLowered:
                case TLMDRegionBorderStyle.rbLoweredpsb:
                    ZALNETORChangeColors(ref state.colorUp, ref state.colorDn);
                    break;
            }
            BuildDiamondPoints(ref state);
            switch (style) {
                case TLMDRegionBorderStyle.rbRaised:
                case TLMDRegionBorderStyle.rbLowered:
                    DrawDiamondFrame(ref state);
                    break;
                case TLMDRegionBorderStyle.rbSingle:
                    state.aCanvas.Pen.Color = colorSi;
                    // Polygon outlines the points with the pen in colorSi and fills the inside
                    // with the canvas's current brush.
                    state.aCanvas.Polygon(state.Points);
                    break;
                case TLMDRegionBorderStyle.rbBump:
                case TLMDRegionBorderStyle.rbLoweredpsb:
                    state.aCanvas.Pen.Color = colorSi;
                    state.aCanvas.Polygon(state.Points);
                    // Moves each side in by one pixel so the bevel sits just inside the colorSi
                    // outline; only aRect changes, which is enough because DrawDiamondFrame reads
                    // aRect.
                    Borland.Vcl.Windows.Unit.InflateRect(ref state.aRect, -1, -1);
                    DrawDiamondFrame(ref state);
                    break;
                case TLMDRegionBorderStyle.rbEtched:
                case TLMDRegionBorderStyle.rbEtchedpsb:
                    // Etched: colorSi and state.colorDn trade values, so the outer frame uses
                    // colorUp and the passed colorSi, and the inner line after the inset uses the
                    // passed colorDn. With colorUp white, colorDn grey and colorSi black, the
                    // outer lower half is black and the inner one grey.
                    ZALNETORChangeColors(ref colorSi, ref state.colorDn);
                    DrawDiamondFrame(ref state);
                    Borland.Vcl.Windows.Unit.InflateRect(ref state.aRect, -1, -1);
                    state.aCanvas.Pen.Color = colorSi;
                    // The inner line covers only the right-hand pair of edges, bottom vertex to
                    // right vertex to top vertex.
                    state.aCanvas.MoveTo(state.aRect.Left + ((state.aRect.Right - state.aRect.Left) / 2), state.aRect.Bottom);
                    state.aCanvas.LineTo(state.aRect.Right, state.aRect.Top + ((state.aRect.Bottom - state.aRect.Top) / 2));
                    state.aCanvas.LineTo(state.aRect.Left + ((state.aRect.Right - state.aRect.Left) / 2), state.aRect.Top);
                    break;
            }
        }
        
        /// <summary>
        /// Recomputes the ten star vertices from state.aRect with the fractions used in
        /// ZALNETORCreateStarRgn. Callers rebuild the points after each inset because DrawStarFrame
        /// reads state.Points.
        /// </summary>
        internal static void BuildStarPoints([In] ref PolygonDownState state) {
            state.Points[0] = Borland.Vcl.Types.Unit.Point(state.aRect.Left + ((state.aRect.Right - state.aRect.Left) / 2), state.aRect.Top);
            state.Points[1] = Borland.Vcl.Types.Unit.Point(state.aRect.Left + (int)Math.Round(0.65 * (state.aRect.Right - state.aRect.Left)), state.aRect.Top + (int)Math.Round(0.38 * (state.aRect.Bottom - state.aRect.Top)));
            state.Points[2] = Borland.Vcl.Types.Unit.Point(state.aRect.Right, state.aRect.Top + (int)Math.Round(0.38 * (state.aRect.Bottom - state.aRect.Top)));
            state.Points[3] = Borland.Vcl.Types.Unit.Point(state.aRect.Left + (int)Math.Round(0.7 * (state.aRect.Right - state.aRect.Left)), state.aRect.Top + (int)Math.Round(0.6 * (state.aRect.Bottom - state.aRect.Top)));
            state.Points[4] = Borland.Vcl.Types.Unit.Point(state.aRect.Left + (int)Math.Round(0.85 * (state.aRect.Right - state.aRect.Left)), state.aRect.Bottom);
            state.Points[5] = Borland.Vcl.Types.Unit.Point(state.aRect.Left + ((state.aRect.Right - state.aRect.Left) / 2), state.aRect.Top + (int)Math.Round(0.75 * (state.aRect.Bottom - state.aRect.Top)));
            state.Points[6] = Borland.Vcl.Types.Unit.Point(state.aRect.Left + (int)Math.Round(0.15 * (state.aRect.Right - state.aRect.Left)), state.aRect.Bottom);
            state.Points[7] = Borland.Vcl.Types.Unit.Point(state.aRect.Left + (int)Math.Round(0.3 * (state.aRect.Right - state.aRect.Left)), state.aRect.Top + (int)Math.Round(0.6 * (state.aRect.Bottom - state.aRect.Top)));
            state.Points[8] = Borland.Vcl.Types.Unit.Point(state.aRect.Left, state.aRect.Top + (int)Math.Round(0.38 * (state.aRect.Bottom - state.aRect.Top)));
            state.Points[9] = Borland.Vcl.Types.Unit.Point(state.aRect.Left + (int)Math.Round(0.35 * (state.aRect.Right - state.aRect.Left)), state.aRect.Top + (int)Math.Round(0.38 * (state.aRect.Bottom - state.aRect.Top)));
        }
        
        /// <summary>
        /// Walks the star outline from vertex 0 back to vertex 0 and picks a colour per edge: edges
        /// 0–1, 2–3, 4–5, 5–6 and 7–8 use colorDn; 1–2, 3–4, 6–7, 8–9 and 9–0 use colorUp.
        /// </summary>
        internal static void DrawStarFrame([In] ref PolygonDownState state) {
            state.aCanvas.Pen.Color = state.colorDn;
            state.aCanvas.MoveTo(state.Points[0].X, state.Points[0].Y);
            state.aCanvas.LineTo(state.Points[1].X, state.Points[1].Y);
            state.aCanvas.Pen.Color = state.colorUp;
            state.aCanvas.LineTo(state.Points[2].X, state.Points[2].Y);
            state.aCanvas.Pen.Color = state.colorDn;
            state.aCanvas.LineTo(state.Points[3].X, state.Points[3].Y);
            state.aCanvas.Pen.Color = state.colorUp;
            state.aCanvas.LineTo(state.Points[4].X, state.Points[4].Y);
            state.aCanvas.Pen.Color = state.colorDn;
            state.aCanvas.LineTo(state.Points[5].X, state.Points[5].Y);
            state.aCanvas.LineTo(state.Points[6].X, state.Points[6].Y);
            state.aCanvas.Pen.Color = state.colorUp;
            state.aCanvas.LineTo(state.Points[7].X, state.Points[7].Y);
            state.aCanvas.Pen.Color = state.colorDn;
            state.aCanvas.LineTo(state.Points[8].X, state.Points[8].Y);
            state.aCanvas.Pen.Color = state.colorUp;
            state.aCanvas.LineTo(state.Points[9].X, state.Points[9].Y);
            state.aCanvas.LineTo(state.Points[0].X, state.Points[0].Y);
        }
        /// <summary>
        /// Frames the star inside aRect in the chosen style, with the same colour swaps as the
        /// other polygon frames.
        /// </summary>
        public static void ZALNETORFrameStarRgn(TCanvas aCanvas, TRect aRect, TColor colorUp, TColor colorDn, TColor colorSi, TLMDRegionBorderStyle style) {
            PolygonDownState state;
            state.colorDn = colorDn;
            state.colorUp = colorUp;
            state.aRect = aRect;
            state.aCanvas = aCanvas;
            state.Points = new TPoint[10];
            switch (style) {
                case TLMDRegionBorderStyle.rbLowered:
                case TLMDRegionBorderStyle.rbSingleLowered:
                case TLMDRegionBorderStyle.rbLoweredpsb:
                    ZALNETORChangeColors(ref state.colorUp, ref state.colorDn);
                    break;
            }
            BuildStarPoints(ref state);
            switch (style) {
                case TLMDRegionBorderStyle.rbRaised:
                case TLMDRegionBorderStyle.rbLowered:
                    DrawStarFrame(ref state);
                    break;
                case TLMDRegionBorderStyle.rbSingle:
                    state.aCanvas.Pen.Color = colorSi;
                    state.aCanvas.Polygon(state.Points);
                    break;
                case TLMDRegionBorderStyle.rbBump:
                case TLMDRegionBorderStyle.rbLoweredpsb:
                    state.aCanvas.Pen.Color = colorSi;
                    state.aCanvas.Polygon(state.Points);
                    // The star is inset by 2 per side here and by 3 for the etched style, more
                    // than the 1 used by the diamond, octagon and comb frames.
                    Borland.Vcl.Windows.Unit.InflateRect(ref state.aRect, -2, -2);
                    BuildStarPoints(ref state);
                    DrawStarFrame(ref state);
                    break;
                case TLMDRegionBorderStyle.rbEtched:
                case TLMDRegionBorderStyle.rbEtchedpsb:
                    // Same colour trade as the other etched cases: the outer frame gets the passed
                    // colorSi in its dark edges, the inner line the passed colorDn.
                    ZALNETORChangeColors(ref colorSi, ref state.colorDn);
                    DrawStarFrame(ref state);
                    Borland.Vcl.Windows.Unit.InflateRect(ref state.aRect, -3, -3);
                    BuildStarPoints(ref state);
                    state.aCanvas.Pen.Color = colorSi;
                    // The inner etched line retraces only the edges DrawStarFrame draws in
                    // colorDn: 0–1, 2–3, 4–5–6 and 7–8; MoveTo lifts the pen between them.
                    state.aCanvas.MoveTo(state.Points[0].X, state.Points[0].Y);
                    state.aCanvas.LineTo(state.Points[1].X, state.Points[1].Y);
                    state.aCanvas.MoveTo(state.Points[2].X, state.Points[2].Y);
                    state.aCanvas.LineTo(state.Points[3].X, state.Points[3].Y);
                    state.aCanvas.MoveTo(state.Points[4].X, state.Points[4].Y);
                    state.aCanvas.LineTo(state.Points[5].X, state.Points[5].Y);
                    state.aCanvas.LineTo(state.Points[6].X, state.Points[6].Y);
                    state.aCanvas.MoveTo(state.Points[7].X, state.Points[7].Y);
                    state.aCanvas.LineTo(state.Points[8].X, state.Points[8].Y);
                    break;
            }
        }
        
        /// <summary>
        /// Recomputes the octagon vertices from state.aRect with the one-third cuts of
        /// ZALNETORCreateOctagonRgn.
        /// </summary>
        internal static void BuildOctagonPoints([In] ref PolygonRaisedState state) {
            state.Points[0] = Borland.Vcl.Types.Unit.Point(state.aRect.Left + (((state.aRect.Right - state.aRect.Left) / 3) << 1), state.aRect.Top);
            state.Points[1] = Borland.Vcl.Types.Unit.Point(state.aRect.Left + ((state.aRect.Right - state.aRect.Left) / 3), state.aRect.Top);
            state.Points[2] = Borland.Vcl.Types.Unit.Point(state.aRect.Left, state.aRect.Top + ((state.aRect.Bottom - state.aRect.Top) / 3));
            state.Points[3] = Borland.Vcl.Types.Unit.Point(state.aRect.Left, state.aRect.Top + (((state.aRect.Bottom - state.aRect.Top) / 3) << 1));
            state.Points[4] = Borland.Vcl.Types.Unit.Point(state.aRect.Left + ((state.aRect.Right - state.aRect.Left) / 3), state.aRect.Bottom);
            state.Points[5] = Borland.Vcl.Types.Unit.Point(state.aRect.Left + (((state.aRect.Right - state.aRect.Left) / 3) << 1), state.aRect.Bottom);
            state.Points[6] = Borland.Vcl.Types.Unit.Point(state.aRect.Right, state.aRect.Top + (((state.aRect.Bottom - state.aRect.Top) / 3) << 1));
            state.Points[7] = Borland.Vcl.Types.Unit.Point(state.aRect.Right, state.aRect.Top + ((state.aRect.Bottom - state.aRect.Top) / 3));
        }
        
        /// <summary>
        /// Starts at vertex 7 and draws to vertices 0 to 3 in colorUp: upper right cut, top edge,
        /// upper left cut and left edge. Vertices 4 to 7 follow in colorDn: lower left cut, bottom
        /// edge, lower right cut and right edge.
        /// </summary>
        internal static void DrawOctagonFrame([In] ref PolygonRaisedState state) {
            state.aCanvas.Pen.Color = state.colorUp;
            state.aCanvas.MoveTo(state.Points[7].X, state.Points[7].Y);
            int i;
            for (i = 0; i <= 3; i++) {
                state.aCanvas.LineTo(state.Points[i].X, state.Points[i].Y);
            }
            state.aCanvas.Pen.Color = state.colorDn;
            for (i = 4; i <= 7; i++) {
                state.aCanvas.LineTo(state.Points[i].X, state.Points[i].Y);
            }
        }
        /// <summary>
        /// Frames the octagon inside aRect in the chosen style, following the same style cases as
        /// the diamond frame.
        /// </summary>
        public static void ZALNETORFrameOctagonRgn(TCanvas aCanvas, TRect aRect, TColor colorUp, TColor colorDn, TColor colorSi, TLMDRegionBorderStyle style) {
            PolygonRaisedState state;
            state.colorDn = colorDn;
            state.colorUp = colorUp;
            state.aRect = aRect;
            state.aCanvas = aCanvas;
            state.Points = new TPoint[8];
            switch (style) {
                case TLMDRegionBorderStyle.rbLowered:
                case TLMDRegionBorderStyle.rbSingleLowered:
                case TLMDRegionBorderStyle.rbLoweredpsb:
                    ZALNETORChangeColors(ref state.colorUp, ref state.colorDn);
                    break;
            }
            BuildOctagonPoints(ref state);
            switch (style) {
                case TLMDRegionBorderStyle.rbRaised:
                case TLMDRegionBorderStyle.rbLowered:
                    DrawOctagonFrame(ref state);
                    break;
                case TLMDRegionBorderStyle.rbSingle:
                    state.aCanvas.Pen.Color = colorSi;
                    state.aCanvas.Polygon(state.Points);
                    break;
                case TLMDRegionBorderStyle.rbBump:
                case TLMDRegionBorderStyle.rbLoweredpsb:
                    state.aCanvas.Pen.Color = colorSi;
                    state.aCanvas.Polygon(state.Points);
                    // Inset by 1, then the points are rebuilt because DrawOctagonFrame reads
                    // state.Points rather than aRect.
                    Borland.Vcl.Windows.Unit.InflateRect(ref state.aRect, -1, -1);
                    BuildOctagonPoints(ref state);
                    DrawOctagonFrame(ref state);
                    break;
                case TLMDRegionBorderStyle.rbEtched:
                case TLMDRegionBorderStyle.rbEtchedpsb:
                    // Etched colour trade as in the other shapes: the outer dark half uses the
                    // passed colorSi, the inner line the passed colorDn.
                    ZALNETORChangeColors(ref colorSi, ref state.colorDn);
                    DrawOctagonFrame(ref state);
                    Borland.Vcl.Windows.Unit.InflateRect(ref state.aRect, -1, -1);
                    BuildOctagonPoints(ref state);
                    state.aCanvas.Pen.Color = colorSi;
                    // The inner line runs from vertex 3 through 4 to 7, the colorDn half of
                    // DrawOctagonFrame, one pixel in.
                    state.aCanvas.MoveTo(state.Points[3].X, state.Points[3].Y);
                    for (int i = 4; i <= 7; i++) {
                        state.aCanvas.LineTo(state.Points[i].X, state.Points[i].Y);
                    }
                    break;
            }
        }
        
        /// <summary>
        /// Recomputes the six comb vertices from state.aRect with the quarter-height formulas of
        /// ZALNETORCreateCombRgn.
        /// </summary>
        internal static void BuildCombPoints([In] ref PolygonUpState state) {
            state.Points[0] = Borland.Vcl.Types.Unit.Point(state.aRect.Left + ((state.aRect.Right - state.aRect.Left) / 2), state.aRect.Top);
            state.Points[1] = Borland.Vcl.Types.Unit.Point(state.aRect.Left, state.aRect.Top + ((state.aRect.Bottom - state.aRect.Top) / 4));
            state.Points[2] = Borland.Vcl.Types.Unit.Point(state.aRect.Left, state.aRect.Top + (((state.aRect.Bottom - state.aRect.Top) / 4) * 3));
            state.Points[3] = Borland.Vcl.Types.Unit.Point(state.aRect.Left + ((state.aRect.Right - state.aRect.Left) / 2), state.aRect.Bottom);
            state.Points[4] = Borland.Vcl.Types.Unit.Point(state.aRect.Right, state.aRect.Top + (((state.aRect.Bottom - state.aRect.Top) / 4) * 3));
            state.Points[5] = Borland.Vcl.Types.Unit.Point(state.aRect.Right, state.aRect.Top + ((state.aRect.Bottom - state.aRect.Top) / 4));
        }
        
        /// <summary>
        /// Upper-left half in colorUp: vertex 5 to 0 to 1 to 2, the upper right slope, upper left
        /// slope and left side. Lower-right half in colorDn: 2 to 3 to 4 to 5.
        /// </summary>
        internal static void DrawCombFrame([In] ref PolygonUpState state) {
            state.aCanvas.Pen.Color = state.colorUp;
            state.aCanvas.MoveTo(state.Points[5].X, state.Points[5].Y);
            state.aCanvas.LineTo(state.Points[0].X, state.Points[0].Y);
            state.aCanvas.LineTo(state.Points[1].X, state.Points[1].Y);
            state.aCanvas.LineTo(state.Points[2].X, state.Points[2].Y);
            state.aCanvas.Pen.Color = state.colorDn;
            state.aCanvas.LineTo(state.Points[3].X, state.Points[3].Y);
            state.aCanvas.LineTo(state.Points[4].X, state.Points[4].Y);
            state.aCanvas.LineTo(state.Points[5].X, state.Points[5].Y);
        }
        /// <summary>
        /// Frames the comb hexagon inside aRect in the chosen style; the bump and etched cases
        /// rebuild the points after the one-pixel inset because DrawCombFrame reads state.Points.
        /// </summary>
        public static void ZALNETORFrameCombRgn(TCanvas aCanvas, TRect aRect, TColor colorUp, TColor colorDn, TColor colorSi, TLMDRegionBorderStyle style) {
            PolygonUpState state;
            state.colorDn = colorDn;
            state.colorUp = colorUp;
            state.aRect = aRect;
            state.aCanvas = aCanvas;
            state.Points = new TPoint[6];
            switch (style) {
                case TLMDRegionBorderStyle.rbLowered:
                case TLMDRegionBorderStyle.rbSingleLowered:
                case TLMDRegionBorderStyle.rbLoweredpsb:
                    ZALNETORChangeColors(ref state.colorUp, ref state.colorDn);
                    break;
            }
            BuildCombPoints(ref state);
            switch (style) {
                case TLMDRegionBorderStyle.rbRaised:
                case TLMDRegionBorderStyle.rbLowered:
                    DrawCombFrame(ref state);
                    break;
                case TLMDRegionBorderStyle.rbSingle:
                    state.aCanvas.Pen.Color = colorSi;
                    state.aCanvas.Polygon(state.Points);
                    break;
                case TLMDRegionBorderStyle.rbBump:
                case TLMDRegionBorderStyle.rbLoweredpsb:
                    state.aCanvas.Pen.Color = colorSi;
                    state.aCanvas.Polygon(state.Points);
                    Borland.Vcl.Windows.Unit.InflateRect(ref state.aRect, -1, -1);
                    BuildCombPoints(ref state);
                    DrawCombFrame(ref state);
                    break;
                case TLMDRegionBorderStyle.rbEtched:
                case TLMDRegionBorderStyle.rbEtchedpsb:
                    ZALNETORChangeColors(ref colorSi, ref state.colorDn);
                    DrawCombFrame(ref state);
                    Borland.Vcl.Windows.Unit.InflateRect(ref state.aRect, -1, -1);
                    BuildCombPoints(ref state);
                    state.aCanvas.Pen.Color = colorSi;
                    // The inner etched line repeats the colorDn half, vertices 2 through 5, one
                    // pixel in and in the passed colorDn.
                    state.aCanvas.MoveTo(state.Points[2].X, state.Points[2].Y);
                    state.aCanvas.LineTo(state.Points[3].X, state.Points[3].Y);
                    state.aCanvas.LineTo(state.Points[4].X, state.Points[4].Y);
                    state.aCanvas.LineTo(state.Points[5].X, state.Points[5].Y);
                    break;
            }
        }
        
        /// <summary>
        /// Draws the round shield outline in colorSi as three arcs with the boxes of
        /// ZALNETORCreateRoundShieldRgn shifted to aRect's top-left corner: the left notch, the
        /// right notch, and the lower arc of the large ellipse from (Left, Top + h/5) round to
        /// (Left + w, Top + h/5). GDI draws each arc counterclockwise from the start ray to the end
        /// ray.
        /// </summary>
        internal static void DrawRoundShieldSingle([In] ref SizedRegionDownState state) {
            state.aCanvas.Pen.Color = state.colorSi;
            state.aCanvas.Arc(state.aRect.Left - (state.Width / 2), state.aRect.Top - (state.Height / 5), state.aRect.Left + (state.Width / 2), state.aRect.Top + (state.Height / 5), state.aRect.Left, state.aRect.Top + (state.Height / 5), state.aRect.Left + (state.Width / 2), state.aRect.Top);
            state.aCanvas.Arc(state.aRect.Left + (state.Width / 2), state.aRect.Top - (state.Height / 5), state.aRect.Left + state.Width + (state.Width / 2), state.aRect.Top + (state.Height / 5), state.aRect.Left + (state.Width / 2), state.aRect.Top, state.aRect.Left + state.Width, state.aRect.Top + (state.Height / 5));
            state.aCanvas.Arc(state.aRect.Left, state.aRect.Top + state.Height, state.aRect.Left + state.Width, state.aRect.Top - (state.Height - (state.Height / 5)), state.aRect.Left, state.aRect.Top + (state.Height / 5), state.aRect.Left + state.Width, state.aRect.Top + (state.Height / 5));
        }
        
        /// <summary>
        /// Same three arcs as DrawRoundShieldSingle, but the notches use colorUp and the lower arc
        /// is split at its bottom point (Left + w/2, Top + h) into two colorDn arcs.
        /// </summary>
        internal static void DrawRoundShieldFrame([In] ref SizedRegionDownState state) {
            state.aCanvas.Pen.Color = state.colorUp;
            state.aCanvas.Arc(state.aRect.Left - (state.Width / 2), state.aRect.Top - (state.Height / 5), state.aRect.Left + (state.Width / 2), state.aRect.Top + (state.Height / 5), state.aRect.Left, state.aRect.Top + (state.Height / 5), state.aRect.Left + (state.Width / 2), state.aRect.Top);
            state.aCanvas.Arc(state.aRect.Left + (state.Width / 2), state.aRect.Top - (state.Height / 5), state.aRect.Left + state.Width + (state.Width / 2), state.aRect.Top + (state.Height / 5), state.aRect.Left + (state.Width / 2), state.aRect.Top, state.aRect.Left + state.Width, state.aRect.Top + (state.Height / 5));
            state.aCanvas.Pen.Color = state.colorDn;
            state.aCanvas.Arc(state.aRect.Left, state.aRect.Top + state.Height, state.aRect.Left + state.Width, state.aRect.Top - (state.Height - (state.Height / 5)), state.aRect.Left, state.aRect.Top + (state.Height / 5), state.aRect.Left + (state.Width / 2), state.aRect.Top + state.Height);
            state.aCanvas.Arc(state.aRect.Left, state.aRect.Top + state.Height, state.aRect.Left + state.Width, state.aRect.Top - (state.Height - (state.Height / 5)), state.aRect.Left + (state.Width / 2), state.aRect.Top + state.Height, state.aRect.Left + state.Width, state.aRect.Top + (state.Height / 5));
        }
        /// <summary>
        /// Frames the round shield inside aRect by style. state.Width and state.Height must be
        /// recomputed after every inset, because the arc helpers read them instead of aRect's right
        /// and bottom.
        /// </summary>
        public static void ZALNETORFrameRoundShieldRgn(TCanvas aCanvas, TRect aRect, TColor colorUp, TColor colorDn, TColor colorSi, TLMDRegionBorderStyle style) {
            SizedRegionDownState state = default;
            state.colorSi = colorSi;
            state.colorDn = colorDn;
            state.colorUp = colorUp;
            state.aRect = aRect;
            state.aCanvas = aCanvas;
            switch (style) {
                case TLMDRegionBorderStyle.rbLowered:
                case TLMDRegionBorderStyle.rbSingleLowered:
                case TLMDRegionBorderStyle.rbLoweredpsb:
                    ZALNETORChangeColors(ref state.colorUp, ref state.colorDn);
                    break;
            }
            state.Width = state.aRect.Right - state.aRect.Left;
            state.Height = state.aRect.Bottom - state.aRect.Top;
            switch (style) {
                case TLMDRegionBorderStyle.rbRaised:
                case TLMDRegionBorderStyle.rbLowered:
                    DrawRoundShieldFrame(ref state);
                    break;
                case TLMDRegionBorderStyle.rbSingle:
                    DrawRoundShieldSingle(ref state);
                    break;
                case TLMDRegionBorderStyle.rbBump:
                case TLMDRegionBorderStyle.rbLoweredpsb:
                    DrawRoundShieldSingle(ref state);
                    // After the one-pixel inset Width and Height shrink by 2 each, so the inner
                    // bevel arcs sit inside the colorSi outline.
                    Borland.Vcl.Windows.Unit.InflateRect(ref state.aRect, -1, -1);
                    state.Width = state.aRect.Right - state.aRect.Left;
                    state.Height = state.aRect.Bottom - state.aRect.Top;
                    DrawRoundShieldFrame(ref state);
                    break;
                case TLMDRegionBorderStyle.rbEtched:
                case TLMDRegionBorderStyle.rbEtchedpsb:
                    // Etched colour trade: the outer lower arcs use the passed colorSi and the
                    // inner arcs below the passed colorDn.
                    ZALNETORChangeColors(ref state.colorSi, ref state.colorDn);
                    DrawRoundShieldFrame(ref state);
                    Borland.Vcl.Windows.Unit.InflateRect(ref state.aRect, -1, -1);
                    state.Width = state.aRect.Right - state.aRect.Left;
                    state.Height = state.aRect.Bottom - state.aRect.Top;
                    state.aCanvas.Pen.Color = state.colorSi;
                    // Inner etched line: the right notch and the right half of the lower arc.
                    state.aCanvas.Arc(state.aRect.Left + (state.Width / 2), state.aRect.Top - (state.Height / 5), state.aRect.Left + state.Width + (state.Width / 2), state.aRect.Top + (state.Height / 5), state.aRect.Left + (state.Width / 2), state.aRect.Top, state.aRect.Left + state.Width, state.aRect.Top + (state.Height / 5));
                    state.aCanvas.Arc(state.aRect.Left, state.aRect.Top + state.Height, state.aRect.Left + state.Width, state.aRect.Top - (state.Height - (state.Height / 5)), state.aRect.Left + (state.Width / 2), state.aRect.Top + state.Height, state.aRect.Left + state.Width, state.aRect.Top + (state.Height / 5));
                    break;
            }
        }
        
        /// <summary>
        /// Draws the sharp shield outline in colorSi: the right side of the lens, the left side,
        /// then the left and right notches, with boxes matching ZALNETORCreateSharpShieldRgn
        /// shifted to aRect's corner.
        /// </summary>
        internal static void DrawSharpShieldSingle([In] ref SizedRegionUpState state) {
            state.aCanvas.Pen.Color = state.colorSi;
            state.aCanvas.Arc(state.aRect.Left - state.Width, state.aRect.Top - ((state.Height << 3) / 7), state.aRect.Left + state.Width, state.aRect.Top + ((state.Height << 3) / 7), state.aRect.Left + (state.Width / 2), state.aRect.Top + state.Height, state.aRect.Left + state.Width, state.aRect.Top + (state.Height / 5));
            state.aCanvas.Arc(state.aRect.Left, state.aRect.Top - ((state.Height << 3) / 7), state.aRect.Left + (2 * state.Width), state.aRect.Top + ((state.Height << 3) / 7), state.aRect.Left, state.aRect.Top + (state.Height / 5), state.aRect.Left + (state.Width / 2), state.aRect.Top + state.Height);
            state.aCanvas.Arc(state.aRect.Left - (state.Width / 2), state.aRect.Top - (state.Height / 5), state.aRect.Left + (state.Width / 2), state.aRect.Top + (state.Height / 5), state.aRect.Left, state.aRect.Top + (state.Height / 5), state.aRect.Left + (state.Width / 2), state.aRect.Top);
            state.aCanvas.Arc(state.aRect.Left + (state.Width / 2), state.aRect.Top - (state.Height / 5), state.aRect.Left + state.Width + (state.Width / 2), state.aRect.Top + (state.Height / 5), state.aRect.Left + (state.Width / 2), state.aRect.Top, state.aRect.Left + state.Width, state.aRect.Top + (state.Height / 5));
        }
        
        /// <summary>
        /// The notch arcs use colorUp and the two lens sides colorDn. The sides end at (Left, Top +
        /// h/5) or (Left + w, Top + h/5) and at the tip (Left + w/2, Top + h).
        /// </summary>
        internal static void DrawSharpShieldFrame([In] ref SizedRegionUpState state) {
            state.aCanvas.Pen.Color = state.colorUp;
            state.aCanvas.Arc(state.aRect.Left - (state.Width / 2), state.aRect.Top - (state.Height / 5), state.aRect.Left + (state.Width / 2), state.aRect.Top + (state.Height / 5), state.aRect.Left, state.aRect.Top + (state.Height / 5), state.aRect.Left + (state.Width / 2), state.aRect.Top);
            state.aCanvas.Arc(state.aRect.Left + (state.Width / 2), state.aRect.Top - (state.Height / 5), state.aRect.Left + state.Width + (state.Width / 2), state.aRect.Top + (state.Height / 5), state.aRect.Left + (state.Width / 2), state.aRect.Top, state.aRect.Left + state.Width, state.aRect.Top + (state.Height / 5));
            state.aCanvas.Pen.Color = state.colorDn;
            state.aCanvas.Arc(state.aRect.Left, state.aRect.Top - ((state.Height << 3) / 7), state.aRect.Left + (2 * state.Width), state.aRect.Top + ((state.Height << 3) / 7), state.aRect.Left, state.aRect.Top + (state.Height / 5), state.aRect.Left + (state.Width / 2), state.aRect.Top + state.Height);
            state.aCanvas.Arc(state.aRect.Left - state.Width, state.aRect.Top - ((state.Height << 3) / 7), state.aRect.Left + state.Width, state.aRect.Top + ((state.Height << 3) / 7), state.aRect.Left + (state.Width / 2), state.aRect.Top + state.Height, state.aRect.Left + state.Width, state.aRect.Top + (state.Height / 5));
        }
        /// <summary>
        /// Frames the sharp shield inside aRect by style, with the same colour swaps and insets as
        /// ZALNETORFrameRoundShieldRgn.
        /// </summary>
        public static void ZALNETORFrameSharpShieldRgn(TCanvas aCanvas, TRect aRect, TColor colorUp, TColor colorDn, TColor colorSi, TLMDRegionBorderStyle style) {
            SizedRegionUpState state = default;
            state.colorSi = colorSi;
            state.colorDn = colorDn;
            state.colorUp = colorUp;
            state.aRect = aRect;
            state.aCanvas = aCanvas;
            switch (style) {
                case TLMDRegionBorderStyle.rbLowered:
                case TLMDRegionBorderStyle.rbSingleLowered:
                case TLMDRegionBorderStyle.rbLoweredpsb:
                    ZALNETORChangeColors(ref state.colorUp, ref state.colorDn);
                    break;
            }
            // Width and Height feed every arc box; with h = 70 the lens ellipses reach (70 << 3) /
            // 7 = 80 above and below Top.
            state.Width = state.aRect.Right - state.aRect.Left;
            state.Height = state.aRect.Bottom - state.aRect.Top;
            switch (style) {
                case TLMDRegionBorderStyle.rbRaised:
                case TLMDRegionBorderStyle.rbLowered:
                    DrawSharpShieldFrame(ref state);
                    break;
                case TLMDRegionBorderStyle.rbSingle:
                    DrawSharpShieldSingle(ref state);
                    break;
                case TLMDRegionBorderStyle.rbBump:
                case TLMDRegionBorderStyle.rbLoweredpsb:
                    DrawSharpShieldSingle(ref state);
                    // Inset by one, then Width and Height are recomputed so the inner bevel arcs
                    // shrink with the rectangle.
                    Borland.Vcl.Windows.Unit.InflateRect(ref state.aRect, -1, -1);
                    state.Width = state.aRect.Right - state.aRect.Left;
                    state.Height = state.aRect.Bottom - state.aRect.Top;
                    DrawSharpShieldFrame(ref state);
                    break;
                case TLMDRegionBorderStyle.rbEtched:
                case TLMDRegionBorderStyle.rbEtchedpsb:
                    // Etched colour trade: the lens sides in the outer frame use the passed
                    // colorSi, the inner arcs the passed colorDn.
                    ZALNETORChangeColors(ref state.colorSi, ref state.colorDn);
                    DrawSharpShieldFrame(ref state);
                    Borland.Vcl.Windows.Unit.InflateRect(ref state.aRect, -1, -1);
                    state.Width = state.aRect.Right - state.aRect.Left;
                    state.Height = state.aRect.Bottom - state.aRect.Top;
                    state.aCanvas.Pen.Color = state.colorSi;
                    // Inner etched line: the right side of the lens and the right notch.
                    state.aCanvas.Arc(state.aRect.Left - state.Width, state.aRect.Top - ((state.Height << 3) / 7), state.aRect.Left + state.Width, state.aRect.Top + ((state.Height << 3) / 7), state.aRect.Left + (state.Width / 2), state.aRect.Top + state.Height, state.aRect.Left + state.Width, state.aRect.Top + (state.Height / 5));
                    state.aCanvas.Arc(state.aRect.Left + (state.Width / 2), state.aRect.Top - (state.Height / 5), state.aRect.Left + state.Width + (state.Width / 2), state.aRect.Top + (state.Height / 5), state.aRect.Left + (state.Width / 2), state.aRect.Top, state.aRect.Left + state.Width, state.aRect.Top + (state.Height / 5));
                    break;
            }
        }
        /// <summary>
        /// Frames an ellipse inside aRect by style; ZALNETORFrameBubbles also calls it for each
        /// bubble box.
        /// </summary>
        public static void ZALNETORFrameEllipticRgn(TCanvas aCanvas, TRect aRect, TColor colorUp, TColor colorDn, TColor colorSi, TLMDRegionBorderStyle style) {
            switch (style) {
                case TLMDRegionBorderStyle.rbLowered:
                case TLMDRegionBorderStyle.rbSingleLowered:
                case TLMDRegionBorderStyle.rbLoweredpsb:
                    ZALNETORChangeColors(ref colorUp, ref colorDn);
                    break;
            }
            switch (style) {
                case TLMDRegionBorderStyle.rbRaised:
                case TLMDRegionBorderStyle.rbLowered:
                    aCanvas.Pen.Color = colorUp;
                    // The first arc runs from the ray to the top-right corner round to the ray to
                    // the bottom-left corner, the upper-left half; the second runs back the other
                    // way for the lower-right half in colorDn.
                    aCanvas.Arc(aRect.Left, aRect.Top, aRect.Right, aRect.Bottom, aRect.Right, aRect.Top, aRect.Left, aRect.Bottom);
                    aCanvas.Pen.Color = colorDn;
                    aCanvas.Arc(aRect.Left, aRect.Top, aRect.Right, aRect.Bottom, aRect.Left, aRect.Bottom, aRect.Right, aRect.Top);
                    break;
                case TLMDRegionBorderStyle.rbSingle:
                    aCanvas.Pen.Color = colorSi;
                    aCanvas.Ellipse(aRect.Left, aRect.Top, aRect.Right, aRect.Bottom);
                    break;
                case TLMDRegionBorderStyle.rbBump:
                case TLMDRegionBorderStyle.rbLoweredpsb:
                    aCanvas.Pen.Color = colorSi;
                    aCanvas.Ellipse(aRect.Left, aRect.Top, aRect.Right, aRect.Bottom);
                    // Inset by one so the bevel arcs sit inside the colorSi ellipse, which Ellipse
                    // also filled with the current brush.
                    Borland.Vcl.Windows.Unit.InflateRect(ref aRect, -1, -1);
                    aCanvas.Pen.Color = colorUp;
                    aCanvas.Arc(aRect.Left, aRect.Top, aRect.Right, aRect.Bottom, aRect.Right, aRect.Top, aRect.Left, aRect.Bottom);
                    aCanvas.Pen.Color = colorDn;
                    aCanvas.Arc(aRect.Left, aRect.Top, aRect.Right, aRect.Bottom, aRect.Left, aRect.Bottom, aRect.Right, aRect.Top);
                    break;
                case TLMDRegionBorderStyle.rbEtched:
                case TLMDRegionBorderStyle.rbEtchedpsb:
                    // Etched colour trade: the outer lower-right half uses the passed colorSi, the
                    // inner arc the passed colorDn.
                    ZALNETORChangeColors(ref colorSi, ref colorDn);
                    aCanvas.Pen.Color = colorUp;
                    aCanvas.Arc(aRect.Left, aRect.Top, aRect.Right, aRect.Bottom, aRect.Right, aRect.Top, aRect.Left, aRect.Bottom);
                    aCanvas.Pen.Color = colorDn;
                    aCanvas.Arc(aRect.Left, aRect.Top, aRect.Right, aRect.Bottom, aRect.Left, aRect.Bottom, aRect.Right, aRect.Top);
                    Borland.Vcl.Windows.Unit.InflateRect(ref aRect, -1, -1);
                    aCanvas.Pen.Color = colorSi;
                    // The inner etched arc covers the lower-right half only.
                    aCanvas.Arc(aRect.Left, aRect.Top, aRect.Right, aRect.Bottom, aRect.Left, aRect.Bottom, aRect.Right, aRect.Top);
                    break;
            }
        }
        
        /// <summary>
        /// Draws a whole rounded rectangle in colorUp, then overdraws with a 4-pixel colorDn pen
        /// the bottom-left corner, the bottom edge, the bottom-right corner, the right edge and the
        /// top-right corner. Pen.Width is left at 4 when this returns.
        /// </summary>
        internal static void DrawRoundRectFrame([In] ref RegionDrawState state) {
            state.aCanvas.Pen.Style = TPenStyle.psSolid;
            state.aCanvas.Pen.Color = state.colorUp;
            state.aCanvas.RoundRect(state.aRect.Left, state.aRect.Top, state.aRect.Right, state.aRect.Bottom, state.RX, state.RY);
            state.aCanvas.Pen.Color = state.colorDn;
            state.aCanvas.Pen.Width = 4;
            // The arc box is the RX by RY corner ellipse at the bottom left; it runs from the ray
            // to (Left, Bottom) to the ray to (Left + RX/2, Bottom). The straight lines start at
            // RX/2 or RY/2 from the corners, where the corner curves of RoundRect meet the edges.
            state.aCanvas.Arc(state.aRect.Left, state.aRect.Bottom - state.RY, state.aRect.Left + state.RX, state.aRect.Bottom, state.aRect.Left, state.aRect.Bottom, state.aRect.Left + (state.RX / 2), state.aRect.Bottom);
            state.aCanvas.MoveTo(state.aRect.Left + (state.RX / 2), state.aRect.Bottom);
            state.aCanvas.LineTo(state.aRect.Right - (state.RX / 2), state.aRect.Bottom);
            state.aCanvas.Arc(state.aRect.Right - state.RX, state.aRect.Bottom - state.RY, state.aRect.Right, state.aRect.Bottom, state.aRect.Right - (state.RX / 2), state.aRect.Bottom, state.aRect.Right, state.aRect.Bottom - (state.RY / 2));
            state.aCanvas.MoveTo(state.aRect.Right, state.aRect.Bottom - (state.RY / 2));
            state.aCanvas.LineTo(state.aRect.Right, state.aRect.Top + (state.RY / 2));
            // Top-right corner, from the ray through (Right, Top + RY/2) to the ray through
            // (Right, Top): the short piece of that corner next to the right edge.
            state.aCanvas.Arc(state.aRect.Right - state.RX, state.aRect.Top, state.aRect.Right, state.aRect.Top + state.RY, state.aRect.Right, state.aRect.Top + (state.RY / 2), state.aRect.Right, state.aRect.Top);
        }
        /// <summary>
        /// Frames a rounded rectangle inside aRect; RX and RY are the width and height of the
        /// corner ellipse, as in Canvas.RoundRect.
        /// </summary>
        public static void ZALNETORFrameRoundRectRgn(TCanvas aCanvas, TRect aRect, TColor colorUp, TColor colorDn, TColor colorSi, TLMDRegionBorderStyle style, int RX, int RY) {
            RegionDrawState state;
            state.RY = RY;
            state.RX = RX;
            state.colorDn = colorDn;
            state.colorUp = colorUp;
            state.aRect = aRect;
            state.aCanvas = aCanvas;
            // Forces a solid pen before any style draws.
            state.aCanvas.Pen.Style = TPenStyle.psSolid;
            switch (style) {
                case TLMDRegionBorderStyle.rbLowered:
                case TLMDRegionBorderStyle.rbSingleLowered:
                case TLMDRegionBorderStyle.rbLoweredpsb:
                    ZALNETORChangeColors(ref state.colorUp, ref state.colorDn);
                    break;
            }
            switch (style) {
                case TLMDRegionBorderStyle.rbRaised:
                case TLMDRegionBorderStyle.rbLowered:
                    DrawRoundRectFrame(ref state);
                    break;
                case TLMDRegionBorderStyle.rbSingle:
                    state.aCanvas.Pen.Color = colorSi;
                    state.aCanvas.RoundRect(state.aRect.Left, state.aRect.Top, state.aRect.Right, state.aRect.Bottom, state.RX, state.RY);
                    break;
                case TLMDRegionBorderStyle.rbBump:
                case TLMDRegionBorderStyle.rbLoweredpsb:
                    state.aCanvas.Pen.Color = colorSi;
                    state.aCanvas.RoundRect(state.aRect.Left, state.aRect.Top, state.aRect.Right, state.aRect.Bottom, state.RX, state.RY);
                    // After the one-pixel inset, Right and Bottom move in 2 more, 3 in total,
                    // while Left and Top move in 1.
                    Borland.Vcl.Windows.Unit.InflateRect(ref state.aRect, -1, -1);
                    state.aRect.Right = state.aRect.Right - 2;
                    state.aRect.Bottom = state.aRect.Bottom - 2;
                    DrawRoundRectFrame(ref state);
                    break;
                case TLMDRegionBorderStyle.rbEtched:
                case TLMDRegionBorderStyle.rbEtchedpsb:
                    // Etched colour trade: the 4-pixel dark overdraw uses the passed colorSi, the
                    // inner path below the passed colorDn.
                    ZALNETORChangeColors(ref colorSi, ref state.colorDn);
                    DrawRoundRectFrame(ref state);
                    Borland.Vcl.Windows.Unit.InflateRect(ref state.aRect, -1, -1);
                    state.aCanvas.Pen.Color = colorSi;
                    // The inner path repeats the colorDn part of DrawRoundRectFrame one pixel in,
                    // still with the 4-pixel pen that call left set.
                    state.aCanvas.Arc(state.aRect.Left, state.aRect.Bottom - state.RY, state.aRect.Left + state.RX, state.aRect.Bottom, state.aRect.Left, state.aRect.Bottom, state.aRect.Left + (state.RX / 2), state.aRect.Bottom);
                    state.aCanvas.MoveTo(state.aRect.Left + (state.RX / 2), state.aRect.Bottom);
                    state.aCanvas.LineTo(state.aRect.Right - (state.RX / 2), state.aRect.Bottom);
                    state.aCanvas.Arc(state.aRect.Right - state.RX, state.aRect.Bottom - state.RY, state.aRect.Right, state.aRect.Bottom, state.aRect.Right - (state.RX / 2), state.aRect.Bottom, state.aRect.Right, state.aRect.Bottom - (state.RY / 2));
                    state.aCanvas.MoveTo(state.aRect.Right, state.aRect.Bottom - (state.RY / 2));
                    state.aCanvas.LineTo(state.aRect.Right, state.aRect.Top + (state.RY / 2));
                    state.aCanvas.Arc(state.aRect.Right - state.RX, state.aRect.Top, state.aRect.Right, state.aRect.Top + state.RY, state.aRect.Right, state.aRect.Top + (state.RY / 2), state.aRect.Right, state.aRect.Top);
                    break;
            }
        }
        
        /// <summary>
        /// Lower-right half of an ellipse whose box is aRect doubled upward: it reaches one
        /// rectangle height above Top, so its centre lies on aRect's top edge. For aRect
        /// (0,50,100,100) the box is (0,0,100,100). The arc runs from the bottom-left ray to the
        /// top-right ray.
        /// </summary>
        internal static void DrawHalfRoundLower([In] ref CanvasRectState state) {
            state.aCanvas.Arc(state.aRect.Left, state.aRect.Top - (state.aRect.Bottom - state.aRect.Top), state.aRect.Right, state.aRect.Bottom, state.aRect.Left, state.aRect.Bottom, state.aRect.Right, state.aRect.Top);
        }
        
        /// <summary>
        /// Upper-left counterpart of DrawHalfRoundLower, from the top-right ray to the bottom-left
        /// ray in the same box.
        /// </summary>
        internal static void DrawHalfRoundUpper([In] ref CanvasRectState state) {
            state.aCanvas.Arc(state.aRect.Left, state.aRect.Top - (state.aRect.Bottom - state.aRect.Top), state.aRect.Right, state.aRect.Bottom, state.aRect.Right, state.aRect.Top, state.aRect.Left, state.aRect.Bottom);
        }
        /// <summary>
        /// Frames the half-round shape in aRect by style. Only the part of the doubled ellipse
        /// below Top lies inside aRect; the single and bump styles draw the whole doubled ellipse
        /// with Ellipse, which also fills with the current brush.
        /// </summary>
        public static void ZALNETORFrameHalfRoundRgn(TCanvas aCanvas, TRect aRect, TColor colorUp, TColor colorDn, TColor colorSi, TLMDRegionBorderStyle style) {
            CanvasRectState state;
            state.aRect = aRect;
            state.aCanvas = aCanvas;
            switch (style) {
                case TLMDRegionBorderStyle.rbLowered:
                case TLMDRegionBorderStyle.rbSingleLowered:
                case TLMDRegionBorderStyle.rbLoweredpsb:
                    ZALNETORChangeColors(ref colorUp, ref colorDn);
                    break;
            }
            switch (style) {
                case TLMDRegionBorderStyle.rbRaised:
                case TLMDRegionBorderStyle.rbLowered:
                    state.aCanvas.Pen.Color = colorUp;
                    DrawHalfRoundUpper(ref state);
                    state.aCanvas.Pen.Color = colorDn;
                    DrawHalfRoundLower(ref state);
                    break;
                case TLMDRegionBorderStyle.rbSingle:
                    state.aCanvas.Pen.Color = colorSi;
                    state.aCanvas.Ellipse(state.aRect.Left, state.aRect.Top - (state.aRect.Bottom - state.aRect.Top), state.aRect.Right, state.aRect.Bottom);
                    break;
                case TLMDRegionBorderStyle.rbBump:
                case TLMDRegionBorderStyle.rbLoweredpsb:
                    state.aCanvas.Pen.Color = colorSi;
                    state.aCanvas.Ellipse(state.aRect.Left, state.aRect.Top - (state.aRect.Bottom - state.aRect.Top), state.aRect.Right, state.aRect.Bottom);
                    Borland.Vcl.Windows.Unit.InflateRect(ref state.aRect, -1, -1);
                    state.aCanvas.Pen.Color = colorUp;
                    DrawHalfRoundUpper(ref state);
                    state.aCanvas.Pen.Color = colorDn;
                    DrawHalfRoundLower(ref state);
                    break;
                case TLMDRegionBorderStyle.rbEtched:
                case TLMDRegionBorderStyle.rbEtchedpsb:
                    // Etched colour trade: the outer lower arc uses the passed colorSi, and after
                    // the inset the inner lower arc uses the passed colorDn.
                    ZALNETORChangeColors(ref colorSi, ref colorDn);
                    state.aCanvas.Pen.Color = colorUp;
                    DrawHalfRoundUpper(ref state);
                    state.aCanvas.Pen.Color = colorDn;
                    DrawHalfRoundLower(ref state);
                    Borland.Vcl.Windows.Unit.InflateRect(ref state.aRect, -1, -1);
                    state.aCanvas.Pen.Color = colorSi;
                    DrawHalfRoundLower(ref state);
                    break;
            }
        }
        
        /// <summary>
        /// Top and left edges in colorUp, from (Right, Top) to (Left, Top) to (Left, Bottom);
        /// bottom and right edges in colorDn, from (Left, Bottom) to (Right, Bottom) to (Right,
        /// Top).
        /// </summary>
        internal static void DrawRectFrame([In] ref CanvasColorState state) {
            state.aCanvas.Pen.Color = state.colorUp;
            state.aCanvas.MoveTo(state.aRect.Right, state.aRect.Top);
            state.aCanvas.LineTo(state.aRect.Left, state.aRect.Top);
            state.aCanvas.LineTo(state.aRect.Left, state.aRect.Bottom);
            state.aCanvas.Pen.Color = state.colorDn;
            state.aCanvas.MoveTo(state.aRect.Left, state.aRect.Bottom);
            state.aCanvas.LineTo(state.aRect.Right, state.aRect.Bottom);
            state.aCanvas.LineTo(state.aRect.Right, state.aRect.Top);
        }
        /// <summary>
        /// Frames a rectangle by style; the nose and think-bubble frames also use it for their
        /// bodies.
        /// </summary>
        public static void ZALNETORFrameRectRgn(TCanvas aCanvas, TRect aRect, TColor colorUp, TColor colorDn, TColor colorSi, TLMDRegionBorderStyle style) {
            CanvasColorState state;
            state.colorDn = colorDn;
            state.colorUp = colorUp;
            state.aRect = aRect;
            state.aCanvas = aCanvas;
            switch (style) {
                case TLMDRegionBorderStyle.rbLowered:
                case TLMDRegionBorderStyle.rbSingleLowered:
                case TLMDRegionBorderStyle.rbLoweredpsb:
                    ZALNETORChangeColors(ref state.colorUp, ref state.colorDn);
                    break;
            }
            switch (style) {
                case TLMDRegionBorderStyle.rbRaised:
                case TLMDRegionBorderStyle.rbLowered:
                    DrawRectFrame(ref state);
                    break;
                case TLMDRegionBorderStyle.rbSingle:
                    state.aCanvas.Pen.Color = colorSi;
                    // Rectangle outlines in colorSi and fills the inside with the current brush.
                    state.aCanvas.Rectangle(state.aRect.Left, state.aRect.Top, state.aRect.Right, state.aRect.Bottom);
                    break;
                case TLMDRegionBorderStyle.rbBump:
                case TLMDRegionBorderStyle.rbLoweredpsb:
                    state.aCanvas.Pen.Color = colorSi;
                    state.aCanvas.Rectangle(state.aRect.Left, state.aRect.Top, state.aRect.Right, state.aRect.Bottom);
                    Borland.Vcl.Windows.Unit.InflateRect(ref state.aRect, -1, -1);
                    DrawRectFrame(ref state);
                    break;
                case TLMDRegionBorderStyle.rbEtched:
                case TLMDRegionBorderStyle.rbEtchedpsb:
                    // Etched colour trade, then the inner bottom and right edges one pixel in,
                    // drawn in the passed colorDn.
                    ZALNETORChangeColors(ref colorSi, ref state.colorDn);
                    DrawRectFrame(ref state);
                    Borland.Vcl.Windows.Unit.InflateRect(ref state.aRect, -1, -1);
                    state.aCanvas.Pen.Color = colorSi;
                    state.aCanvas.MoveTo(state.aRect.Left, state.aRect.Bottom);
                    state.aCanvas.LineTo(state.aRect.Right, state.aRect.Bottom);
                    state.aCanvas.LineTo(state.aRect.Right, state.aRect.Top);
                    break;
            }
        }
        /// <summary>
        /// Draws a closed outline through the points of pl, colouring each segment by its
        /// direction. A null or empty list draws nothing. rbSingle uses colorSi for every segment;
        /// the other styles use colorUp and colorDn after the lowered swap, and the bump and etched
        /// styles get no second, inset line here.
        /// </summary>
        internal static void ZALNETORFramePointList(TCanvas aCanvas, TLMDPointList pl, TColor colorUp, TColor colorDn, TColor colorSi, TLMDRegionBorderStyle style) {
            if ((pl != null) && (pl.Count > 0)) {
                switch (style) {
                    case TLMDRegionBorderStyle.rbLowered:
                    case TLMDRegionBorderStyle.rbSingleLowered:
                    case TLMDRegionBorderStyle.rbLoweredpsb:
                        ZALNETORChangeColors(ref colorUp, ref colorDn);
                        break;
                }
                if (style == TLMDRegionBorderStyle.rbSingle) {
                    colorUp = colorSi;
                    colorDn = colorSi;
                }
                // The pen starts in colorUp, and a segment with no change in X or Y keeps whatever
                // colour the previous segment set.
                aCanvas.Pen.Color = colorUp;
                aCanvas.MoveTo(pl[0].X, pl[0].Y);
                int Last = pl.Count - 1;
                for (int a = 1; a <= Last; a++) {
                    // Later tests override earlier ones, so the X direction wins when both change:
                    // going right gives colorUp and going left colorDn, while a vertical segment
                    // takes colorDn going down and colorUp going up. From (0,0) to (10,10) the Y
                    // test picks colorDn, then the X test switches to colorUp.
                    if (pl[a - 1].Y < pl[a].Y) aCanvas.Pen.Color = colorDn;
                    if (pl[a - 1].Y > pl[a].Y) aCanvas.Pen.Color = colorUp;
                    if (pl[a].X < pl[a - 1].X) aCanvas.Pen.Color = colorDn;
                    if (pl[a].X > pl[a - 1].X) aCanvas.Pen.Color = colorUp;
                    aCanvas.LineTo(pl[a].X, pl[a].Y);
                }
                // Repeats the colour test for the final segment, so the closing line back to pl[0]
                // is drawn in that segment's colour, not one chosen from its own direction. For a
                // single point i is 0, the test is skipped, and LineTo goes from pl[0] to itself.
                var i = pl.Count - 1;
                if (i > 0) {
                    if (pl[i - 1].Y < pl[i].Y) aCanvas.Pen.Color = colorDn;
                    if (pl[i - 1].Y > pl[i].Y) aCanvas.Pen.Color = colorUp;
                    if (pl[i].X < pl[i - 1].X) aCanvas.Pen.Color = colorDn;
                    if (pl[i].X > pl[i - 1].X) aCanvas.Pen.Color = colorUp;
                }
                aCanvas.LineTo(pl[0].X, pl[0].Y);
            }
        }
        
        /// <summary>
        /// Empty; the static constructor calls it after the class constructors of the other units
        /// have run.
        /// </summary>
        public static void Initialization() {
        }
    }

    /// <summary>
    /// One bubble of the think-bubble shapes: centre X, Y and diameter R.
    /// </summary>
    internal struct TLMDCircle {
        public int X;
        public int Y;
        /// <summary>
        /// Set by ZALNETORBuildUpBubbles as round(dr × index), so it grows along the chain starting
        /// from 0.
        /// </summary>
        public int R;
    };
}
