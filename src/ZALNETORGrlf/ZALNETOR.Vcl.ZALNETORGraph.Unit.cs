/*
 * Lays out and draws a caption one character at a time on a VCL canvas, giving each character its
 * own font size, rotation and offset according to a transformation such as wave, half circle,
 * arrow, stairs or perspective. CalcPosAndSize is the shared per-character step: it rebuilds the
 * canvas font from a LOGFONT record, measures the character and returns its drawing point.
 * CalcSize runs that step through CalcRotatedTextExtent to find the rectangle the caption needs.
 * SpecialTextOut runs it twice, once through SumCharWidths to size the rotated box and once to
 * draw. Both entry points set baseline alignment and character spacing on the canvas handle before
 * looping, and a pass over a non-empty caption leaves the canvas font set to the last character's
 * rotated font.
 */
namespace ZALNETOR.Vcl.ZALNETORGrlf {
    using System;
    using System.Runtime.InteropServices;
    using ZALNETOR.Vcl.LMDFXCaption;
    using SystemUnit = Borland.Delphi.System.Unit;

    public class Unit
    {
        /// <summary>
        /// Fills LogRec with the LOGFONT that Windows holds for the font's current handle, passing
        /// the struct's marshalled size, so callers can edit the escapement or size fields and
        /// build a new font from the record.
        /// </summary>
        internal static void i_GetLogRec(Borland.Vcl.Graphics.TFont Font, ref Borland.Vcl.Windows.tagLOGFONT LogRec)
        {
            Borland.Vcl.Windows.Unit.GetObject(Font.Handle, Marshal.SizeOf(LogRec.GetType()), out LogRec);
        }

        /// <summary>
        /// Measures only the character at the 1-based Index of DCaption, using whatever font the
        /// canvas holds now, so it must run after the CreateFontIndirect step in CalcPosAndSize to
        /// report the rotated, resized character.
        /// </summary>
        internal static void MeasureCharacter([In] ref GrlfDrawInfo a, ref Borland.Vcl.Types.TSize dim)
        {
            dim.cx = a.Canvas.TextWidth(a.DCaption[a.Index - 1].ToString());
            dim.cy = a.Canvas.TextHeight(a.DCaption[a.Index - 1].ToString());
        }

        /// <summary>
        /// Computes the font and drawing point for the i-th (1-based) character of DCaption. X and
        /// Y are the pen position, X2 and Y2 receive the point to draw at, and TS receives the
        /// character's width and height; LogRec is both read and rewritten. bm is the direction in
        /// radians that callers pass as caption angle plus pi/2. Escapement is in tenths of a
        /// degree, so the angle is multiplied by 10 and toggle adds FToggle degrees. The canvas
        /// font is replaced on every call.
        /// </summary>
        public static void CalcPosAndSize(int X, int Y, int i, int FFactor, int MinSize, int FToggle, int FPerspectiveDepth, Borland.Vcl.Graphics.TFont FFont, TLMDTransLabelAttr FTransAttr, TLMDTransLabelTypes FTransform, float bm, String DCaption, Borland.Vcl.Graphics.TCanvas Canvas, ref Borland.Vcl.Windows.tagLOGFONT LogRec, ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption FFontFX, ref Borland.Vcl.Types.TSize TS, ref int X2, ref int Y2)
        {
            GrlfDrawInfo a;
            a.Canvas = Canvas;
            a.DCaption = DCaption;
            a.Index = i;

            // Escapement starts at zero so that, when taRotate is unset, the character is drawn
            // unrotated apart from any toggle; other LogRec fields keep what they held unless a
            // case below reloads them.
            LogRec.lfEscapement = 0;
            // Resets the canvas font to the base font so a size set for the previous character
            // does not carry over.
            a.Canvas.Font.Assign(FFont);
            float b; // Radiant
            int c, d;
            switch (FTransform) {
            // Wave moves each character by up to FFactor/10 pixels along direction bm, using i
            // itself as the angle in radians. With a zero caption angle, bm is pi/2, so the
            // characters bob vertically: FFactor 50, i=2 gives sin(2)*5 ≈ 4.5, rounded to 5, so Y2
            // = Y - 5.
            case TLMDTransLabelTypes.tmWave: {
                     if ((TLMDTransLabelAttr.taRotate & FTransAttr) != 0) {
                         // Tilt swings with Cos(i): FFactor 50 and i=1 give round(0.540*50) = 27
                         // tenths, or 2.7 degrees added to the caption angle.
                         LogRec.lfEscapement = (int)(Math.Round(SystemUnit.Cos(i) * FFactor) + (ushort)FFontFX.Angle * 10);
                     }
                     if ((TLMDTransLabelAttr.taToggle & FTransAttr) != 0) {
                         LogRec.lfEscapement += FToggle * 10;
                     }
                     X2 = (int)(X + Math.Round(SystemUnit.Cos(bm) * SystemUnit.Sin(i) * (FFactor / 10d)));
                     Y2 = (int)(Y - Math.Round(SystemUnit.Sin(bm) * SystemUnit.Sin(i) * (FFactor / 10d)));
                     break;
                 }
            // tmWaveEnd
            case TLMDTransLabelTypes.tmNone: {
                     if ((TLMDTransLabelAttr.taRotate & FTransAttr) != 0) {
                         LogRec.lfEscapement = (ushort)FFontFX.Angle * 10;
                     }
                     if ((TLMDTransLabelAttr.taToggle & FTransAttr) != 0) {
                         LogRec.lfEscapement += FToggle * 10;
                     }
                     X2 = X;
                     Y2 = Y;
                     break;
                 }
            // tmNoneEnd
            case TLMDTransLabelTypes.tmHalfcircle:
            case TLMDTransLabelTypes.tmEnterprise:
            case TLMDTransLabelTypes.tmHalfmoon: {
                     d = 1;
                     if ((FTransform == TLMDTransLabelTypes.tmEnterprise || FTransform == TLMDTransLabelTypes.tmHalfmoon)) {
                         // Enterprise and Halfmoon grow the font up to the middle and shrink it
                         // after. Example: size 20, length 10: i=3 gives 20/10*6 = 12, and i=8
                         // gives 20/10*2*2 = 8.
                         if (i <= DCaption.Length / 2) {
                             a.Canvas.Font.Size = (int)(Math.Round((double)FFont.Size / DCaption.Length * (2 * i)));
                         }
                         else {
                             a.Canvas.Font.Size = (int)(Math.Round((double)FFont.Size / DCaption.Length * (DCaption.Length - i) * 2));
                         }
                         // Reloads LogRec from the resized font so the record that
                         // CreateFontIndirect uses below carries the new size.
                         i_GetLogRec(a.Canvas.Font, ref LogRec);
                     }
                     if (FTransform == TLMDTransLabelTypes.tmHalfmoon) {
                         d = -1;
                     }
                     // Example: length 5, i=3 gives b = pi/4*2 = pi/2, the peak of the arc.
                     b = (float)(((Math.PI) / ((double)(DCaption.Length - 1))) * (i - 1));
                     if ((TLMDTransLabelAttr.taRotate & FTransAttr) != 0) {
                         // Tilt follows the arc: Cos(b)*100 tenths adds 10 degrees at the first
                         // character, nothing at the middle and -10 degrees at the last.
                         LogRec.lfEscapement = (int)((ushort)FFontFX.Angle * 10 + Math.Round(SystemUnit.Cos(b) * 100));
                     }
                     if ((TLMDTransLabelAttr.taToggle & FTransAttr) != 0) {
                         LogRec.lfEscapement = (int)(LogRec.lfEscapement + FToggle * 10);
                     }
                     X2 = (int)(X + d * Math.Round(SystemUnit.Cos(bm) * SystemUnit.Sin(b) * FFactor / 10d));
                     Y2 = (int)(Y - d * Math.Round(SystemUnit.Sin(bm) * SystemUnit.Sin(b) * FFactor / 10d));
                     break;
                 }
            // tmHalfcircleEnd
            case TLMDTransLabelTypes.tmArrow: {
                     if ((TLMDTransLabelAttr.taRotate & FTransAttr) != 0) {
                         LogRec.lfEscapement = (ushort)FFontFX.Angle * 10;
                     }
                     if ((TLMDTransLabelAttr.taToggle & FTransAttr) != 0) {
                         LogRec.lfEscapement = (int)(LogRec.lfEscapement + FToggle * 10);
                     }
                     X2 = X;
                     // Example: length 10, FFactor 2: i=3 has 10/3 > 2, so Y2 = Y - 6; i=5 has
                     // 10/5 = 2, so Y2 = Y - 10; i=7 gives Y - 6.
                     if ((DCaption.Length / (double)i) <= 2d) {
                         Y2 = Y - (DCaption.Length - i) * FFactor;
                     }
                     else {
                         Y2 = Y - i * FFactor;
                     }
                     break;
                 }
            // tmArrowEnd
            case TLMDTransLabelTypes.tmSpeaker:
            case TLMDTransLabelTypes.tmInvSpeaker: {
                     if (FTransform == TLMDTransLabelTypes.tmSpeaker) {
                         a.Canvas.Font.Size = (int)(Math.Round(MinSize + (double)(FFont.Size - MinSize) / DCaption.Length * (DCaption.Length + 1 - i)));
                     }
                     else {
                         a.Canvas.Font.Size = (int)(Math.Round(MinSize + (double)(FFont.Size - MinSize) / DCaption.Length * i));
                     }
                     i_GetLogRec(a.Canvas.Font, ref LogRec);
                     if ((TLMDTransLabelAttr.taRotate & FTransAttr) != 0) {
                         LogRec.lfEscapement = (ushort)FFontFX.Angle * 10;
                     }
                     if ((TLMDTransLabelAttr.taToggle & FTransAttr) != 0) {
                         LogRec.lfEscapement = (int)(LogRec.lfEscapement + FToggle * 10);
                     }
                     // Shifts the point back along bm by half the point-size loss, using integer
                     // division: (20 - 17) / 2 = 1.
                     X2 = (int)(X - Math.Round(SystemUnit.Cos(bm) * ((FFont.Size - a.Canvas.Font.Size) / 2)));
                     Y2 = (int)(Y - Math.Round(SystemUnit.Sin(bm) * ((FFont.Size - a.Canvas.Font.Size) / 2)));
                     break;
                 }
            // tmSpeakerEnd
            case TLMDTransLabelTypes.tmFly:
            case TLMDTransLabelTypes.tmCube: {
                     if (FTransform == TLMDTransLabelTypes.tmFly) {
                         if (DCaption.Length / 2 >= i) {
                             // Example: size 20, length 10, MinSize 5: i=1 gives 20, i=5 gives 20
                             // - round(4*2) = 12, i=6 takes the second branch with 20 - round(4*2)
                             // = 12, and i=10 gives 20 again.
                             if ((FFont.Size - Math.Round((i - 1) * ((double)FFont.Size / DCaption.Length))) > MinSize) {
                                 a.Canvas.Font.Size = (int)(FFont.Size - Math.Round((i - 1) * ((double)FFont.Size / DCaption.Length)));
                             }
                             else {
                                 a.Canvas.Font.Size = MinSize;
                             }
                         }
                         else {
                             if ((FFont.Size - Math.Round((DCaption.Length - i) * ((double)FFont.Size / DCaption.Length))) > MinSize) {
                                 a.Canvas.Font.Size = (int)(FFont.Size - Math.Round((DCaption.Length - i) * ((double)FFont.Size / DCaption.Length)));
                             }
                             else {
                                 a.Canvas.Font.Size = MinSize;
                             }
                         }
                     }
                     if (FTransform == TLMDTransLabelTypes.tmCube) {
                         if (i <= DCaption.Length / 2) {
                             // Example: size 21, length 10: i=1 gives 7, i=5 gives 7 +
                             // round(14/5*4) = 7 + 11 = 18, and i=10 in the second branch gives 7.
                             a.Canvas.Font.Size = (int)((FFont.Size / 3) + Math.Round((FFont.Size - FFont.Size / 3d) / (DCaption.Length / 2d) * (i - 1)));
                         }
                         else {
                             a.Canvas.Font.Size = (int)((FFont.Size / 3) + Math.Round((FFont.Size - FFont.Size / 3d) / (DCaption.Length / 2d) * (DCaption.Length - i)));
                         }
                     }
                     i_GetLogRec(a.Canvas.Font, ref LogRec);
                     if ((TLMDTransLabelAttr.taRotate & FTransAttr) != 0) {
                         LogRec.lfEscapement = (ushort)FFontFX.Angle * 10;
                     }
                     if ((TLMDTransLabelAttr.taToggle & FTransAttr) != 0) {
                         LogRec.lfEscapement = (int)(LogRec.lfEscapement + FToggle * 10);
                     }
                     X2 = (int)(X - Math.Round(SystemUnit.Cos(bm) * ((FFont.Size - a.Canvas.Font.Size) / 2)));
                     Y2 = (int)(Y - Math.Round(SystemUnit.Sin(bm) * ((FFont.Size - a.Canvas.Font.Size) / 2)));
                     break;
                 }
            // tmFlyEnd
            case TLMDTransLabelTypes.tmChair:
            case TLMDTransLabelTypes.tmBuckled: {
                     if (FTransform == TLMDTransLabelTypes.tmChair) {
                         if (DCaption.Length / 2 >= i) {
                             a.Canvas.Font.Size = (int)(Math.Round(MinSize + (double)(FFont.Size - MinSize) / (DCaption.Length << 1) * (DCaption.Length + 1 - i)) * 2);
                         }
                         else {
                             a.Canvas.Font.Size = (int)(Math.Round(MinSize + (double)(FFont.Size - MinSize) / (DCaption.Length << 1) * i) * 2);
                         }
                     }
                     else {
                         if (DCaption.Length / 2 >= i) {
                             a.Canvas.Font.Size = (int)(Math.Round(MinSize + (double)(FFont.Size - MinSize) / (DCaption.Length << 1) * i) * 2);
                         }
                         else {
                             a.Canvas.Font.Size = (int)(Math.Round(MinSize + (double)(FFont.Size - MinSize) / (DCaption.Length << 1) * (DCaption.Length + 1 - i)) * 2);
                         }
                     }
                     i_GetLogRec(a.Canvas.Font, ref LogRec);
                     if ((TLMDTransLabelAttr.taRotate & FTransAttr) != 0) {
                         LogRec.lfEscapement = (ushort)FFontFX.Angle * 10;
                     }
                     if ((TLMDTransLabelAttr.taToggle & FTransAttr) != 0) {
                         LogRec.lfEscapement = (int)(LogRec.lfEscapement + FToggle * 10);
                     }
                     // No position offset; only size and rotation vary.
                     X2 = X;
                     Y2 = Y;
                     break;
                 }
            // tmChairEnd
            case TLMDTransLabelTypes.tmStairs:
            case TLMDTransLabelTypes.tmInvStairs: {
                     if (FTransform == TLMDTransLabelTypes.tmStairs) {
                         a.Canvas.Font.Size = (int)(Math.Round(MinSize + (double)(FFont.Size - MinSize) / DCaption.Length * (DCaption.Length + 1 - i)));
                     }
                     else {
                         a.Canvas.Font.Size = (int)(Math.Round(MinSize + (double)(FFont.Size - MinSize) / DCaption.Length * i));
                     }
                     i_GetLogRec(a.Canvas.Font, ref LogRec);
                     if ((TLMDTransLabelAttr.taRotate & FTransAttr) != 0) {
                         LogRec.lfEscapement = (ushort)FFontFX.Angle * 10;
                     }
                     if ((TLMDTransLabelAttr.taToggle & FTransAttr) != 0) {
                         LogRec.lfEscapement = (int)(LogRec.lfEscapement + FToggle * 10);
                     }
                     X2 = X;
                     Y2 = Y;
                     break;
                 }
            // tmStairsEnd
            case TLMDTransLabelTypes.tmLNoseUp:
            case TLMDTransLabelTypes.tmRNoseUp: {
                     if (FTransform == TLMDTransLabelTypes.tmRNoseUp) {
                         a.Canvas.Font.Size = (int)(Math.Round(MinSize + (double)(FFont.Size - MinSize) / DCaption.Length * (DCaption.Length + 1 - i)));
                     }
                     else {
                         a.Canvas.Font.Size = (int)(Math.Round(MinSize + (double)(FFont.Size - MinSize) / DCaption.Length * i));
                     }
                     i_GetLogRec(a.Canvas.Font, ref LogRec);
                     b = (float)(((Math.PI) / ((double)(DCaption.Length - 1))) * (i - 1));
                     if ((TLMDTransLabelAttr.taRotate & FTransAttr) != 0) {
                         LogRec.lfEscapement = (int)((ushort)FFontFX.Angle * 10 + Math.Round(SystemUnit.Cos(b) * 100));
                     }
                     if ((TLMDTransLabelAttr.taToggle & FTransAttr) != 0) {
                         LogRec.lfEscapement = (int)(LogRec.lfEscapement + FToggle * 10);
                     }
                     X2 = (int)(X - Math.Round(SystemUnit.Cos(bm) * SystemUnit.Sin(b) * FFactor / 10d));
                     Y2 = (int)(Y + Math.Round(SystemUnit.Sin(bm) * SystemUnit.Sin(b) * FFactor / 10d));
                     break;
                 }
            // tmLNoseUpEnd
            case TLMDTransLabelTypes.tmLNoseDown:
            case TLMDTransLabelTypes.tmRNoseDown: {
                     if (FTransform == TLMDTransLabelTypes.tmRNoseDown) {
                         a.Canvas.Font.Size = (int)(Math.Round(MinSize + (double)(FFont.Size - MinSize) / DCaption.Length * (DCaption.Length + 1 - i)));
                     }
                     else {
                         a.Canvas.Font.Size = (int)(Math.Round(MinSize + (double)(FFont.Size - MinSize) / DCaption.Length * i));
                     }
                     i_GetLogRec(a.Canvas.Font, ref LogRec);
                     b = (float)(((Math.PI) / ((double)(DCaption.Length - 1))) * (i - 1));
                     if ((TLMDTransLabelAttr.taRotate & FTransAttr) != 0) {
                         LogRec.lfEscapement = (int)((ushort)FFontFX.Angle * 10 + Math.Round(SystemUnit.Cos(b) * 100));
                     }
                     if ((TLMDTransLabelAttr.taToggle & FTransAttr) != 0) {
                         LogRec.lfEscapement = (int)(LogRec.lfEscapement + FToggle * 10);
                     }
                     X2 = (int)(X + Math.Round(SystemUnit.Cos(bm) * SystemUnit.Sin(b) * FFactor / 10d));
                     Y2 = (int)(Y - Math.Round(SystemUnit.Sin(bm) * SystemUnit.Sin(b) * FFactor / 10d));
                     break;
                 }
                // tmLNoseDownEnd
            }
            // case
            a.Canvas.Font.Handle = Borland.Vcl.Windows.Unit.CreateFontIndirect(ref LogRec);
            // Measuring is skipped only when taFixedWidth is set and the transform is None or
            // Wave. TS then keeps the caller's value, which SpecialTextOut fills with the widest
            // character's cell.
            if ((TLMDTransLabelAttr.taFixedWidth & FTransAttr) == 0 || !(FTransform == TLMDTransLabelTypes.tmNone || FTransform == TLMDTransLabelTypes.tmWave))
            {
                MeasureCharacter(ref a, ref TS); // change text
                // Perspective widens the advance by the depth in pixels.
                if ((TLMDTransLabelAttr.taPerspective & FTransAttr) != 0) {
                    TS.cx += FPerspectiveDepth;
                }
            }
            // if

            if ((LogRec.lfEscapement - (ushort)FFontFX.Angle * 10) != 0) {
                b = (float)((0.017453292519943295 * ((LogRec.lfEscapement - (ushort)FFontFX.Angle * 10) / 10d)) + (Math.PI / 2));
                c = Math.Abs((int)Math.Round(SystemUnit.Cos(b) * TS.cy / 2.5));
                X2 = (int)(X2 + Math.Round(SystemUnit.Cos(-(bm - (Math.PI / 2))) * c));
                Y2 = (int)(Y2 + Math.Round(SystemUnit.Sin(-(bm - (Math.PI / 2))) * c));
            }
        }

        /// <summary>
        /// Walks the caption with CalcPosAndSize, starting with the pen at (0, 0) and advancing it
        /// by each measured width along the caption angle. It returns in x the total horizontal
        /// advance and in h the largest |Y2|, and it leaves the tallest character height in
        /// a.ts.cy. a.LogRec must already hold the base font.
        /// </summary>
        internal static void CalcRotatedTextExtent([In] ref GrlfLayoutState a, ref int x, ref int h)
        {
            x = 0;
            int b = 0;
            h = 0;

            a.SecondHeight = 0;
            a.ThirdHeight = 0;
            // Margin is the caption angle plus 90 degrees, the bm form that SpecialTextOut also
            // uses when drawing; -(Margin - pi/2) below is minus the angle. Example: angle 0 moves
            // the pen right by each width and keeps b at 0.
            a.Margin = (float)(0.017453292519943295 * ((ushort)a.FFontFX.Angle) + (Math.PI / 2));
            int X2 = 0, Y2 = 0;
            for (int i = 1, ParamResult = a.DCaption?.Length ?? 0; i <= ParamResult; i++) {
                CalcPosAndSize(x, b, i, a.FFactor, a.minsize, ((short)a.FToggle), a.FPerspectiveDepth, a.FFont, a.FTransAttr, a.FTransform, a.Margin, a.DCaption, a.Canvas, ref a.LogRec, a.FFontFX, ref a.ts, ref X2, ref Y2);
                int VarRec = x;
                VarRec += (int)Math.Round(SystemUnit.Cos(-(a.Margin - (Math.PI / 2))) * a.ts.cx);
                x = VarRec;
                VarRec = b;
                VarRec += (int)Math.Round(SystemUnit.Sin(-(a.Margin - (Math.PI / 2))) * a.ts.cx);
                b = VarRec;
                // Y2 is an absolute point for the pen at (x, b), so SecondHeight includes the
                // pen's own rise on a rotated caption.
                if (Math.Abs(Y2) > a.SecondHeight) {
                    a.SecondHeight = Math.Abs(Y2);
                }
                // if
                if (a.ts.cy > h) {
                    h = a.ts.cy;
                }
                // if
            }
            // for
            a.ts.cy = h;
            h = Math.Abs(a.SecondHeight);
            // x stays zero when nothing advanced horizontally, for example with an empty caption,
            // an angle of 90 degrees, or fixed-width None/Wave where widths are not measured; it
            // then takes the tallest height.
            if (x == 0) {
                x = a.ts.cy;
            }
        }

        /// <summary>
        /// Sets aRect to start at (0, 0) and sets Right and Bottom to the width and height the
        /// caption needs, built from the extent pass plus the rotated tallest height.
        /// </summary>
        public static void CalcSize(Borland.Vcl.Graphics.TCanvas Canvas, ref Borland.Vcl.Types.TRect aRect, Borland.Vcl.Graphics.TFont FFont, ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption FFontFX, String Caption, TLMDTransLabelTypes FTransform, TLMDToggle FToggle, int FFactor, Boolean FInvertCaption, TLMDPerspective FPerspective, int FPerspectiveDepth, TLMDTransLabelAttr FTransAttr)
        {
            GrlfLayoutState a = default;
            a.FTransAttr = FTransAttr;
            a.FPerspectiveDepth = FPerspectiveDepth;
            a.FFactor = FFactor;
            a.FToggle = FToggle;
            a.FTransform = FTransform;
            a.FFontFX = FFontFX;
            a.FFont = FFont;
            a.Canvas = Canvas;
            // MinSize is a quarter of the base size by integer division: size 10 gives 2.
            a.minsize = a.FFont.Size / 4;
            a.DCaption = Caption;
            aRect.Left = 0;
            aRect.Top = 0;
            a.Canvas.Font.Assign(a.FFont);
            // Sets the same baseline alignment and tracking that SpecialTextOut sets before it
            // draws.
            Borland.Vcl.Windows.Unit.SetTextAlign(a.Canvas.Handle, (uint)(Borland.Vcl.Windows.Unit.TA_LEFT | Borland.Vcl.Windows.Unit.TA_BASELINE));
            Borland.Vcl.Windows.Unit.SetTextCharacterExtra(a.Canvas.Handle, a.FFontFX.Tracing);
            int b, d;
            int h = 0;
            int c = 0;
            // LogRec must be filled from the base font before the extent pass, because the None,
            // Wave and Arrow cases change only its escapement.
            i_GetLogRec(a.Canvas.Font, ref a.LogRec);
            CalcRotatedTextExtent(ref a, ref c, ref h);
            // In fixed-width None/Wave, the extent pass measured nothing, so c is 0 here and
            // becomes the widest character width times the character count. Example: widths 8, 10
            // and 6 give 30.
            if ((TLMDTransLabelAttr.taFixedWidth & a.FTransAttr) != 0) {
                switch (a.FTransform) {
                case TLMDTransLabelTypes.tmNone:
                case TLMDTransLabelTypes.tmWave: {
                         for (b = 1, d = Caption?.Length ?? 0; b <= d; b++) {
                             if (c < a.Canvas.TextWidth(Caption[b-1].ToString())) {
                                 c = a.Canvas.TextWidth(Caption[b-1].ToString());
                             }
                             // if
                         }
                         // for
                         c *= Caption?.Length ?? 0;
                         break;
                     }
                // tmNoneEnd
                }
                // case
            }
            // if
            a.Margin = (float)(0.017453292519943295 * ((ushort)a.FFontFX.Angle + 90));
            c = Math.Abs(c);
            h = Math.Abs(h);

            aRect.Right = (int)(c + Math.Abs(Math.Round(SystemUnit.Cos(a.Margin) * a.ts.cy)));
            aRect.Bottom = (int)(h + Math.Abs(Math.Round(SystemUnit.Sin(a.Margin) * a.ts.cy)));
        }

        /// <summary>
        /// Paints the one-character buffer at (x1, y1) in newcolor with the canvas's current font;
        /// under baseline alignment, y1 is the baseline.
        /// </summary>
        internal static void DrawCharacter([In] ref GrlfRenderState a, int x1, int y1, Borland.Vcl.Graphics.TColor newcolor)
        {
            {
                a.Canvas.Font.Color = newcolor;
                Borland.Vcl.Windows.Unit.ExtTextOut(a.Canvas.Handle, x1, y1, 0, IntPtr.Zero, a.buffer, a.buffer?.Length ?? 0, null);
            }
        }

        /// <summary>
        /// Paints only the effect layers, offset from (X, Y), where positive offsets go right and
        /// down. The caller draws the main character afterwards, on top of them.
        /// </summary>
        internal static void DrawThreeDText([In] ref GrlfRenderState a, int X, int Y)
        {
            switch (a.FFontFX.Style) {
            case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdSunken: {
                     DrawCharacter(ref a, X + a.FFontFX.LightDepth, Y + a.FFontFX.LightDepth, a.FFontFX.LightColor);
                     break;
                 }
            case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdRaised: {
                     DrawCharacter(ref a, X - a.FFontFX.LightDepth, Y - a.FFontFX.LightDepth, a.FFontFX.LightColor);
                     break;
                 }
            case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdShadow: {
                     DrawCharacter(ref a, X + a.FFontFX.ShadowDepth, Y + a.FFontFX.ShadowDepth, a.FFontFX.ShadowColor);
                     break;
                 }
            case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdSunkenShadow:
            // Two layers are drawn, shadow first and then light. Example: sunken with ShadowDepth
            // 2 and LightDepth 1 puts the shadow at (X-3, Y-3) and the light at (X+1, Y+1).
            case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdPColorSunken: {
                     DrawCharacter(ref a, X - a.FFontFX.ShadowDepth - a.FFontFX.LightDepth, Y - a.FFontFX.ShadowDepth - a.FFontFX.LightDepth, a.FFontFX.ShadowColor);
                     DrawCharacter(ref a, X + a.FFontFX.LightDepth, Y + a.FFontFX.LightDepth, a.FFontFX.LightColor);
                     break;
                 }
            case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdRaisedShadow:
            case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdPColorRaised: {
                     DrawCharacter(ref a, X + a.FFontFX.ShadowDepth - a.FFontFX.LightDepth, Y + a.FFontFX.ShadowDepth - a.FFontFX.LightDepth, a.FFontFX.ShadowColor);
                     DrawCharacter(ref a, X - a.FFontFX.LightDepth, Y - a.FFontFX.LightDepth, a.FFontFX.LightColor);
                     break;
                 }
            case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdNone: break;
            }
            // case
        }

        /// <summary>
        /// Returns the largest of the four values; SpecialTextOut uses it on the rotated box's
        /// corner coordinates.
        /// </summary>
        internal static int MaxOfFour(int v1, int v2, int v3, int v4) {
            int a = v1;
            if (a < v2) a = v2;
            if (a < v3) a = v3;
            if (a < v4) a = v4;
            return a;
        }

        /// <summary>
        /// Returns the smallest of the four values, used the same way as MaxOfFour.
        /// </summary>
        internal static int MinOfFour(int v1, int v2, int v3, int v4) {
            int a = v1;
            if (a > v2) a = v2;
            if (a > v3) a = v3;
            if (a > v4) a = v4;
            return a;
        }

        /// <summary>
        /// Sums the advance widths of all characters by running CalcPosAndSize on each one and
        /// discarding the positions. It leaves a.LogRec and the canvas font at the last character's
        /// state. In fixed-width None/Wave, ts.cx is not re-measured, so the sum is the length
        /// times the cell width the caller set.
        /// </summary>
        internal static int SumCharWidths([In] ref GrlfRenderState a)
        {
            int x = 0; int b = 0, d = 0; int y = 0;
            for (int i = 1, ParamResult = a.DCaption?.Length ?? 0; i <= ParamResult; i++) {
                CalcPosAndSize(x, y, i, a.FFactor, a.MinSize, (short)a.FToggle, a.FPerspectiveDepth, a.FFont, a.FTransAttr, a.FTransform, a.Margin, a.DCaption, a.Canvas, ref a.LogRec, a.FFontFX, ref a.ts, ref b, ref d);
                x += a.ts.cx;
            }
            // for
            return x;
        }

        /// <summary>
        /// Draws the caption anchored at aRect's bottom-left corner. It chooses the box height g
        /// and baseline inset b from transform, perspective and shadow, and computes the corners of
        /// the rotated box, SumCharWidths long and g high. It then shifts the start point so the
        /// box fits the rectangle and draws each character with perspective copies, 3D layers and
        /// the main colour.
        /// </summary>
        public static void SpecialTextOut(Borland.Vcl.Graphics.TCanvas Canvas, ref Borland.Vcl.Types.TRect aRect, Borland.Vcl.Graphics.TFont FFont, ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption FFontFX, String Caption, TLMDTransLabelTypes FTransform, TLMDToggle FToggle, int FFactor, Boolean FInvertCaption, TLMDPerspective FPerspective, int FPerspectiveDepth, TLMDTransLabelAttr FTransAttr)
        {
            GrlfRenderState a = default;

            a.FTransAttr = FTransAttr;
            a.FPerspectiveDepth = FPerspectiveDepth;
            a.FFactor = FFactor;
            a.FToggle = FToggle;
            a.FTransform = FTransform;
            a.FFontFX = FFontFX;
            a.FFont = FFont;
            a.Canvas = Canvas;
            // A caption of exactly one character skips all drawing; null and empty captions pass
            // through with zero-length loops.
            if ((Caption?.Length ?? 0) != 1) {
                a.MinSize = a.FFont.Size / 4;
                int b, c, d, f, g;
                g = 0;
                a.DCaption = "";
                // Invert builds the caption back to front, so "abc" becomes "cba"; a null caption
                // leaves it empty.
                if (!FInvertCaption) {
                    a.DCaption = Caption;
                }
                else {
                    for (b = Caption?.Length ?? 0; b >= 1; b--) {
                        a.DCaption = a.DCaption + Caption[b-1];
                    }
                }
                a.Canvas.Font.Assign(a.FFont);
                int h, i, j, l, p, r, s, t;
                int v = a.FFactor;
                // Margin is minus the angle in radians and is reassigned several times below; each
                // use reads the value set just before it.
                a.Margin = (float)(0.017453292519943295 * -(ushort)a.FFontFX.Angle);
                Borland.Vcl.Windows.Unit.SetTextAlign(a.Canvas.Handle, (uint)(Borland.Vcl.Windows.Unit.TA_LEFT | Borland.Vcl.Windows.Unit.TA_BASELINE));
                Borland.Vcl.Windows.Unit.SetTextCharacterExtra(a.Canvas.Handle, a.FFontFX.Tracing);
                b = 0;
                int w, x, y, ap;
                // g becomes the height of the rotated box and b the distance of the first baseline
                // above its lower edge. Example for Wave: FFactor 50 gives g = text height + 10
                // and b = 5.
                switch (a.FTransform) {
                case TLMDTransLabelTypes.tmWave: {
                         g = (int)(a.Canvas.TextHeight(a.DCaption) + Math.Round(FFactor / 5d));
                         b = FFactor / 10;
                         break;
                     }
                // tmWaveEnd
                case TLMDTransLabelTypes.tmNone:
                case TLMDTransLabelTypes.tmSpeaker:
                case TLMDTransLabelTypes.tmInvSpeaker:
                case TLMDTransLabelTypes.tmFly:
                case TLMDTransLabelTypes.tmChair:
                case TLMDTransLabelTypes.tmStairs:
                case TLMDTransLabelTypes.tmInvStairs:
                case TLMDTransLabelTypes.tmBuckled:
                case TLMDTransLabelTypes.tmCube: {
                         g = a.Canvas.TextHeight(a.DCaption);
                         break;
                     }
                // tmNoneEnd
                case TLMDTransLabelTypes.tmHalfcircle:
                case TLMDTransLabelTypes.tmEnterprise:
                case TLMDTransLabelTypes.tmLNoseUp:
                case TLMDTransLabelTypes.tmLNoseDown:
                case TLMDTransLabelTypes.tmRNoseUp:
                case TLMDTransLabelTypes.tmRNoseDown:
                case TLMDTransLabelTypes.tmHalfmoon: {
                         // Arc and nose transforms add FFactor/10, the arc's peak offset, to the
                         // height. Only NoseUp and Halfmoon, whose arcs bend downward, also raise
                         // the baseline by that amount.
                         g = (int)(a.Canvas.TextHeight(a.DCaption) + Math.Round(v / 10d));
                         switch (a.FTransform) {
                         case TLMDTransLabelTypes.tmLNoseUp:
                         case TLMDTransLabelTypes.tmRNoseUp:
                         case TLMDTransLabelTypes.tmHalfmoon: {
                                 b = FFactor / 10;
                                 break;
                             }
                         }
                         break;
                     }
                    // tmHalfcircleEnd
                case TLMDTransLabelTypes.tmArrow: {
                         g = (int)(a.Canvas.TextHeight(a.DCaption) + Math.Round(v / 10d));
                         break;
                     }
                    // tmArrowEnd
                }
                // case
                b += a.Canvas.TextHeight(a.DCaption) / 4;
                // Perspective always enlarges the box by the depth. Bird view draws its copies
                // below each character, so only bird view also raises the baseline.
                if ((TLMDTransLabelAttr.taPerspective & a.FTransAttr) != 0) {
                    if (FPerspective == TLMDPerspective.tpBird) {
                        b += a.FPerspectiveDepth;
                    }
                    // if
                    g += a.FPerspectiveDepth;
                }
                // if
                d = aRect.Left;
                f = aRect.Bottom;
                a.Margin = (float)(0.017453292519943295 * -(ushort)a.FFontFX.Angle);
                // Shadow styles enlarge the box by ShadowDepth. Plain shadow raises the baseline,
                // while sunken and raised shadow instead move the anchor by that depth along the
                // writing direction.
                switch (a.FFontFX.Style) {
                case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdSunkenShadow:
                case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdRaisedShadow:
                case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdShadow: {
                         g += a.FFontFX.ShadowDepth;
                         if (a.FFontFX.Style == ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdShadow) {
                             b += a.FFontFX.ShadowDepth;
                         }
                         else {
                             d = (int)(d + Math.Round(SystemUnit.Cos(a.Margin) * a.FFontFX.ShadowDepth));
                             f = (int)(f + Math.Round(SystemUnit.Sin(a.Margin) * a.FFontFX.ShadowDepth));
                         }
                         // if
                         break;
                     }
                // tmShadowEnd
                }
                // case
                i_GetLogRec(a.Canvas.Font, ref a.LogRec);
                a.ts.cx = 0;
                a.ts.cy = 0;
                // The widest and tallest single characters in the base font give the cell that
                // SumCharWidths uses for fixed-width None/Wave.
                for (w = 1, x = (a.DCaption?.Length ?? 0); w <= x; w++) {
                    a.ts.cx = Math.Max(a.ts.cx, a.Canvas.TextWidth(a.DCaption.Substring(w - 1, 1)));
                    a.ts.cy = Math.Max(a.ts.cy, a.Canvas.TextHeight(a.DCaption.Substring(w - 1, 1)));
                }
                // h is the caption's total advance. The eight lines that follow walk the corners
                // from (d, f): along the text by h to (i, c), up by g to (j, l), back by h to (p,
                // r), and down by g to (s, t). Example: angle 0, h 80, g 20 and anchor (0, 100)
                // give (80, 100), (80, 80), (0, 80) and (0, 100).
                h = SumCharWidths(ref a);
                i = (int)(d + Math.Round(SystemUnit.Cos(a.Margin) * h));
                c = (int)(f + Math.Round(SystemUnit.Sin(a.Margin) * h));
                a.Margin = (float)(0.017453292519943295 * (-(ushort)a.FFontFX.Angle - 90));
                j = (int)(i + Math.Round(SystemUnit.Cos(a.Margin) * g));
                l = (int)(c + Math.Round(SystemUnit.Sin(a.Margin) * g));
                a.Margin = (float)(0.017453292519943295 * (-(ushort)a.FFontFX.Angle - 180));
                p = (int)(j + Math.Round(SystemUnit.Cos(a.Margin) * h));
                r = (int)(l + Math.Round(SystemUnit.Sin(a.Margin) * h));
                a.Margin = (float)(0.017453292519943295 * (-(ushort)a.FFontFX.Angle - 270));
                s = (int)(p + Math.Round(SystemUnit.Cos(a.Margin) * g));
                t = (int)(r + Math.Round(SystemUnit.Sin(a.Margin) * g));
                a.Margin = (float)(0.017453292519943295 * (-(ushort)a.FFontFX.Angle - 90));
                // The pen starts at the last corner and moves b pixels in the box's up direction.
                // Example: angle 0 and b 5 move f from 100 to 95.
                d = s;
                f = t;
                f = (int)(f + Math.Round(SystemUnit.Sin(a.Margin) * b));
                d = (int)(d + Math.Round(SystemUnit.Cos(a.Margin) * b));
                // If a corner falls left of the rectangle, the pen moves right by that corner's
                // magnitude: a smallest x of -12 adds 12 to d.
                if (MinOfFour(i, j, p, s) < aRect.Left) {
                    d += Math.Abs(MinOfFour(i, j, p, s));
                }
                // if
                a.Margin = (float)(0.017453292519943295 * (ushort)a.FFontFX.Angle + (Math.PI / 2));
                switch (a.FFontFX.Style) {
                case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdSunkenShadow:
                case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdRaisedShadow: {
                         // For the two-layer shadow styles, a pen whose shadow would start left of
                         // the rectangle is moved forward by the shadow depth along the text
                         // direction.
                         if ((d - SystemUnit.Cos(-(a.Margin - (Math.PI / 2))) * (int)a.FFontFX.ShadowDepth) < aRect.Left) {
                             d += (int)Math.Round(SystemUnit.Cos(-(a.Margin - (Math.PI / 2))) * (int)a.FFontFX.ShadowDepth);
                         }
                         // if
                         break;
                     }
                // tmShadowEnd
                }
                // case
                if (Math.Abs(MaxOfFour(c, l, r, t)) > aRect.Bottom) {
                    f -= Math.Abs(MaxOfFour(c, l, r, t) - aRect.Bottom);
                }
                else {
                    f += Math.Abs(MaxOfFour(c, l, r, t) - aRect.Bottom);
                }
                // if
                a.ts.cx = 0;
                a.ts.cy = 0;
                for (b = 1, w = (a.DCaption?.Length ?? 0); b <= w; b++) {
                    if (a.Canvas.TextWidth(a.DCaption.Substring(b - 1, 1)) > a.ts.cx) {
                        a.ts.cx = a.Canvas.TextWidth(a.DCaption.Substring(b - 1, 1));
                    }
                    if (a.Canvas.TextHeight(a.DCaption.Substring(b - 1, 1)) > a.ts.cy) {
                        a.ts.cy = a.Canvas.TextHeight(a.DCaption.Substring(b - 1, 1));
                    }
                }
                // for
                a.Canvas.Brush.Style = Borland.Vcl.Graphics.TBrushStyle.bsClear;
                // Each pass draws one character back to front. First come perspective copies in
                // colour 0, one per pixel of depth, below the character for bird view and above it
                // otherwise; then the 3D layers; then the character in the font colour. Finally,
                // the pen advances by the cell width along the text direction.
                for (b = 1, x = (a.DCaption?.Length ?? 0); b <= x; b++) {
                    a.buffer = a.DCaption.Substring(b - 1, 1);
                    // j and l are reused to receive the drawing point, and the call switches the
                    // canvas to this character's font, which every DrawCharacter call below then
                    // uses.
                    CalcPosAndSize(d, f, b, a.FFactor, a.MinSize, ((short)a.FToggle), a.FPerspectiveDepth, a.FFont, a.FTransAttr, a.FTransform, a.Margin, a.DCaption, a.Canvas, ref a.LogRec, a.FFontFX, ref a.ts, ref j, ref l);
                    if ((TLMDTransLabelAttr.taPerspective & a.FTransAttr) != 0) {
                        if (FPerspective == TLMDPerspective.tpBird) {
                            for (c = 1, y = a.FPerspectiveDepth; c <= y; c++) {
                                DrawCharacter(ref a, j, l + c, 0);
                            }
                            // for
                        }
                        else {
                            for (c = 1, ap = a.FPerspectiveDepth; c <= ap; c++) {
                                DrawCharacter(ref a, j, l - c, 0);
                            }
                            // for
                        }
                        // if
                    }
                    // if
                    DrawThreeDText(ref a, j, l);
                    DrawCharacter(ref a, j, l, a.FFont.Color);
                    d = (int)(d + Math.Round(SystemUnit.Cos(-(a.Margin - (Math.PI / 2))) * a.ts.cx));
                    f = (int)(f + Math.Round(SystemUnit.Sin(-(a.Margin - (Math.PI / 2))) * a.ts.cx));
                }
                // for
            }
            // if
        }

        public static void InitializeUnit() {
        }

    }
}
