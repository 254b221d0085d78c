/*
 * Builds and paints one of several outlined shapes inside a rectangle, each with an optional drop
 * shadow, a bevel and a brush or bitmap fill: a rectangle, a rounded rectangle, an ellipse, a
 * triangle pointing up, right, down or left, a diamond, a six-point comb, an octagon, a ten-point
 * star, or a zigzag toothed edge. ZALNETORShapeCalc turns the rectangle and settings into a point
 * list in coordinates relative to the rectangle's top-left. ZALNETORShapeDraw builds such a list
 * or takes one from the caller and moves it onto the canvas. It paints the shadow there, shifts
 * the points up and left by the shadow depth, then paints the body and the bevel lines. Both
 * methods must get the same shape, teeth, bevel, shadow, square and percent arguments, because
 * Draw reads points by fixed indices. The two offset helpers move points in place, and Draw moves
 * a caller's list back before returning.
 */
namespace ZALNETOR.Vcl.ZALNETORShape {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Controls;
    using Borland.Vcl.Graphics;
    using Borland.Vcl.Types;
    using ZALNETOR.Vcl.ZALNETORClass;
    using ZALNETOR.Vcl.ZALNETORGraph;
    using ZALNETOR.Vcl.ZALNETORObject;
    using ZALNETOR.Vcl.ZALNETORPointList;
    using ZALNETOR.Vcl.ZALNETORProcs;
    using ZALNETOR.Vcl.ZALNETORShadow;
    using ZALNETOR.Vcl.ZALNETORSimpleBevel;
    using ZALNETOR.Vcl.ZALNETORTeeth;
    using ZALNETOR.Vcl.ZALNETORUtils;

    /// <summary>
    /// Has only static members and no fields, so nothing is kept between calls; each call works
    /// only on the objects passed in.
    /// </summary>
    public class Unit
    {
        /// <summary>
        /// Points are relative to aRect's top-left, not canvas positions. Point counts per shape:
        /// rectangle 4, rounded rectangle 6, ellipse 4, each triangle 6, diamond 8, comb 12,
        /// octagon 16, star 20. A toothed shape gets x + 6 points, where x is the step count worked
        /// out below.
        /// </summary>
        public static void ZALNETORShapeCalc(TRect aRect, TLMDShapeType aShape, TLMDTeeth aTeeth, bool Square, TBrush aBrush,
            TLMDPercent aRoundPercent, TLMDSimpleBevel aBevel, TLMDShadow aShadow, TLMDPointList aList)
        {
            // The list is always emptied first, so the caller can pass a reused list. Every shape
            // adds its outer outline first and then the same outline pulled inward by the bevel,
            // and ZALNETORShapeDraw depends on that index layout.
            aList.Clear();
            int x;
            // Offs has two uses: the octagon's corner length, and for teeth a 0 or 1 factor
            // multiplied by the tooth size.
            int Offs = 0;
            int SBevelD2;
            int SBevelM2;
            int SVal;
            int W;
            int H;
            int SqX;
            int SqY;
            int RPer;
            TRect SRect;
            // Records whether the shadow object was made here, so the finally block frees only
            // that one and never the caller's.
            bool _localShadow = false;
            // With no shadow given, a temporary shadow at the smallest depth is built; its Style
            // then decides whether that depth is used at all.
            if (aShadow == null)
            {
                aShadow = new TLMDShadow();
                aShadow.Depth = TLMDShadowDepth.MinValue;
                _localShadow = true;
            }
            // SVal is the shadow depth in pixels. It is 0 for hssNone whatever Depth holds, so a
            // shape without a shadow fills its whole area.
            if (aShadow.Style == TLMDShadowStyle.hssNone)
                SVal = 0;
            else
                SVal = (int)aShadow.Depth;
            try
            {
                // x is the bevel pen width here. Toothed shapes and shapes without a bevel use 1,
                // so both inset values below come out as 0 for them.
                if (aTeeth != null || aBevel == null)
                    x = 1;
                else
                    x = (int)aBevel.Width;
                // SBevelD2 moves top and left points inward and SBevelM2 moves right and bottom
                // points inward, splitting the pen width across the outline. Width 4 gives 2 and
                // 1, width 3 gives 1 and 1, width 1 gives 0 and 0.
                SBevelD2 = x / 2;
                SBevelM2 = (x - 1) / 2;
                W = aRect.Right - aRect.Left;
                H = aRect.Bottom - aRect.Top;
                // Square centres a square area along the longer side. W=100, H=60 gives
                // SqX=(100-60)/2=20 and SqY=0; with SVal=4 the area is (24,4,80,60), 56 pixels
                // each way.
                if (Square)
                {
                    if (W > H)
                    {
                        SqX = (W - H) / 2;
                        SqY = 0;
                    }
                    else
                    {
                        SqX = 0;
                        SqY = (H - W) / 2;
                    }

                    // Left and top move in by SVal but right and bottom do not, so the shape is
                    // SVal smaller than the area. Draw paints the shadow at these points and the
                    // body SVal up and left of them, which leaves the shadow SVal pixels down and
                    // right of the body.
                    SRect = Borland.Vcl.Types.Unit.Rect(SVal + SqX, SVal + SqY, W - SqX, H - SqY);
                }
                else
                    SRect = Borland.Vcl.Types.Unit.Rect(SVal, SVal, W, H);
                // RPer is the rounded-rectangle corner size as a percent of the shorter side after
                // the shadow. 20 percent with W=100, H=60, SVal=4 gives 20*56/100 = 11 in integer
                // division.
                RPer = (int)aRoundPercent;
                RPer = (RPer * ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORMin(new int[] { W - SVal, H - SVal })) / 100;
                Offs = 0;
                // Per2 is a vertical measure used only by the comb and the octagon; every other
                // shape leaves it and Offs at 0.
                int Per2 = 0;
                switch (aShape)
                {
                    case TLMDShapeType.stComb:
                        // The comb's vertical sides run from one fifth to four fifths of the
                        // height: a height of 50 gives Per2=10, with side points at 10 and 40 from
                        // the top.
                        Per2 = (int)System.Math.Round((SRect.Bottom - SRect.Top) / 5d);
                        break;
                    case TLMDShapeType.stOctagon:
                        // The octagon divides each side into corner, edge and corner parts in the
                        // ratio 1 : √2 : 1, so a corner part is the size divided by 2+√2. A width
                        // of 100 gives Offs = round(29.29) = 29 and a flat top edge of
                        // round(29*1.414) = 41, leaving about 29 for the right corner.
                        Offs = (int)System.Math.Round((SRect.Right - SRect.Left) / (2d + Borland.Delphi.System.Unit.Sqrt(2)));
                        Per2 = (int)System.Math.Round((SRect.Bottom - SRect.Top) / (2d + Borland.Delphi.System.Unit.Sqrt(2)));
                        break;
                }

                // Each shape writes its outer points first and then the same number of inner
                // points, inset by the bevel, in the same order. Draw uses the first half for the
                // shadow and bevel lines and the second half for the body.
                if (aTeeth == null)
                {
                    switch (aShape)
                    {
                        // Points 0 and 1 are the outer top-left and bottom-right corners; points 2
                        // and 3 are those corners pulled in by SBevelD2 and SBevelM2.
                        case TLMDShapeType.stRectangle:
                            aList.AddPoint(SRect.Left, SRect.Top);
                            aList.AddPoint(SRect.Right, SRect.Bottom);
                            aList.AddPoint(aList[0].X + SBevelD2, aList[0].Y + SBevelD2);
                            aList.AddPoint(aList[1].X - SBevelM2, aList[1].Y - SBevelM2);
                            break;
                        // Index 2 and index 5 are not corners: Draw passes their X and Y as the
                        // last two RoundRect arguments, the corner ellipse size, for the shadow
                        // and the body. Index 4 repeats the outer bottom-right corner with no
                        // inset.
                        case TLMDShapeType.stRoundRect:
                            aList.AddPoint(SRect.Left, SRect.Top);
                            aList.AddPoint(SRect.Right, SRect.Bottom);
                            aList.AddPoint(RPer, RPer);
                            aList.AddPoint(aList[0].X + SBevelD2, aList[0].Y + SBevelD2);
                            aList.AddPoint(aList[1].X, aList[1].Y);
                            aList.AddPoint(aList[2].X + SVal, aList[2].Y + SVal);
                            break;
                        // Same four-point layout as the rectangle: the outer bounding box, then
                        // the box inset by the bevel.
                        case TLMDShapeType.stEllipse:
                            aList.AddPoint(SRect.Left, SRect.Top);
                            aList.AddPoint(SRect.Right, SRect.Bottom);
                            aList.AddPoint(aList[0].X + SBevelD2, aList[0].Y + SBevelD2);
                            aList.AddPoint(aList[1].X - SBevelM2, aList[1].Y - SBevelM2);
                            break;
                        // Apex at the top centre, base along the bottom. The inner apex moves down
                        // by SBevelD2 and the inner bottom-left moves right by twice that.
                        case TLMDShapeType.stDirectUp:
                            aList.AddPoint(SRect.Left + (SRect.Right - SRect.Left) / 2, SRect.Top);
                            aList.AddPoint(SRect.Right, SRect.Bottom);
                            aList.AddPoint(SRect.Left, SRect.Bottom);
                            aList.AddPoint(aList[0].X, aList[0].Y + SBevelD2);
                            aList.AddPoint(aList[1].X - SBevelM2, aList[1].Y - SBevelM2);
                            aList.AddPoint(aList[2].X + (SBevelD2 * 2), aList[2].Y);
                            break;
                        // Apex at the middle of the right edge, base along the left edge.
                        case TLMDShapeType.stDirectRight:
                            aList.AddPoint(SRect.Left, SRect.Top);
                            aList.AddPoint(SRect.Right, SRect.Top + (SRect.Bottom - SRect.Top) / 2);
                            aList.AddPoint(SRect.Left, SRect.Bottom);
                            aList.AddPoint(aList[0].X + SBevelD2, aList[0].Y + SBevelD2);
                            aList.AddPoint(aList[1].X - SBevelM2, aList[1].Y);
                            aList.AddPoint(aList[2].X + SBevelD2, aList[2].Y - SBevelM2);
                            break;
                        // Apex at the bottom centre, base along the top edge; the inner apex at
                        // index 5 repeats the outer apex with no inset.
                        case TLMDShapeType.stDirectDown:
                            aList.AddPoint(SRect.Left, SRect.Top);
                            aList.AddPoint(SRect.Right, SRect.Top);
                            aList.AddPoint(SRect.Left + (SRect.Right - SRect.Left) / 2, SRect.Bottom);
                            aList.AddPoint(aList[0].X + SBevelD2, aList[0].Y + SBevelD2);
                            aList.AddPoint(aList[1].X - SBevelM2, aList[1].Y + SBevelD2);
                            aList.AddPoint(aList[2].X, aList[2].Y);
                            break;
                        // Mirror of the right-pointing triangle: apex at the middle of the left
                        // edge. The base points lie on the right edge, so they move left by
                        // SBevelM2.
                        case TLMDShapeType.stDirectLeft:
                            aList.AddPoint(SRect.Right, SRect.Top);
                            aList.AddPoint(SRect.Left, SRect.Top + (SRect.Bottom - SRect.Top) / 2);
                            aList.AddPoint(SRect.Right, SRect.Bottom);
                            aList.AddPoint(aList[0].X - SBevelM2, aList[0].Y + SBevelD2);
                            aList.AddPoint(aList[1].X + SBevelD2, aList[1].Y);
                            aList.AddPoint(aList[2].X - SBevelM2, aList[2].Y - SBevelM2);
                            break;
                        // The four edge midpoints clockwise from the top. Each inner point moves
                        // its midpoint toward the centre along one axis only.
                        case TLMDShapeType.stDiamond:
                            aList.AddPoint(SRect.Left + (SRect.Right - SRect.Left) / 2, SRect.Top);
                            aList.AddPoint(SRect.Right, SRect.Top + (SRect.Bottom - SRect.Top) / 2);
                            aList.AddPoint(SRect.Left + (SRect.Right - SRect.Left) / 2, SRect.Bottom);
                            aList.AddPoint(SRect.Left, SRect.Top + (SRect.Bottom - SRect.Top) / 2);
                            aList.AddPoint(SRect.Left + (SRect.Right - SRect.Left) / 2, SRect.Top + SBevelD2);
                            aList.AddPoint(SRect.Right - SBevelM2, SRect.Top + (SRect.Bottom - SRect.Top) / 2);
                            aList.AddPoint(SRect.Left + (SRect.Right - SRect.Left) / 2, SRect.Bottom - SBevelM2);
                            aList.AddPoint(SRect.Left + SBevelD2, SRect.Top + (SRect.Bottom - SRect.Top) / 2);
                            break;
                        // Six points clockwise from the top centre; Per2 + Per2*3 is 4*Per2, the
                        // lower end of each vertical side. The inner side points move down by
                        // SBevelD2 as well as inward.
                        case TLMDShapeType.stComb:
                            aList.AddPoint(SRect.Left + (SRect.Right - SRect.Left) / 2, SRect.Top);
                            aList.AddPoint(SRect.Right, SRect.Top + Per2);
                            aList.AddPoint(SRect.Right, SRect.Top + Per2 + Per2 * 3);
                            aList.AddPoint(SRect.Left + (SRect.Right - SRect.Left) / 2, SRect.Bottom);
                            aList.AddPoint(SRect.Left, SRect.Top + Per2 + Per2 * 3);
                            aList.AddPoint(SRect.Left, SRect.Top + Per2);
                            aList.AddPoint(SRect.Left + (SRect.Right - SRect.Left) / 2, SRect.Top + SBevelD2);
                            aList.AddPoint(SRect.Right - SBevelM2, SRect.Top + Per2 + SBevelD2);
                            aList.AddPoint(SRect.Right - SBevelM2, SRect.Top + Per2 + Per2 * 3 + SBevelD2);
                            aList.AddPoint(SRect.Left + (SRect.Right - SRect.Left) / 2, SRect.Bottom - SBevelM2);
                            aList.AddPoint(SRect.Left + SBevelD2, SRect.Top + Per2 + Per2 * 3 + SBevelD2);
                            aList.AddPoint(SRect.Left + SBevelD2, SRect.Top + Per2 + SBevelD2);
                            break;
                        // Eight points clockwise from the left end of the top edge. The inner set
                        // moves top and bottom edge points in vertically and right by SBevelD2,
                        // and side points in horizontally and down by SBevelD2.
                        case TLMDShapeType.stOctagon:
                            aList.AddPoint(SRect.Left + Offs, SRect.Top);
                            aList.AddPoint((int)(SRect.Left + Offs + System.Math.Round(Offs * Borland.Delphi.System.Unit.Sqrt(2))), SRect.Top);
                            aList.AddPoint(SRect.Right, SRect.Top + Per2);
                            aList.AddPoint(SRect.Right, (int)(SRect.Top + Per2 + System.Math.Round(Per2 * Borland.Delphi.System.Unit.Sqrt(2))));
                            aList.AddPoint((int)(SRect.Left + Offs + System.Math.Round(Offs * Borland.Delphi.System.Unit.Sqrt(2))), SRect.Bottom);
                            aList.AddPoint(SRect.Left + Offs, SRect.Bottom);
                            aList.AddPoint(SRect.Left, (int)(SRect.Top + Per2 + System.Math.Round(Per2 * Borland.Delphi.System.Unit.Sqrt(2))));
                            aList.AddPoint(SRect.Left, SRect.Top + Per2);
                            aList.AddPoint(SRect.Left + Offs + SBevelD2, SRect.Top + SBevelD2);
                            aList.AddPoint((int)(SRect.Left + Offs + System.Math.Round(Offs * Borland.Delphi.System.Unit.Sqrt(2)) + SBevelD2), SRect.Top + SBevelD2);
                            aList.AddPoint(SRect.Right - SBevelM2, SRect.Top + Per2 + SBevelD2);
                            aList.AddPoint(SRect.Right - SBevelM2, (int)(SRect.Top + Per2 + System.Math.Round(Per2 * Borland.Delphi.System.Unit.Sqrt(2)) + SBevelD2));
                            aList.AddPoint((int)(SRect.Left + Offs + System.Math.Round(Offs * Borland.Delphi.System.Unit.Sqrt(2)) + SBevelD2), SRect.Bottom - SBevelM2);
                            aList.AddPoint(SRect.Left + Offs + SBevelD2, SRect.Bottom - SBevelM2);
                            aList.AddPoint(SRect.Left + SBevelD2, (int)(SRect.Top + Per2 + System.Math.Round(Per2 * Borland.Delphi.System.Unit.Sqrt(2)) + SBevelD2));
                            aList.AddPoint(SRect.Left + SBevelD2, SRect.Top + Per2 + SBevelD2);
                            break;
                        // Ten points clockwise from the top tip, alternating tips and notches,
                        // each at a fixed fraction of the area's width and height, such as the
                        // side tips at 0.38 of the height. The inner set insets only the five
                        // tips; each notch is repeated unchanged.
                        case TLMDShapeType.stStar:
                            aList.AddPoint(SRect.Left + (SRect.Right - SRect.Left) / 2, SRect.Top);
                            aList.AddPoint((int)(SRect.Left + System.Math.Round(0.65 * (SRect.Right - SRect.Left))), (int)(SRect.Top + System.Math.Round(0.38 * (SRect.Bottom - SRect.Top))));
                            aList.AddPoint(SRect.Right, (int)(SRect.Top + System.Math.Round(0.38 * (SRect.Bottom - SRect.Top))));
                            aList.AddPoint((int)(SRect.Left + System.Math.Round(0.7 * (SRect.Right - SRect.Left))), (int)(SRect.Top + System.Math.Round(0.6 * (SRect.Bottom - SRect.Top))));
                            aList.AddPoint((int)(SRect.Left + System.Math.Round(0.85 * (SRect.Right - SRect.Left))), SRect.Bottom);
                            aList.AddPoint(SRect.Left + (SRect.Right - SRect.Left) / 2, (int)(SRect.Top + System.Math.Round(0.75 * (SRect.Bottom - SRect.Top))));
                            aList.AddPoint((int)(SRect.Left + System.Math.Round(0.15 * (SRect.Right - SRect.Left))), SRect.Bottom);
                            aList.AddPoint((int)(SRect.Left + System.Math.Round(0.3 * (SRect.Right - SRect.Left))), (int)(SRect.Top + System.Math.Round(0.6 * (SRect.Bottom - SRect.Top))));
                            aList.AddPoint(SRect.Left, (int)(SRect.Top + System.Math.Round(0.38 * (SRect.Bottom - SRect.Top))));
                            aList.AddPoint((int)(SRect.Left + System.Math.Round(0.35 * (SRect.Right - SRect.Left))), (int)(SRect.Top + System.Math.Round(0.38 * (SRect.Bottom - SRect.Top))));
                            aList.AddPoint(SRect.Left + (SRect.Right - SRect.Left) / 2, SRect.Top + SBevelD2);
                            aList.AddPoint((int)(SRect.Left + System.Math.Round(0.65 * (SRect.Right - SRect.Left))), (int)(SRect.Top + System.Math.Round(0.38 * (SRect.Bottom - SRect.Top))));
                            aList.AddPoint(SRect.Right - SBevelM2, (int)(SRect.Top + System.Math.Round(0.38 * (SRect.Bottom - SRect.Top))));
                            aList.AddPoint((int)(SRect.Left + System.Math.Round(0.7 * (SRect.Right - SRect.Left))), (int)(SRect.Top + System.Math.Round(0.6 * (SRect.Bottom - SRect.Top))));
                            aList.AddPoint((int)(SRect.Left + System.Math.Round(0.85 * (SRect.Right - SRect.Left))), SRect.Bottom - SBevelM2);
                            aList.AddPoint(SRect.Left + (SRect.Right - SRect.Left) / 2, (int)(SRect.Top + System.Math.Round(0.75 * (SRect.Bottom - SRect.Top))));
                            aList.AddPoint((int)(SRect.Left + System.Math.Round(0.15 * (SRect.Right - SRect.Left))), SRect.Bottom - SBevelM2);
                            aList.AddPoint((int)(SRect.Left + System.Math.Round(0.3 * (SRect.Right - SRect.Left))), (int)(SRect.Top + System.Math.Round(0.6 * (SRect.Bottom - SRect.Top))));
                            aList.AddPoint(SRect.Left + SBevelM2, (int)(SRect.Top + System.Math.Round(0.38 * (SRect.Bottom - SRect.Top))));
                            aList.AddPoint((int)(SRect.Left + System.Math.Round(0.35 * (SRect.Right - SRect.Left))), (int)(SRect.Top + System.Math.Round(0.38 * (SRect.Bottom - SRect.Top))));
                            break;
                    }
                }
                else
                {
                    // Width or Height of the teeth object may be rewritten below, so those writes
                    // sit between BeginUpdate and EndUpdate(false).
                    aTeeth.BeginUpdate();
                    // x becomes the number of steps along the toothed edge, twice the tooth count.
                    // With SetPerCount the count is fixed and the tooth size follows: a span of
                    // 100 with Count 5 gives x = 10 and Width = round(100/10) = 10. Otherwise the
                    // size is fixed and x = round(span / size) * 2, where Math.Round sends halves
                    // to the even number.
                    switch (aTeeth.Direction)
                    {
                        case TLMDDirection.tdUp:
                        case TLMDDirection.tdDown:
                            if (aTeeth.SetPerCount)
                            {
                                x = ((int)aTeeth.Count) << 1;
                                aTeeth.Width = (int)System.Math.Round((SRect.Right - SRect.Left) / (double)x);
                            }
                            else
                                x = (int)System.Math.Round((SRect.Right - SRect.Left) / (double)aTeeth.Width) * 2;

                            break;
                        case TLMDDirection.tdRight:
                        case TLMDDirection.tdLeft:
                            if (aTeeth.SetPerCount)
                            {
                                x = (int)(((int)aTeeth.Count) << 1);
                                aTeeth.Height = (int)System.Math.Round((SRect.Bottom - SRect.Top) / (double)x);
                            }
                            else
                                x = (int)System.Math.Round((SRect.Bottom - SRect.Top) / (double)aTeeth.Height) * 2;
                            break;
                    }

                    // Offset picks where the toothed edge starts: on the outer line when true
                    // (Offs 0), or one tooth depth inward when false (Offs 1).
                    if (aTeeth.Offset)
                        Offs = 0;
                    else
                        Offs = 1;
                    // The first four points run from the toothed edge around the three plain
                    // sides. For tdRight they go to the bottom, bottom-left, top-left and back to
                    // the top of the toothed edge. The -1 keeps right and bottom points one pixel
                    // inside the area.
                    switch (aTeeth.Direction)
                    {
                        case TLMDDirection.tdRight:
                            aList.AddPoint(SRect.Right - Offs * aTeeth.Width - 1, SRect.Bottom - 1);
                            aList.AddPoint(SRect.Left, SRect.Bottom - 1);
                            aList.AddPoint(SRect.Left, SRect.Top);
                            aList.AddPoint(SRect.Right - Offs * aTeeth.Width - 1, SRect.Top);
                            break;
                        case TLMDDirection.tdLeft:
                            aList.AddPoint(SRect.Left + Offs * aTeeth.Width, SRect.Bottom - 1);
                            aList.AddPoint(SRect.Right - 1, SRect.Bottom - 1);
                            aList.AddPoint(SRect.Right - 1, SRect.Top);
                            aList.AddPoint(SRect.Left + Offs * aTeeth.Width, SRect.Top);
                            break;
                        case TLMDDirection.tdUp:
                            aList.AddPoint(SRect.Right - 1, SRect.Top + Offs * aTeeth.Height);
                            aList.AddPoint(SRect.Right - 1, SRect.Bottom - 1);
                            aList.AddPoint(SRect.Left, SRect.Bottom - 1);
                            aList.AddPoint(SRect.Left, SRect.Top + Offs * aTeeth.Height);
                            break;
                        case TLMDDirection.tdDown:
                            aList.AddPoint(SRect.Right - 1, SRect.Bottom - Offs * aTeeth.Height);
                            aList.AddPoint(SRect.Right - 1, SRect.Top);
                            aList.AddPoint(SRect.Left, SRect.Top);
                            aList.AddPoint(SRect.Left, SRect.Bottom - Offs * aTeeth.Height);
                            break;
                    }

                    int i;
                    int bound;
                    i = 0;
                    bound = x;
                    // The loop is skipped only when x is negative; otherwise it runs for i = 0
                    // through x and writes x + 1 points.
                    if (bound >= i)
                        for (; ; ) {
                            // Offs alternates between 0 and 1, so consecutive points switch
                            // between the outer line and one tooth depth inward, giving the
                            // zigzag; Offset decides which comes first.
                            if (aTeeth.Offset)
                                Offs = i % 2;
                            else
                                Offs = ((i + 1) % 2);
                            switch (aTeeth.Direction)
                            {
                                case TLMDDirection.tdRight:
                                    // The position along the edge grows by one tooth size per step
                                    // and ZALNETORMin clamps it to the far side, so a step past
                                    // the edge lands on the edge.
                                    aList.AddPoint(SRect.Right - Offs * aTeeth.Width - 1, ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORMin(new int[] { SRect.Top + aTeeth.Height * i, SRect.Bottom }));
                                    break;
                                case TLMDDirection.tdLeft:
                                    aList.AddPoint(SRect.Left + Offs * aTeeth.Width, ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORMin(new int[] { SRect.Top + aTeeth.Height * i, SRect.Bottom }));
                                    break;
                                case TLMDDirection.tdUp:
                                    aList.AddPoint(ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORMin(new int[] { SRect.Left + aTeeth.Width * i, SRect.Right }), SRect.Top + Offs * aTeeth.Height);
                                    break;
                                case TLMDDirection.tdDown:
                                    aList.AddPoint(ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORMin(new int[] { SRect.Left + aTeeth.Width * i, SRect.Right }), SRect.Bottom - Offs * aTeeth.Height);
                                    break;
                            }

                            i++;
                            if (i > bound)
                                break;
                        }

                    // The closing point takes the same 0 or 1 as the loop's last step, so it lies
                    // on the same line, but at the full Bottom or Right rather than one pixel in.
                    // A toothed list is one outline with no inner copy: 4 + (x + 1) + 1 points.
                    if (aTeeth.Offset)
                        Offs = x % 2;
                    else
                        Offs = ((x + 1) % 2);

                    switch (aTeeth.Direction)
                    {
                        case TLMDDirection.tdRight:
                            aList.AddPoint(SRect.Right - Offs * aTeeth.Width - 1, SRect.Bottom);
                            break;
                        case TLMDDirection.tdLeft:
                            aList.AddPoint(SRect.Left + Offs * aTeeth.Width, SRect.Bottom);
                            break;
                        case TLMDDirection.tdUp:
                            aList.AddPoint(SRect.Right, SRect.Top + Offs * aTeeth.Height);
                            break;
                        case TLMDDirection.tdDown:
                            aList.AddPoint(SRect.Right, SRect.Bottom - Offs * aTeeth.Height);
                            break;
                    }

                    aTeeth.EndUpdate(false);
                }
            }
            finally
            {
                // Only a shadow built at the start of this method is freed.
                if (_localShadow)
                    aShadow.Free();
            }
        }

        /// <summary>
        /// Paints the shadow, then the body with brush or bitmap fill, then an optional bevel.
        /// aList may be a precomputed list from ZALNETORShapeCalc for the same arguments. It is
        /// shifted while drawing and shifted back in the finally block, so the caller gets it back
        /// unchanged.
        /// </summary>
        public static void ZALNETORShapeDraw(TRect aRect, TCanvas aCanvas, TLMDShapeType aShape, TLMDTeeth aTeeth,
            TLMDPointList aList, bool Square, TBrush aBrush, TLMDPercent aRoundPercent, TLMDSimpleBevel aBevel,
            TLMDShadow aShadow, TBitmap aBitmap, TColor TransCol, TColor BrushBackCol, ushort flags)
        {
            int x;
            TCanvas SCanvas;
            TBitmap SDBmp;
            int SVal = 0;
            int SBevel;
            int SBevelD2, SBevelM2;
            int W;
            int H;
            int RPer;
            int RPer2;
            // Filled only for toothed shapes; both the shadow and the body are then drawn from
            // this array, not from the list.
            TPoint[] aTeethArray=null;
            TCanvas C;
            TBitmap Bk;
            bool _localShadow;
            bool _localList;
            // Pen colours for the two halves of an inset or offset bevel; sbOffset swaps the two
            // colours that sbInset uses.
            TColor Light = 0, Shadow = 0;
            // ColorToRGB turns system colour values into plain RGB, so the comparison with white
            // and the mask fill use real pixel colours.
            TransCol = (TColor)Borland.Vcl.Graphics.Unit.ColorToRGB(TransCol);
            // The mask's shape is drawn white, so its background must be another colour.
            if (TransCol == TColor.clWhite)
                TransCol = (TColor)0;
            // The mask bitmap is made before the try block and freed in its finally block; it is
            // sized and drawn on only when a bitmap fill is asked for.
            SDBmp = new TBitmap();
            // These rules match ZALNETORShapeCalc, so the inset arithmetic below lines up with the
            // stored points.
            if (aTeeth != null || aBevel == null)
                SBevel = 1;
            else
                SBevel = (int)aBevel.Width;
            SBevelD2 = SBevel / 2;
            SBevelM2 = (SBevel - 1) / 2;
            W = aRect.Right - aRect.Left;
            H = aRect.Bottom - aRect.Top;
            // Same temporary-shadow rule as ZALNETORShapeCalc, so with the same shadow argument
            // SVal matches the depth the list was built with.
            if (aShadow == null)
            {
                aShadow = new TLMDShadow();
                aShadow.Depth = TLMDShadowDepth.MinValue;
                _localShadow = true;
            }
            else
                _localShadow = false;
            if (aShadow.Style == TLMDShadowStyle.hssNone)
                SVal = 0;
            else
                SVal = (int)aShadow.Depth;
            // With no list given, one is built from these arguments and freed at the end. A list
            // from the caller is used as it is, so it must come from ZALNETORShapeCalc with the
            // same arguments, or the fixed indices below read the wrong points or run past the
            // end.
            if (aList == null)
            {
                aList = new TLMDPointList();
                ZALNETORShapeCalc(aRect, aShape, aTeeth, Square, aBrush, aRoundPercent, aBevel, aShadow, aList);
                _localList = true;
            }
            else
                _localList = false;
            if (aTeeth != null)
            {
                // The toothed outline is copied into an array because Polygon takes an array. The
                // copy is made before the list is moved to aRect, so the array is moved there
                // separately.
                aTeethArray = new TPoint[aList.Count];
                for (x = 0; x < aList.Count; x++)
                    aTeethArray[x] = aList[x];
                // The array gets the same move as the list on the next line, so both now hold
                // canvas positions.
                ZALNETOROffsetPointArray(ref aTeethArray, aList.Count, aRect.Left, aRect.Top);
            }

            // From here to the finally block the list is in canvas coordinates, first at the
            // shadow position and later SVal up and left of it.
            ZALNETOROffsetPointList(aList, aRect.Left, aRect.Top);
            try
            {
                RPer = (int)aRoundPercent;
                // This is the same corner size as in ZALNETORShapeCalc. RPer2 is half of it, where
                // the bevel arcs meet the straight edges.
                RPer = (RPer * ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORMin(new int[] { W - SVal, H - SVal })) / 100;
                RPer2 = RPer / 2;
                // The shadow is painted only with a non-zero depth and a visible style. The pen is
                // cleared so only the fill shows.
                if ((SVal != 0) && (aShadow.Style != TLMDShadowStyle.hssNone))
                {
                    aCanvas.Pen.Style = TPenStyle.psClear;
                    // hssTracing fills through a pattern bitmap from GetBrushBitmap in the shadow
                    // colour, with pen mode pmMask; other styles fill with a solid brush in the
                    // shadow colour.
                    if (aShadow.Style == TLMDShadowStyle.hssTracing)
                    {
                        aCanvas.Brush.Bitmap = ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.GetBrushBitmap(aShadow.Color);
                        aCanvas.Pen.Mode = TPenMode.pmMask;
                        aCanvas.Pen.Style = TPenStyle.psClear;
                    }
                    else
                    {
                        aCanvas.Brush.Style = TBrushStyle.bsSolid;
                        aCanvas.Brush.Color = aShadow.Color;
                    }

                    // The shadow uses the outer points, the first half of each layout, at the
                    // position SVal down and right of where the body will go.
                    if (aTeeth == null)
                    {
                        switch (aShape)
                        {
                            case TLMDShapeType.stRectangle:
                                aCanvas.Rectangle(aList[0].X, aList[0].Y, aList[1].X, aList[1].Y);
                                break;
                            case TLMDShapeType.stRoundRect:
                                // aList[2] supplies the corner size here, not a position.
                                aCanvas.RoundRect(aList[0].X, aList[0].Y, aList[1].X, aList[1].Y, aList[2].X, aList[2].Y);
                                break;
                            case TLMDShapeType.stEllipse:
                                aCanvas.Ellipse(aList[0].X, aList[0].Y, aList[1].X, aList[1].Y);
                                break;
                            case TLMDShapeType.stDirectUp:
                            case TLMDShapeType.stDirectRight:
                            case TLMDShapeType.stDirectDown:
                            case TLMDShapeType.stDirectLeft:
                                aCanvas.Polygon(new[] { aList[0], aList[1], aList[2] });
                                break;
                            case TLMDShapeType.stDiamond:
                                aCanvas.Polygon(new[] { aList[0], aList[1], aList[2], aList[3] });
                                break;
                            case TLMDShapeType.stComb:
                                aCanvas.Polygon(new[] { aList[0], aList[1], aList[2], aList[3], aList[4], aList[5] });
                                break;
                            case TLMDShapeType.stOctagon:
                                aCanvas.Polygon(new[] { aList[0], aList[1], aList[2], aList[3], aList[4], aList[5], aList[6], aList[7] });
                                break;
                            case TLMDShapeType.stStar:
                                aCanvas.Polygon(new[] { aList[0], aList[1], aList[2], aList[3], aList[4], aList[5], aList[6], aList[7], aList[8], aList[9] });
                                break;
                        }
                    }
                    else
                        aCanvas.Polygon(aTeethArray);
                }

                // The pattern bitmap is taken off the brush so it does not carry over into the
                // body fill.
                if (aShadow.Style == TLMDShadowStyle.hssTracing)
                    aCanvas.Brush.Bitmap = null;
                // Moving the list and the array up and left by SVal puts them at the body
                // position; the finally block adds SVal back to a caller's list.
                ZALNETOROffsetPointList(aList, -SVal, -SVal);
                if (aTeeth != null)
                    ZALNETOROffsetPointArray(ref aTeethArray, aList.Count, -SVal, -SVal);
                // Two passes over the body. With a bitmap, pass 0 draws the mask and copies the
                // bitmap through it, and pass 1 redraws the shape on aCanvas with a clear brush,
                // so only its outline shows. Without a bitmap, both passes fill the shape on
                // aCanvas with aBrush.
                for (x = 0; x < 2; x++)
                {
                    // The pen takes the bevel colour and width on pass 1, and on pass 0 only for a
                    // normal bevel without a bitmap. aBevel is read on pass 1 of every call, so
                    // this method needs a bevel object even though ZALNETORShapeCalc accepts null.
                    if (x == 1 || ((SBevel != 0) && (aBevel.Style == TLMDSimpleBevelStyle.sbNormal) && (aBitmap == null)))
                    {
                        aCanvas.Pen.Mode = TPenMode.pmCopy;
                        // A zero bevel width clears the pen. SBevelD2 is then 0 and SBevelM2 is
                        // (-1)/2 = 0 in integer division, so the inner points equal the outer
                        // ones.
                        if (aBevel.Width == 0)
                            aCanvas.Pen.Style = TPenStyle.psClear;
                        else
                        {
                            aCanvas.Pen.Style = TPenStyle.psSolid;
                            aCanvas.Pen.Width = SBevel;
                            aCanvas.Pen.Color = (aBevel.Color);
                        }
                    }

                    if ((aBitmap != null) && (x == 0))
                    {
                        // The mask bitmap is the size of aRect. The shape goes in white on a
                        // TransCol background, so ZALNETORMaskBmpDraw can copy aBitmap only where
                        // the mask is white.
                        SDBmp.Width = W;
                        SDBmp.Height = H;
                        SDBmp.PixelFormat = TPixelFormat.pf24bit;
                        C = SDBmp.Canvas;
                        C.Pen.Mode = TPenMode.pmCopy;
                        if (aBevel.Width == 0)
                            C.Pen.Style = TPenStyle.psClear;
                        else
                        {
                            C.Pen.Style = TPenStyle.psSolid;
                            C.Pen.Width = SBevel;
                            C.Pen.Color = TColor.clWhite;
                        }

                        // The whole mask starts as TransCol; the shape is then filled, and
                        // outlined when the width is non-zero, in white on top.
                        C.Brush.Color = (TransCol);
                        C.Brush.Style = TBrushStyle.bsSolid;
                        C.FillRect(Borland.Vcl.Types.Unit.Rect(0, 0, W, H));
                        C.Brush.Color = TColor.clWhite;
                        SCanvas = SDBmp.Canvas;
                        // The mask is drawn in local coordinates, with (0,0) at the top-left of aRect.
                        ZALNETOROffsetPointList(aList, -aRect.Left, -aRect.Top);
                        if (aTeeth != null)
                            ZALNETOROffsetPointArray(ref aTeethArray, aList.Count, -aRect.Left, -aRect.Top);
                    }
                    else
                    {
                        // This branch draws directly on aCanvas: on both passes without a bitmap,
                        // and on pass 1 with one.
                        aCanvas.Pen.Mode = TPenMode.pmCopy;
                        if (aBevel.Width == 0)
                            aCanvas.Pen.Style = TPenStyle.psClear;
                        else
                            aCanvas.Pen.Width = SBevel;
                        // For inset and offset bevels the pen takes the canvas brush colour as it
                        // stands before aBrush is assigned on the next lines. The bevel lines
                        // drawn after the loop then give the edge its two colours.
                        if (aBevel.Style != TLMDSimpleBevelStyle.sbNormal)
                            aCanvas.Pen.Color = (aCanvas.Brush.Color);
                        // With a bitmap the brush is cleared, so pass 1 adds only the pen outline
                        // over the copied bitmap.
                        if (aBitmap == null)
                            aCanvas.Brush = (TBrush)aBrush;
                        else
                            aCanvas.Brush.Style = TBrushStyle.bsClear;
                        // On pass 1 a brush that is not solid, such as a hatch, gets BrushBackCol
                        // as an opaque GDI background. The gaps between hatch lines are then
                        // filled with that colour, and what lies below does not show through.
                        if (x == 1 && (aCanvas.Brush.Style != TBrushStyle.bsSolid))
                        {
                            Borland.Vcl.Windows.Unit.SetBkColor(aCanvas.Handle, (uint)Borland.Vcl.Graphics.Unit.ColorToRGB(BrushBackCol));
                            Borland.Vcl.Windows.Unit.SetBkMode(aCanvas.Handle, Borland.Vcl.Windows.Unit.OPAQUE);
                        }

                        SCanvas = aCanvas;
                    }

                    // These are the inner points. The index ranges match the layout written by
                    // ZALNETORShapeCalc for each shape.
                    if (aTeeth == null)
                    {
                        switch (aShape)
                        {
                            case TLMDShapeType.stRectangle:
                                SCanvas.Rectangle(aList[2].X, aList[2].Y, aList[3].X, aList[3].Y);
                                break;
                            case TLMDShapeType.stRoundRect:
                                // Index 5 supplies the corner size for the inner rounded
                                // rectangle.
                                SCanvas.RoundRect(aList[3].X, aList[3].Y, aList[4].X, aList[4].Y, aList[5].X, aList[5].Y);
                                break;
                            case TLMDShapeType.stEllipse:
                                SCanvas.Ellipse(aList[2].X, aList[2].Y, aList[3].X, aList[3].Y);
                                break;
                            case TLMDShapeType.stDirectUp:
                            case TLMDShapeType.stDirectRight:
                            case TLMDShapeType.stDirectDown:
                            case TLMDShapeType.stDirectLeft:
                                SCanvas.Polygon(new[] { aList[3], aList[4], aList[5] });
                                break;
                            case TLMDShapeType.stDiamond:
                                SCanvas.Polygon(new[] { aList[4], aList[5], aList[6], aList[7] });
                                break;
                            case TLMDShapeType.stComb:
                                SCanvas.Polygon(new[] { aList[6], aList[7], aList[8], aList[9], aList[10], aList[11] });
                                break;
                            case TLMDShapeType.stOctagon:
                                SCanvas.Polygon(new[] { aList[8], aList[9], aList[10], aList[11], aList[12], aList[13], aList[14], aList[15] });
                                break;
                            case TLMDShapeType.stStar:
                                SCanvas.Polygon(new[] { aList[10], aList[11], aList[12], aList[13], aList[14], aList[15], aList[16], aList[17], aList[18], aList[19] });
                                break;
                        }
                    }
                    else
                        SCanvas.Polygon(aTeethArray);

                    if (aBitmap != null && (x == 0))
                    {
                        // Back to canvas coordinates, so the bevel code and the finally block see
                        // the same positions as they would without a bitmap.
                        ZALNETOROffsetPointList(aList, aRect.Left, aRect.Top);
                        if (aTeeth != null)
                            ZALNETOROffsetPointArray(ref aTeethArray, aList.Count, aRect.Left, aRect.Top);
                        // aBitmap is copied before drawing, so the caller's bitmap is never passed
                        // to ZALNETORMaskBmpDraw.
                        Bk = new TBitmap();
                        try
                        {
                            Bk.Assign(aBitmap);
                            // The mask is placed at the top-left of aRect on aCanvas.
                            ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORMaskBmpDraw(aCanvas, Borland.Vcl.Types.Unit.Rect(aRect.Left, aRect.Top, aRect.Left + W, aRect.Top + H), SDBmp, Bk, TColor.clWhite, TransCol);
                        }
                        finally
                        {
                            Bk.Free();
                        }
                    }
                }

                // A zero pen width means no bevel lines; the return still runs the finally block,
                // which restores or frees the list.
                if (SBevel == 0)
                    return;
                aCanvas.Pen.Mode = TPenMode.pmCopy;
                aCanvas.Pen.Style = TPenStyle.psSolid;
                aCanvas.Pen.Width = SBevel;
                // sbNormal returns here because that bevel was already drawn as the body's pen
                // outline. sbInset and sbOffset draw the same lines with the two colours swapped.
                switch (aBevel.Style)
                {
                    case TLMDSimpleBevelStyle.sbNormal:
                        return;
                    case TLMDSimpleBevelStyle.sbInset:
                        Shadow = aBevel.ShadowColor;
                        Light = aBevel.LightColor;
                        break;
                    case TLMDSimpleBevelStyle.sbOffset:
                        Shadow = aBevel.LightColor;
                        Light = aBevel.ShadowColor;
                        break;
                }

                // Each case draws along the body's edge. It uses points from the outer half of the
                // list, inset by the same SBevelD2 and SBevelM2 amounts ZALNETORShapeCalc used, so
                // the lines follow the inner outline, or one pixel inside it.
                aCanvas.Pen.Color = (Shadow);
                switch (aShape)
                {
                    case TLMDShapeType.stRectangle:
                        // Shadow runs up the left edge and along the top; Light runs down the
                        // right edge and along the bottom, one pixel further in.
                        aCanvas.Polyline(new[] { Borland.Vcl.Types.Unit.Point(aList[0].X + SBevelD2, aList[1].Y - SBevelM2), Borland.Vcl.Types.Unit.Point(aList[0].X + SBevelD2, aList[0].Y + SBevelD2), Borland.Vcl.Types.Unit.Point(aList[1].X - SBevelM2, aList[0].Y + SBevelD2) });
                        aCanvas.Pen.Color = (Light);
                        aCanvas.Polyline(new[] { Borland.Vcl.Types.Unit.Point(aList[1].X - SBevelM2 - 1, aList[0].Y + SBevelD2), Borland.Vcl.Types.Unit.Point(aList[1].X - SBevelM2 - 1, aList[1].Y - SBevelM2 - 1), Borland.Vcl.Types.Unit.Point(aList[0].X + SBevelD2, aList[1].Y - SBevelM2 - 1) });
                        break;
                    case TLMDShapeType.stRoundRect:
                        // GDI Arc draws counterclockwise from the start radial to the end radial.
                        // The top-left corner is all Shadow and the bottom-right corner all Light.
                        // The top-right and bottom-left corners split at their 45-degree points,
                        // with the half nearer the top-left in Shadow. RPer2 marks where arcs meet
                        // the straight edges.
                        aCanvas.Arc(aList[0].X + SBevelD2, aList[0].Y + SBevelD2, aList[0].X + SBevelD2 + RPer, aList[0].Y + SBevelD2 + RPer, aList[0].X + SBevelD2 + RPer2, aList[0].Y + SBevelD2, aList[0].X + SBevelD2, aList[0].Y + SBevelD2 + RPer2);
                        aCanvas.Arc(aList[1].X - SBevelM2 - RPer, aList[0].Y + SBevelD2, aList[1].X - SBevelM2, aList[0].Y + SBevelD2 + RPer, aList[1].X - SBevelM2, aList[0].Y + SBevelD2, aList[1].X - SBevelM2 - RPer2, aList[0].Y + SBevelD2);
                        aCanvas.Arc(aList[0].X + SBevelD2, aList[1].Y - SBevelM2 - RPer, aList[0].X + SBevelD2 + RPer, aList[1].Y - SBevelM2, aList[0].X + SBevelD2, aList[1].Y - SBevelM2 - RPer2, aList[0].X + SBevelD2, aList[1].Y - SBevelM2);
                        aCanvas.Polyline(new[] { Borland.Vcl.Types.Unit.Point(aList[0].X + SBevelD2, aList[0].Y + SBevelD2 + RPer2), Borland.Vcl.Types.Unit.Point(aList[0].X + SBevelD2, aList[1].Y - SBevelM2 - RPer2) });
                        aCanvas.Polyline(new[] { Borland.Vcl.Types.Unit.Point(aList[0].X + SBevelD2 + RPer2, aList[0].Y + SBevelD2), Borland.Vcl.Types.Unit.Point(aList[1].X - SBevelM2 - RPer2, aList[0].Y + SBevelD2) });
                        aCanvas.Pen.Color = (Light);
                        aCanvas.Arc(aList[1].X - SBevelM2 - RPer, aList[0].Y + SBevelD2, aList[1].X - SBevelM2, aList[0].Y + SBevelD2 + RPer, aList[1].X - SBevelM2, aList[0].Y + SBevelD2 + RPer2, aList[1].X - SBevelM2, aList[0].Y + SBevelD2);
                        aCanvas.Arc(aList[1].X - SBevelM2 - RPer, aList[1].Y - SBevelM2 - RPer, aList[1].X - SBevelM2, aList[1].Y - SBevelM2, aList[1].X - SBevelM2 - RPer2, aList[1].Y - SBevelM2, aList[1].X - SBevelM2, aList[1].Y - SBevelM2 - RPer2);
                        aCanvas.Arc(aList[0].X + SBevelD2, aList[1].Y - SBevelM2 - RPer, aList[0].X + SBevelD2 + RPer, aList[1].Y - SBevelM2, aList[0].X + SBevelD2, aList[1].Y - SBevelM2, aList[0].X + SBevelD2 + RPer2, aList[1].Y - SBevelM2);
                        aCanvas.Polyline(new[] { Borland.Vcl.Types.Unit.Point(aList[1].X - SBevelM2 - 1, aList[0].Y + SBevelD2 + RPer2), Borland.Vcl.Types.Unit.Point(aList[1].X - SBevelM2 - 1, aList[1].Y - SBevelM2 - RPer2) });
                        aCanvas.Polyline(new[] { Borland.Vcl.Types.Unit.Point(aList[0].X + SBevelD2 + RPer2, aList[1].Y - SBevelM2 - 1), Borland.Vcl.Types.Unit.Point(aList[1].X - SBevelM2 - RPer2, aList[1].Y - SBevelM2 - 1) });
                        break;
                    case TLMDShapeType.stEllipse:
                        // Shadow runs counterclockwise from the 45-degree point to the 225-degree
                        // point, the upper-left half; Light covers the other half.
                        aCanvas.Arc(aList[0].X + SBevelD2, aList[0].Y + SBevelD2, aList[1].X - SBevelM2, aList[1].Y - SBevelM2, aList[1].X - SBevelM2, aList[0].Y + SBevelD2, aList[0].X + SBevelD2, aList[1].Y - SBevelM2);
                        aCanvas.Pen.Color = (Light);
                        aCanvas.Arc(aList[0].X + SBevelD2, aList[0].Y + SBevelD2, aList[1].X - SBevelM2, aList[1].Y - SBevelM2, aList[0].X + SBevelD2, aList[1].Y - SBevelM2, aList[1].X - SBevelM2, aList[0].Y + SBevelD2);
                        break;
                    case TLMDShapeType.stDirectUp:
                        // The outer points are used here with no inset: Shadow on the two slanted
                        // sides, Light along the base.
                        aCanvas.Polyline(new[] { aList[2], aList[0], aList[1] });
                        aCanvas.Pen.Color = (Light);
                        aCanvas.Polyline(new[] { aList[1], aList[2] });
                        break;
                    case TLMDShapeType.stDirectRight:
                        // Shadow on the left base; Light on the two slanted sides meeting at the
                        // right apex.
                        aCanvas.Polyline(new[] { Borland.Vcl.Types.Unit.Point(aList[0].X + SBevelD2, aList[0].Y + SBevelD2), Borland.Vcl.Types.Unit.Point(aList[2].X + SBevelD2, aList[2].Y - SBevelM2) });
                        aCanvas.Pen.Color = (Light);
                        aCanvas.Polyline(new[] { Borland.Vcl.Types.Unit.Point(aList[0].X + SBevelD2, aList[0].Y + SBevelD2), Borland.Vcl.Types.Unit.Point(aList[1].X - SBevelM2, aList[1].Y), Borland.Vcl.Types.Unit.Point(aList[2].X + SBevelD2, aList[2].Y - SBevelM2) });
                        break;
                    case TLMDShapeType.stDirectDown:
                        // Light comes first here, on the two slanted sides meeting at the bottom
                        // apex, then Shadow along the top base.
                        aCanvas.Pen.Color = (Light);
                        aCanvas.Polyline(new[] { Borland.Vcl.Types.Unit.Point(aList[0].X - SBevelM2, aList[0].Y + SBevelD2), Borland.Vcl.Types.Unit.Point(aList[2].X, aList[2].Y - SBevelM2), Borland.Vcl.Types.Unit.Point(aList[1].X - SBevelM2, aList[1].Y + SBevelD2) });
                        aCanvas.Pen.Color = (Shadow);
                        aCanvas.Polyline(new[] { Borland.Vcl.Types.Unit.Point(aList[0].X + SBevelD2, aList[0].Y + SBevelD2), Borland.Vcl.Types.Unit.Point(aList[1].X - SBevelM2, aList[1].Y - SBevelM2) });
                        break;
                    case TLMDShapeType.stDirectLeft:
                        aCanvas.Pen.Color = (Light);
                        // Light on the right base, then Shadow on the two slanted sides meeting at
                        // the left apex.
                        aCanvas.Polyline(new[] { Borland.Vcl.Types.Unit.Point(aList[0].X - SBevelD2 - 1, aList[0].Y + SBevelD2), Borland.Vcl.Types.Unit.Point(aList[2].X - SBevelD2 - 1, aList[2].Y - SBevelM2) });
                        aCanvas.Pen.Color = (Shadow);
                        aCanvas.Polyline(new[] { Borland.Vcl.Types.Unit.Point(aList[0].X - SBevelD2 - 1, aList[0].Y + SBevelD2), Borland.Vcl.Types.Unit.Point(aList[1].X + SBevelD2, aList[1].Y + SBevelD2), Borland.Vcl.Types.Unit.Point(aList[2].X - SBevelD2 - 1, aList[2].Y - SBevelD2) });
                        break;
                    case TLMDShapeType.stDiamond:
                        // Shadow on the two upper edges, from the left point over the top to the
                        // right point; Light on the two lower edges.
                        aCanvas.Polyline(new[] { Borland.Vcl.Types.Unit.Point(aList[3].X + SBevelD2, aList[3].Y), Borland.Vcl.Types.Unit.Point(aList[0].X, aList[0].Y + SBevelD2), Borland.Vcl.Types.Unit.Point(aList[1].X - SBevelM2, aList[1].Y) });
                        aCanvas.Pen.Color = (Light);
                        aCanvas.Polyline(new[] { Borland.Vcl.Types.Unit.Point(aList[1].X - SBevelM2, aList[1].Y), Borland.Vcl.Types.Unit.Point(aList[2].X, aList[2].Y - SBevelM2), Borland.Vcl.Types.Unit.Point(aList[3].X + SBevelD2, aList[3].Y) });
                        break;
                    case TLMDShapeType.stComb:
                        // Shadow from the lower-left corner up the left side, over the top point
                        // to the upper-right corner; Light down the right side, through the bottom
                        // point and back to the lower-left.
                        aCanvas.Polyline(new[] { Borland.Vcl.Types.Unit.Point(aList[4].X + SBevelD2, aList[4].Y), Borland.Vcl.Types.Unit.Point(aList[5].X + SBevelD2, aList[5].Y), Borland.Vcl.Types.Unit.Point(aList[0].X, aList[0].Y + SBevelD2), Borland.Vcl.Types.Unit.Point(aList[1].X - SBevelM2 - 1, aList[1].Y) });
                        aCanvas.Pen.Color = (Light);
                        aCanvas.Polyline(new[] { Borland.Vcl.Types.Unit.Point(aList[1].X - SBevelM2 - 1, aList[1].Y), Borland.Vcl.Types.Unit.Point(aList[2].X - SBevelM2 - 1, aList[2].Y), Borland.Vcl.Types.Unit.Point(aList[3].X, aList[3].Y - SBevelM2), Borland.Vcl.Types.Unit.Point(aList[4].X + SBevelD2, aList[4].Y) });
                        break;
                    case TLMDShapeType.stOctagon:
                        // Shadow from the lower end of the left side, up and across the top to the
                        // right side's upper end; Light covers the right side, the bottom and the
                        // lower-left slant.
                        aCanvas.Polyline(new[] { Borland.Vcl.Types.Unit.Point(aList[6].X + SBevelD2, aList[6].Y), Borland.Vcl.Types.Unit.Point(aList[7].X + SBevelD2, aList[7].Y), Borland.Vcl.Types.Unit.Point(aList[0].X, aList[0].Y + SBevelD2), Borland.Vcl.Types.Unit.Point(aList[1].X, aList[1].Y + SBevelD2), Borland.Vcl.Types.Unit.Point(aList[2].X - SBevelM2 - 1, aList[2].Y) });
                        aCanvas.Pen.Color = (Light);
                        aCanvas.Polyline(new[] { Borland.Vcl.Types.Unit.Point(aList[2].X - SBevelM2 - 1, aList[2].Y), Borland.Vcl.Types.Unit.Point(aList[3].X - SBevelM2 - 1, aList[3].Y), Borland.Vcl.Types.Unit.Point(aList[4].X, aList[4].Y - SBevelM2), Borland.Vcl.Types.Unit.Point(aList[5].X, aList[5].Y - SBevelM2), Borland.Vcl.Types.Unit.Point(aList[6].X + SBevelD2, aList[6].Y) });
                        break;
                    case TLMDShapeType.stStar:
                        // Each of the star's ten outer edges gets exactly one colour, using the
                        // outer points with no inset: Shadow on 1–2, 3–4, 8–9–0 and 6–7, Light on
                        // 0–1, 2–3, 4–5–6 and 7–8.
                        aCanvas.Polyline(new[] { aList[1], aList[2] });
                        aCanvas.Polyline(new[] { aList[3], aList[4] });
                        aCanvas.Polyline(new[] { aList[8], aList[9], aList[0] });
                        aCanvas.Polyline(new[] { aList[6], aList[7] });
                        aCanvas.Pen.Color = (Light);
                        aCanvas.Polyline(new[] { aList[0], aList[1] });
                        aCanvas.Polyline(new[] { aList[2], aList[3] });
                        aCanvas.Polyline(new[] { aList[4], aList[5], aList[6] });
                        aCanvas.Polyline(new[] { aList[7], aList[8] });
                        break;
                }
            }
            finally
            {
                // The mask bitmap is freed on every exit. A caller's list is moved by SVal -
                // aRect.Left and SVal - aRect.Top, which undoes the earlier +aRect and -SVal moves
                // and puts it back in ZALNETORShapeCalc's coordinates.
                SDBmp.Free();
                if (_localList)
                    aList.Free();
                else
                    ZALNETOROffsetPointList(aList, SVal - aRect.Left, SVal - aRect.Top);
                if (_localShadow)
                    aShadow.Free();
            }
        }

        /// <summary>
        /// Adds the offsets in place to the first Count entries. Count must not exceed the array
        /// length, or indexing throws; Draw passes aList.Count, which matches the array it copied
        /// from the list.
        /// </summary>
        public static void ZALNETOROffsetPointArray(ref TPoint[] anArray, int Count, int Offsx, int Offsy)
        {
            int x;
            for (x = 0; x < Count; ++x)
            {
                anArray[x].X = anArray[x].X + (Offsx);
                anArray[x].Y = anArray[x].Y + (Offsy);
            }
        }

        /// <summary>
        /// A null list is ignored. Each point is read into SP, moved and written back with
        /// PutPoint, so the list's own storage changes and the caller sees the move.
        /// </summary>
        public static void ZALNETOROffsetPointList(TLMDPointList aList, int Offsx, int Offsy)
        {
            int x;
            TPoint SP;
            if (aList != null)
            {
                for (x = 0; x < aList.Count; ++x)
                {
                    SP = aList[x];
                    SP.X = SP.X + (Offsx);
                    SP.Y = SP.Y + (Offsy);
                    aList.PutPoint(x, SP);
                }
            }
        }

        /// <summary>
        /// RunClassConstructor makes each listed unit's static initialiser run, if it has not run
        /// yet. This happens before InitializeModule and before any static member here is first
        /// used.
        /// </summary>
        static Unit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORSimpleBevel.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORShadow.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORObject.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORPointList.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORTeeth.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Types.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORUtils.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORClass.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORProcs.Unit).TypeHandle);
            InitializeModule();
        }

        /// <summary>
        /// Empty; it is the last step of the static constructor.
        /// </summary>
        public static void InitializeModule()
        {
        }
    }
}
