/*
 * Implements a slider control on a panel. It keeps an integer position between a minimum and a
 * maximum, and the user moves it with the keyboard, the mouse wheel, clicks on the track, dragging
 * the thumb, or a repeat timer while a click is held. Property setters validate their input and
 * invalidate; Paint calls PaintPos, which lays out the margin and track rectangles, fills the
 * track, draws the ticks and finally calls DrawThumb. DrawThumb saves the pixels under the thumb
 * into FBack, so SetPosition can move the thumb with RestoreThumbBack and DrawThumb instead of a
 * full repaint. CreateThumb, through ZALNETORDrawTrack for pointed shapes, builds FThumb as two
 * frames side by side: a normal one, and one for dragging or a disabled control; FThumbWidth,
 * FThumbHeight and thumbHalf are derived from it. For key, page-click and drag moves, an OnTrack
 * handler gets the proposed value by ref before it is assigned.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using System;
using ZALNETOR.Vcl;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;
using Borland.Vcl.Graphics;
using Borland.Vcl.Controls;
using Borland.Vcl.Messages;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORFillObject;
using ZALNETOR.Vcl.ZALNETORCustomPanel;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using Borland.Vcl.Classes;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Menus;
using Borland.Vcl.Types;

#pragma warning disable CS0414, CS0219

namespace ZALNETOR.Vcl.ZALNETORCustomTrackBar
{
    /// <summary>
    /// Slider control built on the custom panel. The position always goes through SetPosition, and
    /// all geometry used for hit testing comes from the last PaintPos and DrawThumb calls.
    /// </summary>
    public class TLMDCustomTrackBar : TLMDCustomPanel
    {
        /// <summary>
        /// Class reference for the track bar, used to create instances for a given owner.
        /// </summary>
        public class CustomTrackBarFactory : Borland.Delphi.System.ComponentClass
        {
            public static CustomTrackBarFactory Instance;

            public CustomTrackBarFactory()
            {
                FInstanceTypeHandle = typeof(TLMDCustomTrackBar).TypeHandle;
            }

            /// <summary>
            /// Creates the single shared factory, then forces the track bar's own static
            /// initialisation to run.
            /// </summary>
            static CustomTrackBarFactory()
            {
                Instance = new CustomTrackBarFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDCustomTrackBar).TypeHandle);
            }

            /// <summary>
            /// Each call builds a new track bar owned by AOwner.
            /// </summary>
            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new TLMDCustomTrackBar(AOwner);
            }
        }

        /// <summary>
        /// Fill used for the track interior when the track is not transparent; its OnChange is
        /// routed to GetChange.
        /// </summary>
        internal TLMDFillObject FTrackFillObject;
        internal int FMax;
        internal int FMin;
        internal int FLineSize;
        internal int FPageSize;
        internal int FPosition;
        internal int FTickLength;
        /// <summary>
        /// Inset of FCRect from the client rect on every side; SetInteger only accepts values above
        /// 0.
        /// </summary>
        internal int FMargin;
        /// <summary>
        /// Repeat timer for paging while a click on the track is held; TimerExpired is its handler,
        /// MouseDown enables it and MouseUp disables it.
        /// </summary>
        internal TLMDTimer FTimerId;
        internal TLMDOrientation FOrientation;
        internal TLMDTickStyle FTickStyle;
        internal TLMDTickMarks FTickMarks;
        /// <summary>
        /// Tick step in values; anything below 2 means one tick per value.
        /// </summary>
        internal int FTickGap;
        internal TColor FFocusColor;
        internal TColor FTickColor;
        internal bool FTrackTransparent;
        internal bool FUseFocusColor;
        /// <summary>
        /// Paging direction set by MouseDown and checked by TimerExpired. 2 means increase on a
        /// vertical bar but decrease on a horizontal one, and 1 the opposite.
        /// </summary>
        internal byte FDirection;
        internal TLMDTrackBarFocusStyle FFocusStyle;
        internal TLMDBorderStyle FTrackBorderStyle;
        internal int FTrackBorder;
        internal TColor FTrackColor;
        internal TColor FThumbColor;
        internal int FTrackWidth;
        /// <summary>
        /// Track rectangle computed by PaintPos; clicks inside it that miss the thumb start paging.
        /// </summary>
        internal TRect FTrackRect;
        /// <summary>
        /// Thumb rectangle on the canvas from the last DrawThumb; it is the drag hit area and where
        /// RestoreThumbBack repaints FBack.
        /// </summary>
        internal TRect FBRect;
        /// <summary>
        /// Client rect minus FMargin, set by PaintPos; ticks, track and thumb are placed relative
        /// to it.
        /// </summary>
        internal TRect FCRect;
        internal TLMDThumbStyle FThumbStyle;
        /// <summary>
        /// Thumb bitmap holding two equal frames side by side: frame 1 on the left is normal, frame
        /// 2 on the right is used while dragging or disabled.
        /// </summary>
        internal TBitmap FThumb;
        /// <summary>
        /// True between a left press on the thumb and the left button's release; MouseMove only
        /// drags while it is set.
        /// </summary>
        internal bool FSliding;
        /// <summary>
        /// Thumb extent across the track axis.
        /// </summary>
        internal int FThumbHeight;
        /// <summary>
        /// Thumb extent along the track axis; DrawTicks, MouseDown and DrawThumb subtract it from
        /// the track area length to get the travel.
        /// </summary>
        internal int FThumbWidth;
        /// <summary>
        /// Half of FThumbWidth, used to centre ticks on the thumb and to inset the track ends.
        /// </summary>
        internal int thumbHalf;
        /// <summary>
        /// Size of FCRect, set by PaintPos and reused by the drawing and mouse code until the next
        /// paint.
        /// </summary>
        internal int trackAreaWidth;
        internal int trackAreaHeight;
        /// <summary>
        /// Copy of the canvas under the thumb, taken by DrawThumb just before drawing the thumb;
        /// null until the first DrawThumb.
        /// </summary>
        internal TBitmap FBack;
        /// <summary>
        /// Last pointer position from MouseMove; TimerExpired tests it against the track.
        /// </summary>
        internal TPoint FMousePos;
        internal TNotifyEvent FOnChange;
        internal TLMDDrawTickEvent FOnDrawTick;
        /// <summary>
        /// Scroll handler called with a scroll code and the value by ref, so it can change a
        /// proposed position before it is applied.
        /// </summary>
        internal TScrollEvent FOnTrack;
        internal bool FUseGlobalTimer;

        protected internal virtual int GetPosition()
        {
            return FPosition;
        }


        /// <summary>
        /// Draws one tick per value from FMin to FMax, stepping by FTickGap when that is 2 or more.
        /// Ticks are spread over the track length minus one thumb width and offset by thumbHalf, so
        /// each tick lines up with the thumb centre at that value. TopLeft marks start at the near
        /// edge of FCRect and BottomRight marks end at its far edge, each h pixels long. PaintPos
        /// calls this before DrawThumb, so the thumb is painted over the ticks.
        /// </summary>
        protected internal void DrawTicks()
        {
            int i, k;
            double mul;
            int h = FTickLength;

            Canvas.Font = Font;
            Canvas.Pen.Color = FTickColor;
            if (FOrientation == TLMDOrientation.toVertical)
            {
                // Pixels per value step. SetInteger keeps FMax above FMin, so the divisor is
                // positive when the bounds are set through the properties.
                mul = (double)(trackAreaHeight - FThumbWidth) / (double)(FMax - FMin);
                i = FMin;
                while (i <= FMax)
                {
                    // Tick offsets are measured from the top, so FMax's tick is drawn at the top
                    // of the vertical track.
                    k = (int)Math.Round(mul * (FMax - i)) + FCRect.Top;
                    // With the automatic tick style, plain lines are drawn here. Otherwise each tick
                    // goes to DoDrawTick, which only draws when a handler is assigned.
                    if (FTickStyle == TLMDTickStyle.tsAuto)
                    {
                        if (FTickMarks == TLMDTickMarks.tmBoth || FTickMarks == TLMDTickMarks.tmTopLeft)
                        {
                            Canvas.MoveTo(FCRect.Left, k + thumbHalf);
                            Canvas.LineTo(FCRect.Left + h, k + thumbHalf);
                        }
                        if (FTickMarks == TLMDTickMarks.tmBoth || FTickMarks == TLMDTickMarks.tmBottomRight)
                        {
                            Canvas.MoveTo(FCRect.Right - h, k + thumbHalf);
                            Canvas.LineTo(FCRect.Right, k + thumbHalf);
                        }
                    }
                    else
                    {
                        if (FTickMarks == TLMDTickMarks.tmBoth || FTickMarks == TLMDTickMarks.tmTopLeft)
                        {
                            DoDrawTick(Canvas, i, Borland.Vcl.Types.Unit.Point(FCRect.Left, k + thumbHalf));
                        }
                        if (FTickMarks == TLMDTickMarks.tmBoth || FTickMarks == TLMDTickMarks.tmBottomRight)
                        {
                            DoDrawTick(Canvas, i, Borland.Vcl.Types.Unit.Point(FCRect.Right - h, k + thumbHalf));
                        }
                    }
                    // Gaps of -1, 0 and 1 all step one value at a time. Larger gaps skip values,
                    // and FMax only gets a tick when the range is a multiple of the gap: range
                    // 0..10 with gap 3 gives ticks at 0, 3, 6 and 9.
                    if (FTickGap < 2)
                    {
                        i++;
                    }
                    else
                    {
                        i += FTickGap;
                    }
                }
            }
            else
            {
                // Horizontal ticks grow left to right from FMin.
                mul = (double)(trackAreaWidth - FThumbWidth) / (double)(FMax - FMin);
                i = FMin;
                while (i <= FMax)
                {
                    // Example with a 220-pixel client area, margin 1 (track area 218 starting at x
                    // = 1), an 11-pixel thumb and range 0..10: mul = (218 - 11) / 10 = 20.7. Value
                    // 3 then gives k = round(62.1) + 1 = 63, and the tick is drawn at x = 63 + 5 =
                    // 68.
                    k = (int)Math.Round(mul * (i - FMin)) + FCRect.Left;
                    if (FTickStyle == TLMDTickStyle.tsAuto)
                    {
                        if (FTickMarks == TLMDTickMarks.tmBoth || FTickMarks == TLMDTickMarks.tmTopLeft)
                        {
                            Canvas.MoveTo(k + thumbHalf, FCRect.Top);
                            Canvas.LineTo(k + thumbHalf, FCRect.Top + h);
                        }
                        if (FTickMarks == TLMDTickMarks.tmBoth || FTickMarks == TLMDTickMarks.tmBottomRight)
                        {
                            Canvas.MoveTo(k + thumbHalf, FCRect.Bottom - h);
                            Canvas.LineTo(k + thumbHalf, FCRect.Bottom);
                        }
                    }
                    else
                    {
                        if (FTickMarks == TLMDTickMarks.tmBoth || FTickMarks == TLMDTickMarks.tmTopLeft)
                        {
                            DoDrawTick(Canvas, i, Borland.Vcl.Types.Unit.Point(k + thumbHalf, FCRect.Top));
                        }
                        if (FTickMarks == TLMDTickMarks.tmBoth || FTickMarks == TLMDTickMarks.tmBottomRight)
                        {
                            DoDrawTick(Canvas, i, Borland.Vcl.Types.Unit.Point(k + thumbHalf, FCRect.Bottom - h));
                        }
                    }
                    if (FTickGap < 2)
                    {
                        i++;
                    }
                    else
                    {
                        i += FTickGap;
                    }
                }
            }
        }


        /// <summary>
        /// Custom tick drawing hook, used when the tick style is not automatic; pos is the tick's
        /// start point as DrawTicks computed it.
        /// </summary>
        protected internal virtual void DoDrawTick(TCanvas aCanvas, int aValue, TPoint pos)
        {

            if (FOnDrawTick != null)
                FOnDrawTick(this, aCanvas, aValue, pos);
        }

        /// <summary>
        /// Change handler shared by FThumb and FTrackFillObject, both hooked in the constructor,
        /// and called with null by SetBoolean. For the thumb bitmap it recomputes the thumb
        /// metrics, and every sender then reaches base.GetChange.
        /// </summary>
        protected internal override void GetChange(object Sender)
        {
            if (Object.Equals(Sender, FThumb))
            {
                // An emptied thumb falls back to the standard one. FThumbStyle is set to tsCustom
                // first, so the ThumbStyle setter sees a change and runs CreateThumb.
                if (FThumb.Empty)
                {
                    FThumbStyle = TLMDThumbStyle.tsCustom;
                    ThumbStyle = TLMDThumbStyle.tsStandard;
                }
                else
                {
                    // The handler is detached while the image list may overwrite FThumb, so that
                    // write does not reenter GetChange, and it is reattached at the end.
                    FThumb.OnChange = null;
                    if (!IMLEmpty())
                    {
                        ImageList.GetBitmapItem(ListIndex, ImageIndex, FThumb);
                    }
                    FThumbStyle = TLMDThumbStyle.tsCustom;
                    FThumbHeight = FThumb.Height;
                    // FThumb holds two frames side by side, so one frame is half its width: a 22
                    // by 20 bitmap gives FThumbWidth 11, FThumbHeight 20 and thumbHalf 5.
                    FThumbWidth = FThumb.Width / 2;
                    thumbHalf = FThumbWidth / 2;
                    FThumb.OnChange = GetChange;
                }
            }
            // The base handler runs for every sender, including null.
            base.GetChange(Sender);
        }

        protected internal override void GetIMLChange(object Sender)
        {
            // With an image available, the ListIndex/ImageIndex bitmap is loaded into FThumb and
            // the thumb becomes custom, with metrics taken from that bitmap. With none, the thumb
            // returns to the standard style; the control repaints either way.
            if (!IMLEmpty())
            {
                ImageList.GetBitmapItem(ListIndex, ImageIndex, FThumb);
                FThumbStyle = TLMDThumbStyle.tsCustom;
                FThumbHeight = FThumb.Height;
                FThumbWidth = FThumb.Width / 2;
                thumbHalf = FThumbWidth / 2;
            }
            else ThumbStyle = TLMDThumbStyle.tsStandard;
            Invalidate();
        }

        protected internal override bool ControlSupportsXP()
        {
            return true;
        }

        /// <summary>
        /// Theme class name passed to OpenThemeData in CreateXPThemeHandles; the part ids used in
        /// PaintPos, CreateThumb and ZALNETORDrawTrack are looked up in this class.
        /// </summary>
        protected internal override string GetXPMainThemeClass()
        {
            return "TRACKBAR";
        }

        /// <summary>
        /// Opens the theme data of the track bar class when themed drawing is on.
        /// </summary>
        protected internal void CreateXPThemeHandles()
        {
            // OpenThemeData needs the window handle, so nothing is opened before the handle
            // exists; ZALNETORDrawTrack calls this again whenever FXPTheme is still 0.
            if (UseXP() && HandleAllocated())
                FXPTheme = Borland.Vcl.UxTheme.Unit.OpenThemeData(Handle, GetXPMainThemeClass());
        }

        /// <summary>
        /// Moves by LineSize for the arrow keys and by PageSize for Page Up and Page Down, and
        /// jumps to a bound for Home and End. Up and Right raise the value and Left and Down lower
        /// it, whatever the orientation. The mouse wheel handlers reuse this method with the Up and
        /// Down codes. Other keys leave the position alone.
        /// </summary>
        protected internal override void KeyDown(ref ushort Key, TShiftState Shift)
        {
            int v;

            // The base class sees the key first; the switch still reads Key after it.
            base.KeyDown(ref Key, Shift);
            switch (Key)
            {
                case 38: // UP
                case 39: // RIGHT
                    // The step is offered to OnTrack by ref and then assigned through Position,
                    // whose setter clamps, redraws and fires OnChange. Example with range 0..10
                    // and LineSize 1: position 9 plus Up gives 10, and at 10 it stays 10.
                    v = ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORMin(FPosition + FLineSize, FMax);
                    if (FOnTrack != null) FOnTrack(this, TScrollCode.scLineUp, ref v);
                    Position = v;
                    break;
                case 37: // LEFT
                case 40: // DOWN
                    v = ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORMax(FPosition - FLineSize, FMin);
                    if (FOnTrack != null) FOnTrack(this, TScrollCode.scLineDown, ref v);
                    Position = v;
                    break;
                case 33: // PAGEUP
                    v = ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORMin(FPosition + FPageSize, FMax);
                    if (FOnTrack != null) FOnTrack(this, TScrollCode.scPageUp, ref v);
                    Position = v;
                    break;
                case 34: // PAGEDOWN
                    v = ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORMax(FPosition - FPageSize, FMin);
                    if (FOnTrack != null) FOnTrack(this, TScrollCode.scPageDown, ref v);
                    Position = v;
                    break;
                // Home and End skip OnTrack for the move itself, but SetPosition still reports
                // scBottom or scTop when the bound is reached.
                case 35: // END
                    Position = FMax;
                    break;
                case 36: // HOME
                    Position = FMin;
                    break;
            }
            // After an arrow or paging key (codes 33 and 34, 37 to 40), OnTrack gets scEndScroll.
            // FPosition is passed by ref, so a value the handler writes lands in the field without
            // SetPosition's clamping or redraw.
            if ((Key >= 33 && Key < 35) || (Key >= 37 && Key < 41))
                if (FOnTrack != null)
                    FOnTrack(this, TScrollCode.scEndScroll, ref FPosition);
        }

        /// <summary>
        /// Runs after streaming. CreateThumb does nothing while csLoading is set, so a non-custom
        /// thumb is built here; a custom thumb keeps FThumb as it is.
        /// </summary>
        protected internal override void Loaded()
        {
            base.Loaded();
            if (FThumbStyle != TLMDThumbStyle.tsCustom)
                CreateThumb();
            // With tbNoFocus the control also leaves the tab order, and MouseDown then does not
            // take focus either.
            if (FFocusStyle == TLMDTrackBarFocusStyle.tbNoFocus)
                TabStop = false;
        }

        /// <summary>
        /// A left press on the thumb starts dragging. A left press elsewhere on the track pages
        /// once toward the click and starts FTimerId, so TimerExpired keeps paging while the button
        /// is held. FDirection records which way that first page went, so the timer can stop once
        /// the thumb reaches the pointer.
        /// </summary>
        protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int x, int y)
        {
            int v;
            double mul;

            base.MouseDown(Button, Shift, x, y);
            if (FFocusStyle != TLMDTrackBarFocusStyle.tbNoFocus)
                this.SetFocus();
            // Button 0 is the left button. The thumb test comes first because FBRect overlaps
            // FTrackRect.
            if (Button == 0 && Borland.Vcl.Types.Unit.PtInRect(FBRect, Borland.Vcl.Types.Unit.Point(x, y)))
            {
                FSliding = true;
                // Redraws in place; DrawThumb now picks frame 2 because FSliding is set.
                RestoreThumbBack();
                DrawThumb(FPosition);
            }
            else
                if (Button == 0 && Borland.Vcl.Types.Unit.PtInRect(FTrackRect, Borland.Vcl.Types.Unit.Point(x, y)))
            {
                FTimerId.Enabled = true;
                if (FOrientation == TLMDOrientation.toVertical)
                {
                    // v is the thumb's offset from the top of the track area, since FMax sits at
                    // the top. A click above it (y < v) gives FDirection 2 and pages up toward
                    // FMax; a click at or below it gives 1 and pages down.
                    mul = (double)(trackAreaHeight - FThumbWidth) / (double)(FMax - FMin);
                    v = (int)Math.Round(mul * (FMax - FPosition));
                    FDirection = (byte)((y < v ? 1 : 0) + 1);
                    if (FDirection == 2)
                    {
                        v = ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORMin(FPosition + FPageSize, FMax);
                        if (FOnTrack != null)
                            FOnTrack(this, TScrollCode.scPageUp, ref v);
                        Position = v;
                    }
                    else
                    {
                        v = ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORMax(FPosition - FPageSize, FMin);
                        if (FOnTrack != null)
                            FOnTrack(this, TScrollCode.scPageDown, ref v);
                        Position = v;
                    }
                }
                else
                {
                    // Horizontally v is the thumb's offset from the left, and a click left of it
                    // gives FDirection 2 and pages down. Example with mul 20.7, position 5 and
                    // PageSize 2: v = round(103.5) = 104, and a click at x = 50 moves the position
                    // to 3.
                    mul = (double)(trackAreaWidth - FThumbWidth) / (double)(FMax - FMin);
                    v = (int)Math.Round(mul * (FPosition - FMin));
                    FDirection = (byte)((x < v ? 1 : 0) + 1);
                    if (FDirection == 2)
                    {
                        v = ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORMax(FPosition - FPageSize, FMin);
                        if (FOnTrack != null)
                            FOnTrack(this, TScrollCode.scPageDown, ref v);
                        Position = v;
                    }
                    else
                    {
                        v = ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORMin(FPosition + FPageSize, FMax);
                        if (FOnTrack != null)
                            FOnTrack(this, TScrollCode.scPageUp, ref v);
                        Position = v;
                    }
                }
            }
        }

        /// <summary>
        /// Records the pointer for TimerExpired on every move. While dragging, it maps the pointer
        /// along the track to a value, offers it to OnTrack as scTrack and assigns it through
        /// Position, which clamps it and moves the thumb.
        /// </summary>
        protected internal override void MouseMove(TShiftState Shift, int x, int y)
        {
            base.MouseMove(Shift, x, y);
            FMousePos = Borland.Vcl.Types.Unit.Point(x, y);
            if (FSliding)
            {
                int val, lmy, lmx;

                if (FOrientation == TLMDOrientation.toVertical)
                {
                    // Vertical mapping measures the pointer's distance up from lmy: y = lmy maps
                    // to FMin and y = 0 to FMax. Points beyond either end give out-of-range values
                    // that SetPosition clamps.
                    lmy = trackAreaHeight - thumbHalf;
                    // The checked cast throws OverflowException when the scaled ratio is not
                    // finite, which happens when lmy is 0.
                    val = (int)checked((long)Math.Round(unchecked((double)(lmy - y) / (double)lmy) * (FMax - FMin)) + FMin);
                }
                else
                {
                    // Horizontal example with a 218-pixel track area and thumbHalf 5: lmx = 213,
                    // so x = 110 gives round(105 / 213 * 10) + 0 = round(4.93) = 5.
                    lmx = trackAreaWidth - thumbHalf;
                    val = (int)checked((long)Math.Round(unchecked((double)(x - thumbHalf) / (double)lmx) * (FMax - FMin)) + FMin);
                }
                if (FOnTrack != null)
                    FOnTrack(this, TScrollCode.scTrack, ref val);
                Position = val;
            }
        }

        /// <summary>
        /// Ends any mouse interaction. The paging timer stops for every button; a left release also
        /// ends a drag and redraws the thumb in frame 1. scEndScroll is then sent whichever button
        /// was released.
        /// </summary>
        protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            base.MouseUp(Button, Shift, X, Y);
            FTimerId.Enabled = false;
            if (Button == 0)
            {
                // scPosition only follows a real drag and, like scEndScroll below, passes the
                // FPosition field itself by ref.
                if (FSliding && FOnTrack != null)
                    FOnTrack(this, TScrollCode.scPosition, ref FPosition);
                FSliding = false;
                RestoreThumbBack();
                DrawThumb(FPosition);
            }
            if (FOnTrack != null)
                FOnTrack(this, TScrollCode.scEndScroll, ref FPosition);
        }

        /// <summary>
        /// Full repaint drawn for value aValue. It fills the background, sets FCRect and the area
        /// sizes, places and fills the track, draws the ticks and then the thumb. The track starts
        /// and ends thumbHalf in from the area edges, so it reaches about as far as the thumb
        /// centre at both bounds.
        /// </summary>
        protected internal unsafe void PaintPos(int aValue)
        {
            TRect rect;

            FillControl();
            FCRect = ClientRect;
            // FCRect is rebuilt on every paint, so resizing or a new Margin takes effect here; the
            // mouse code uses the values from the last paint.
            Borland.Vcl.Windows.Unit.InflateRect(ref FCRect, -FMargin, -FMargin);
            fixed (TRect* FCRect1 = &FCRect)
            {
                trackAreaWidth = FCRect1->Right - FCRect1->Left;
                trackAreaHeight = FCRect1->Bottom - FCRect1->Top;
                // Across the track axis the track sits FTrackWidth / 2 from the near edge when
                // ticks are off or only on the bottom/right, near the far edge for top/left ticks,
                // and centred for tmBoth, which leaves room for the marks. Horizontal example with
                // FCRect (1, 1, 219, 34), thumbHalf 5, FTrackWidth 10 and tmBottomRight: Bounds(6,
                // 7, 208, 10).
                if (FOrientation == TLMDOrientation.toVertical)
                    if (FTickStyle == TLMDTickStyle.tsNone || FTickMarks == TLMDTickMarks.tmBottomRight)
                        FTrackRect = Borland.Vcl.Types.Unit.Bounds(FCRect.Left + FTrackWidth / 2, FCRect.Top + thumbHalf, FTrackWidth, trackAreaHeight - 2 * thumbHalf);
                    else
                        if (FTickMarks == TLMDTickMarks.tmTopLeft)
                        FTrackRect = Borland.Vcl.Types.Unit.Bounds(FCRect.Left + trackAreaWidth - FTrackWidth - FTrackWidth / 2, FCRect.Top + thumbHalf, FTrackWidth, trackAreaHeight - 2 * thumbHalf);
                    else
                        FTrackRect = Borland.Vcl.Types.Unit.Bounds(FCRect.Left + (trackAreaWidth - FTrackWidth) / 2, FCRect.Top + thumbHalf, FTrackWidth, trackAreaHeight - 2 * thumbHalf);
                else
                    if (FTickStyle == TLMDTickStyle.tsNone || FTickMarks == TLMDTickMarks.tmBottomRight)
                    FTrackRect = Borland.Vcl.Types.Unit.Bounds(FCRect.Left + thumbHalf, FCRect.Top + FTrackWidth / 2 + 1, trackAreaWidth - 2 * thumbHalf, FTrackWidth);
                else
                    if (FTickMarks == TLMDTickMarks.tmTopLeft)
                    FTrackRect = Borland.Vcl.Types.Unit.Bounds(FCRect.Left + thumbHalf, FCRect.Top + trackAreaHeight - FTrackWidth - FTrackWidth / 2, trackAreaWidth - 2 * thumbHalf, FTrackWidth);
                else
                    FTrackRect = Borland.Vcl.Types.Unit.Bounds(FCRect.Left + thumbHalf, FCRect.Top + (trackAreaHeight - FTrackWidth) / 2, trackAreaWidth - 2 * thumbHalf, FTrackWidth);
                TCanvas lCanvas;
                int elementId, XPState;

                // rect starts as the outer track rect and is shrunk to the area that still needs
                // filling.
                rect = FTrackRect;
                lCanvas = Canvas;
                // Without theming, a standard frame in FTrackBorderStyle is drawn and the rect
                // shrunk by FTrackBorder. With theming, the theme draws the track part chosen by
                // orientation and returns its content rect.
                if (!UseXP())
                {
                    ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawStdFrame(Canvas, ref rect, FTrackBorderStyle, 0);
                    Borland.Vcl.Windows.Unit.InflateRect(ref rect, -FTrackBorder, -FTrackBorder);
                }
                else
                {
                    if (Orientation != TLMDOrientation.toVertical)
                        elementId = 1;
                    else elementId = 2;
                    XPState = 1;
                    Borland.Vcl.UxTheme.Unit.DrawThemeBackground(FXPTheme, Canvas.Handle, elementId, XPState, rect, IntPtr.Zero);
                    Borland.Vcl.UxTheme.Unit.GetThemeBackgroundContentRect(FXPTheme, Canvas.Handle, elementId, XPState, rect, out rect);
                }
                // An opaque track uses FTrackColor only for a solid fill style without theming;
                // otherwise the fill object paints it. A transparent track gets the control's
                // background redrawn into it, unless the whole control is transparent and
                // unthemed.
                if (!FTrackTransparent)
                    if (FTrackFillObject.Style == TLMDFillStyle.fsSolid && !UseXP())
                    {
                        lCanvas.Brush.Color = FTrackColor;
                        lCanvas.FillRect(rect);
                    }
                    else
                        FTrackFillObject.FillCanvas(Canvas, rect, Color);
                else
                    if (!Transparent || UseXP())
                    BackDrawArea(Canvas, rect, Borland.Vcl.Types.Unit.Point(rect.Left, rect.Top), 0);
                // Resets the brush colour that the solid fill may have changed.
                lCanvas.Brush.Color = Color;

                // With tsNone, no ticks are drawn at all, not even custom ones.
                if (FTickStyle != TLMDTickStyle.tsNone)
                    DrawTicks();
                // The thumb is drawn last, so the background DrawThumb saves into FBack already
                // holds the track and ticks.
                DrawThumb(aValue);
                return;
            }

        }

        /// <summary>
        /// Repaints at the current position and adds the focus rectangle when focused; WMSetFocus
        /// and WMKillFocus repaint so the rectangle appears and disappears.
        /// </summary>
        protected internal override void Paint()
        {
            PaintPos(Position);
            if (Focused())
                DrawFocus(ClientRect);
        }

        /// <summary>
        /// Answers WM_GETDLGCODE so dialog navigation leaves the arrow keys to KeyDown. The default
        /// handler runs first, and its result is then replaced by DLGC_WANTARROWS alone.
        /// </summary>
        [MessageMethod(135)] // WM_GETDLGCODE
        public virtual void WMGetDlgCode(ref TWMNoParams Msg)
        {
            object lMsg = Msg;
            DefaultHandler(ref lMsg);
            Msg = lMsg as TWMNoParams;
            Msg.Result = 1; // DLGC_WANTARROWS
        }

        /// <summary>
        /// Repaints on enable changes because DrawThumb picks the thumb frame from Enabled.
        /// </summary>
        [MessageMethod(45068)] // CM_ENABLEDCHANGED
        public virtual void CMEnabledChanged(ref TMessage Msg)
        {

            base.CMEnabledChanged(ref Msg);
            Invalidate();
        }

        /// <summary>
        /// Both focus handlers repaint fully, because Paint decides from Focused() whether to draw
        /// the focus rectangle.
        /// </summary>
        [MessageMethod(7)] // WM_SETFOCUS
        public virtual void WMSetFocus(ref TWMSetFocus Message)
        {
            base.WMSETFOCUS(ref Message);
            Repaint();
        }

        [MessageMethod(8)] // WM_KILLFOCUS
        public virtual void WMKillFocus(ref TWMKillFocus Message)
        {
            base.WMKILLFOCUS(ref Message);
            Repaint();
        }

        /// <summary>
        /// Shared setter behind ThumbColor (0), TrackColor (1), TickColor (2) and FocusColor (3);
        /// an unchanged value does nothing. A new thumb colour also rebuilds a non-custom thumb,
        /// because CreateThumb paints that colour into FThumb.
        /// </summary>
        internal void SetColor(int Index, TColor aValue)
        {
            switch (Index)
            {
                case 0: // ThumbColor
                    if (aValue != FThumbColor)
                    {
                        FThumbColor = aValue;
                        if (FThumbStyle != TLMDThumbStyle.tsCustom) CreateThumb();
                        Invalidate();
                    }
                    break;
                case 1: // TrackColor
                    if (aValue != FTrackColor)
                    {
                        FTrackColor = aValue;
                        Invalidate();
                    }
                    break;
                case 2: // TickColor
                    if (aValue != FTickColor)
                    {
                        FTickColor = aValue;
                        Invalidate();
                    }
                    break;
                case 3: // FocusColor
                    if (aValue != FFocusColor)
                    {
                        FFocusColor = aValue;
                        Invalidate();
                    }
                    break;
            }
        }

        /// <summary>
        /// Shared setter for the integer properties, chosen by the index each property passes.
        /// Invalid values are ignored without error: Max must stay above Min, Min below Max,
        /// TrackWidth above 2, Margin above 0 and TickGap above -2. LineSize and PageSize are
        /// stored as given, with no check and no repaint.
        /// </summary>
        internal void SetInteger(int Index, int aValue)
        {
            switch (Index)
            {
                case 0: // Max
                    // Example with range 0..10: setting Max to 0 or -5 is ignored. Setting it to 4
                    // while at position 7 moves the position to 4 through Position, which redraws
                    // and fires OnChange.
                    if (aValue != FMax && aValue > FMin)
                    {
                        FMax = aValue;
                        if (FPosition > FMax) Position = FMax;
                        Invalidate();
                    }
                    break;
                case 1: // Min
                    if (aValue != FMin && aValue < FMax)
                    {
                        FMin = aValue;
                        if (FPosition < FMin) Position = FMin;
                        Invalidate();
                    }
                    break;
                case 2: // LineSize
                    // A zero or negative step is accepted and makes the keys, the wheel or page
                    // clicks stand still or move the other way.
                    FLineSize = aValue;
                    break;
                case 3: // PageSize
                    FPageSize = aValue;
                    break;
                case 4: // TrackBorder
                    if (aValue != FTrackBorder)
                    {
                        FTrackBorder = aValue;
                        Invalidate();
                    }
                    break;
                case 5: // TrackWidth
                    // The standard thumb's size is derived from TrackWidth, so a non-custom thumb
                    // is rebuilt.
                    if (aValue != FTrackWidth && aValue > 2)
                    {
                        FTrackWidth = aValue;
                        if (FThumbStyle != TLMDThumbStyle.tsCustom) CreateThumb();
                        Invalidate();
                    }
                    break;
                case 6: // TickLength
                    if (aValue != FTickLength)
                    {
                        FTickLength = aValue;
                        Invalidate();
                    }
                    break;
                case 7: // Margin
                    if (aValue != FMargin && aValue > 0)
                    {
                        FMargin = aValue;
                        Invalidate();
                    }
                    break;
                case 8: // TickGap
                    // -1, 0 and 1 are all accepted and behave alike in DrawTicks.
                    if (aValue != FTickGap && aValue > (-2))
                    {
                        FTickGap = aValue;
                        Invalidate();
                    }
                    break;
            }

        }

        /// <summary>
        /// The thumb bitmap's shape and the width/height swap depend on orientation, so a
        /// non-custom thumb is rebuilt before repainting.
        /// </summary>
        internal void SetOrientation(TLMDOrientation aValue)
        {
            if (aValue != FOrientation)
            {
                FOrientation = aValue;
                if (FThumbStyle != TLMDThumbStyle.tsCustom) CreateThumb();
                Invalidate();
            }
        }

        /// <summary>
        /// Clamps aValue to FMin..FMax and stops if that equals the current position. Otherwise it
        /// reports reaching a bound, stores the value, then either invalidates at design time or
        /// moves the thumb in place and fires OnChange; OnChange is not raised at design time.
        /// </summary>
        internal void SetPosition(int aValue)
        {
            if (aValue < FMin) aValue = FMin;
            else if (aValue > FMax) aValue = FMax;
            if (aValue != FPosition)
            {
                // scBottom marks reaching FMax and scTop reaching FMin. Both fire before FPosition
                // changes, and they pass the bound fields themselves by ref.
                if (aValue == FMax && FOnTrack != null)
                    FOnTrack(this, TScrollCode.scBottom, ref FMax);
                if (aValue == FMin && FOnTrack != null)
                    FOnTrack(this, TScrollCode.scTop, ref FMin);
                FPosition = aValue;
                if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
                    Invalidate();
                else
                {
                    // RestoreThumbBack must run before DrawThumb: it paints FBack at the old
                    // FBRect, and DrawThumb then moves FBRect and retakes FBack at the new place.
                    RestoreThumbBack();
                    DrawThumb(FPosition);
                    Change();
                }
            }
        }

        /// <summary>
        /// FThumb keeps its own OnChange handler, so a bitmap assigned here is routed through
        /// GetChange.
        /// </summary>
        internal void SetThumb(TBitmap aValue)
        {
            FThumb.Assign(aValue);
        }

        /// <summary>
        /// Switching to tsStandard rebuilds the drawn thumb. Switching to any other style outside
        /// loading replaces FThumb with an empty bitmap that waits for a user bitmap or an image
        /// list image. While loading, FThumb is left untouched.
        /// </summary>
        internal void SetThumbStyle(TLMDThumbStyle aValue)
        {
            if (aValue != FThumbStyle)
            {
                FThumbStyle = aValue;
                if (FThumbStyle == TLMDThumbStyle.tsStandard)
                    CreateThumb();
                else
                    if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
                {
                    // The new bitmap gets the OnChange handler, so changes to it reach GetChange.
                    FThumb.Free();
                    FThumb = new TBitmap();
                    FThumb.OnChange = GetChange;
                }
                Invalidate();
            }
        }

        /// <summary>
        /// Pointed standard thumbs face the tick side and tmBoth uses a rectangular one, so a
        /// standard thumb is rebuilt.
        /// </summary>
        internal void SetTickMarks(TLMDTickMarks aValue)
        {
            if (aValue != FTickMarks)
            {
                FTickMarks = aValue;
                if (FThumbStyle == TLMDThumbStyle.tsStandard)
                    CreateThumb();
                Invalidate();
            }
        }

        internal void SetTickStyle(TLMDTickStyle aValue)
        {
            if (aValue != FTickStyle)
            {
                FTickStyle = aValue;
                Invalidate();
            }
        }

        internal void SetTrackBorderStyle(TLMDBorderStyle aValue)
        {
            if (aValue != FTrackBorderStyle)
            {
                FTrackBorderStyle = aValue;
                Invalidate();
            }

        }

        internal void SetUseFocusColor(bool aValue)
        {
            if (aValue != FUseFocusColor)
            {
                FUseFocusColor = aValue;
                Invalidate();
            }
        }

        internal void SetFillObject(TLMDFillObject aValue)
        {
            FTrackFillObject.Assign(aValue);
        }

        /// <summary>
        /// Setter for TrackTransparent. GetChange(null) skips the thumb branch and goes straight to
        /// the base handler.
        /// </summary>
        internal void SetBoolean(bool aValue)
        {
            if (aValue != FTrackTransparent)
            {
                FTrackTransparent = aValue;
                GetChange(null);
            }
        }

        /// <summary>
        /// Backs the Thumb property. While loading it returns FThumb; afterwards it returns FThumb
        /// only for a custom thumb without an image list, and null in every other case.
        /// </summary>
        internal TBitmap GetThumb()
        {
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) != 0)
                return FThumb;
            if (IsCustom() && ImageList == null)
                return FThumb;
            return (TBitmap)null;
        }

        internal bool IsCustom()
        {
            return FThumbStyle == TLMDThumbStyle.tsCustom;
        }

        /// <summary>
        /// Repeat step for a held click on the track. While the last pointer position is on the
        /// track, it pages once more in the direction MouseDown chose. When the thumb has moved
        /// past the pointer, the direction no longer matches and the timer stops. These steps go
        /// through Position without OnTrack paging events.
        /// </summary>
        internal void TimerExpired(object Sender)
        {
            double mul;
            int v;

            // When the pointer is off the track the tick does nothing, and the timer keeps running
            // until MouseUp or a later tick stops it.
            if (Borland.Vcl.Types.Unit.PtInRect(FTrackRect, FMousePos))
            {
                try
                {
                    if (FOrientation == TLMDOrientation.toVertical)
                    {
                        mul = (double)(trackAreaHeight - FThumbWidth) / (double)(FMax - FMin);
                        v = (int)Math.Round(mul * (FMax - FPosition));
                        // Vertical: FDirection 2 means increase, as in MouseDown. Both tests use
                        // the same v, so exactly one of them acts on each tick.
                        if (FMousePos.Y < v)
                        {
                            if (FDirection == 2) Position = FPosition + FPageSize;
                            else FTimerId.Enabled = false;
                        }
                        if (FMousePos.Y >= v)
                        {
                            if (FDirection == 1) Position = FPosition - FPageSize;
                            else FTimerId.Enabled = false;
                        }
                    }
                    else
                    {
                        mul = (double)(trackAreaWidth - FThumbWidth) / (double)(FMax - FMin);
                        v = (int)Math.Round(mul * (FPosition - FMin));
                        // Horizontal: FDirection 2 means decrease. Example with mul 20.7: at
                        // position 3, v = 62, so a pointer held at x = 50 steps to 1; at position
                        // 1, v = 21, so x = 50 lies past the thumb and the timer stops.
                        if (FMousePos.X < v)
                        {
                            if (FDirection == 2) Position = FPosition - FPageSize;
                            else FTimerId.Enabled = false;
                        }
                        if (FMousePos.X >= v)
                        {
                            if (FDirection == 1) Position = FPosition + FPageSize;
                            else FTimerId.Enabled = false;
                        }
                    }
                }
                catch
                {
                    // The timer stops before the exception is rethrown, so a failing handler
                    // reached through Position is not called again on every tick.
                    FTimerId.Enabled = false;
                    throw;
                }
            }
        }

        /// <summary>
        /// Passes the mode straight to FTimerId's GlobalMode.
        /// </summary>
        internal void SetUseGlobalTimer(bool Value)
        {
            if (FUseGlobalTimer != Value)
            {
                FUseGlobalTimer = Value;
                FTimerId.GlobalMode = FUseGlobalTimer;
            }
        }

        /// <summary>
        /// Builds the standard thumb bitmap FThumb with two frames side by side. tmBottomRight and
        /// tmTopLeft get a pointed thumb drawn by ZALNETORDrawTrack, themed or by hand; tmBoth gets
        /// a rectangular one. It then sets FThumbWidth (extent along the track), FThumbHeight and
        /// thumbHalf, which layout and hit testing use. Does nothing while loading; Loaded, Init,
        /// the constructor at design time and several setters call it.
        /// </summary>
        protected internal void CreateThumb()
        {
            TrackBarThemeDrawInfo info = default(TrackBarThemeDrawInfo);

            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
            {
                // Detached so that resizing and drawing into FThumb do not run GetChange, which
                // would treat the result as a custom thumb.
                FThumb.OnChange = null;
                // The base rectangle is FTrackWidth + 8 across the track and FTrackWidth along it;
                // with the default 10, a horizontal thumb starts as 10 by 18.
                if (FOrientation == TLMDOrientation.toVertical)
                {
                    info.aRect = Borland.Vcl.Types.Unit.Rect(0, 0, FTrackWidth + 8, FTrackWidth);
                }
                else
                {
                    info.aRect = Borland.Vcl.Types.Unit.Rect(0, 0, FTrackWidth, FTrackWidth + 8);
                }
                info.ThemeBitmap = new TBitmap();
                try
                {
                    switch (FTickMarks)
                    {
                        case TLMDTickMarks.tmBottomRight:
                        case TLMDTickMarks.tmTopLeft:
                            // Pointed shapes get odd sizes, which gives the tip an exact centre
                            // column, and the frame bitmap gets one extra row. Horizontal default:
                            // 10 by 18 becomes 11 by 19, the frame bitmap 11 by 20 and FThumb 22
                            // by 20.
                            if (info.aRect.Right % 2 == 0)
                                info.aRect.Right++;
                            if (info.aRect.Bottom % 2 == 0)
                                info.aRect.Bottom++;
                            info.ThemeBitmap.Width = info.aRect.Right;
                            info.ThemeBitmap.Height = info.aRect.Bottom + 1;
                            FThumb.Height = info.ThemeBitmap.Height;
                            FThumb.Width = 2 * info.ThemeBitmap.Width;
                            // Frame 1 is drawn with aValue false at x = 0, frame 2 with aValue
                            // true at x = frame width.
                            ZALNETORDrawTrack(this, ref info, false);
                            FThumb.Canvas.Draw(0, 0, info.ThemeBitmap);
                            ZALNETORDrawTrack(this, ref info, true);
                            FThumb.Canvas.Draw(info.ThemeBitmap.Width, 0, info.ThemeBitmap);
                            break;
                        case TLMDTickMarks.tmBoth:
                            info.ThemeBitmap.Width = info.aRect.Right;
                            info.ThemeBitmap.Height = info.aRect.Bottom;
                            FThumb.Height = info.ThemeBitmap.Height;
                            FThumb.Width = 2 * info.ThemeBitmap.Width;
                            if (UseXP())
                            {
                                // Themed rectangular thumb: the same part is drawn in state 1 for
                                // frame 1 and in state 2 for frame 2.
                                info.partId = 3;
                                info.stateId = 1;
                                info.bRect = Borland.Vcl.Types.Unit.Rect(0, 0, info.ThemeBitmap.Width, info.ThemeBitmap.Height);
                                Borland.Vcl.UxTheme.Unit.DrawThemeBackground(FXPTheme, info.ThemeBitmap.Canvas.Handle, info.partId, info.stateId, info.bRect, IntPtr.Zero);
                                FThumb.Canvas.Draw(0, 0, info.ThemeBitmap);
                                info.stateId = 2;
                                Borland.Vcl.UxTheme.Unit.DrawThemeBackground(FXPTheme, info.ThemeBitmap.Canvas.Handle, info.partId, info.stateId, info.bRect, IntPtr.Zero);
                                FThumb.Canvas.Draw(info.ThemeBitmap.Width, 0, info.ThemeBitmap);
                            }
                            else
                            {
                                // Unthemed rectangular thumb: frame 1 is solid FThumbColor with a
                                // raised frame, frame 2 a pattern brush from GetBrushBitmap with
                                // the same frame. ZALNETORDrawStdFrame takes the rect by ref, so
                                // aRect is rebuilt before the second fill.
                                info.ThemeBitmap.Canvas.Brush.Color = FThumbColor;
                                info.ThemeBitmap.Canvas.FillRect(info.aRect);
                                ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawStdFrame(info.ThemeBitmap.Canvas, ref info.aRect, TLMDBorderStyle.lsRaisedExt, 0);
                                FThumb.Canvas.Draw(0, 0, info.ThemeBitmap);
                                info.ThemeBitmap.Canvas.Brush.Bitmap = ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.GetBrushBitmap(FThumbColor);
                                info.aRect = Borland.Vcl.Types.Unit.Rect(0, 0, info.ThemeBitmap.Width, info.ThemeBitmap.Height);
                                info.ThemeBitmap.Canvas.FillRect(info.aRect);
                                ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawStdFrame(info.ThemeBitmap.Canvas, ref info.aRect, TLMDBorderStyle.lsRaisedExt, 0);
                                FThumb.Canvas.Draw(info.ThemeBitmap.Width, 0, info.ThemeBitmap);
                            }
                            break;
                    }
                }
                finally
                {
                    // The work bitmap is freed whether or not drawing throws.
                    info.ThemeBitmap.Free();
                }
                // For a vertical track the along-track extent is the bitmap height, so the two
                // values swap. Vertical default: base 18 by 10 becomes 19 by 11, FThumb 38 by 12,
                // giving FThumbHeight 19, FThumbWidth 12 and thumbHalf 6.
                if (FOrientation == TLMDOrientation.toVertical)
                {
                    FThumbHeight = FThumb.Width / 2;
                    FThumbWidth = FThumb.Height;
                }
                else
                {
                    FThumbHeight = FThumb.Height;
                    FThumbWidth = FThumb.Width / 2;
                }
                thumbHalf = FThumbWidth / 2;
                // Reattached only after all drawing into FThumb is done.
                FThumb.OnChange = GetChange;
            }
        }

        /// <summary>
        /// Raises OnChange; SetPosition calls it only at run time, after the thumb has been
        /// redrawn.
        /// </summary>
        protected internal virtual void Change()
        {

            if (FOnChange != null)
                FOnChange(this);
        }

        protected internal override void DoEnter()
        {
            base.DoEnter();
        }

        protected internal override void DoExit()
        {
            base.DoExit();
        }

        /// <summary>
        /// After a theme switch the old thumb area is restored and the thumb rebuilt, since themed
        /// thumbs are painted from the current theme.
        /// </summary>
        protected internal override void DoThemeChanged()
        {
            base.DoThemeChanged();
            RestoreThumbBack();
            CreateThumb();
        }

        /// <summary>
        /// A wheel notch down is handled as the Down key, so it lowers the position by LineSize
        /// with the same OnTrack events, in either orientation. Returning true marks the wheel as
        /// handled.
        /// </summary>
        protected internal override bool DoMouseWheelDown(TShiftState Shift, TPoint MousePos)
        {
            ushort k;

            base.DoMouseWheelDown(Shift, MousePos);
            k = 40; // VK_DOWN
            KeyDown(ref k, 0);
            return true;
        }

        /// <summary>
        /// A wheel notch up is handled as the Up key and raises the position by LineSize.
        /// </summary>
        protected internal override bool DoMouseWheelUp(TShiftState Shift, TPoint MousePos)
        {
            ushort k;

            base.DoMouseWheelUp(Shift, MousePos);
            k = 38; // VK_UP
            KeyDown(ref k, 0);
            return true;
        }

        /// <summary>
        /// Paints the background saved by the last DrawThumb back at the thumb's old rectangle;
        /// before the first DrawThumb there is nothing to restore.
        /// </summary>
        protected internal void RestoreThumbBack()
        {
            if (FBack != null)
                Canvas.Draw(FBRect.Left, FBRect.Top, FBack);
        }

        /// <summary>
        /// Only tbFocus draws anything. With UseFocusColor, a dotted FFocusColor rectangle with a
        /// clear brush is drawn and the pen style reset to solid; otherwise the standard focus
        /// rectangle is drawn.
        /// </summary>
        protected internal void DrawFocus(TRect aRect)
        {
            TCanvas lCanvas;
            switch (FFocusStyle)
            {
                case TLMDTrackBarFocusStyle.tbFocus:
                    if (FUseFocusColor)
                    {
                        lCanvas = Canvas;
                        lCanvas.Brush.Style = TBrushStyle.bsClear;
                        lCanvas.Pen.Style = TPenStyle.psDot;
                        lCanvas.Pen.Width = 1;
                        lCanvas.Pen.Color = FFocusColor;
                        Canvas.Rectangle(aRect.Left, aRect.Top, aRect.Right, aRect.Bottom);
                        Canvas.Pen.Style = TPenStyle.psSolid;
                    }
                    else
                        Canvas.DrawFocusRect(aRect);
                    break;
                default: return;
            }
        }

        /// <summary>
        /// Places the thumb for value fpos and paints it. It computes FBRect, saves the canvas
        /// under it into FBack for RestoreThumbBack, then draws frame 1, or frame 2 while dragging
        /// or disabled. It relies on FCRect, FTrackRect and the area sizes left by the last
        /// PaintPos.
        /// </summary>
        protected internal void DrawThumb(int fpos)
        {
            TBitmap lTemp;
            int dif;
            TRect DDRect;

            if (FOrientation == TLMDOrientation.toVertical)
            {
                // Vertical values grow upward: fpos = FMin puts the thumb's bottom at FCRect.Top +
                // trackAreaHeight, and fpos = FMax puts its top at FCRect.Top. Integer division
                // truncates here, while DrawTicks rounds.
                dif = ((trackAreaHeight - FThumbWidth) * (fpos - FMin)) / (FMax - FMin);
                FBRect = Borland.Vcl.Types.Unit.Bounds(FTrackRect.Left - (FThumbHeight - FTrackWidth) / 2, FCRect.Top + (trackAreaHeight - dif) - FThumbWidth, FThumbHeight, FThumbWidth);
            }
            else
            {
                // Example at position 5 with a 218-pixel area, an 11 by 20 thumb and the track at
                // y 7..17: dif = 207 * 5 / 10 = 103, so FBRect = Bounds(104, 2, 11, 20), centred
                // on the track.
                dif = ((trackAreaWidth - FThumbWidth) * (fpos - FMin)) / (FMax - FMin);
                FBRect = Borland.Vcl.Types.Unit.Bounds(FCRect.Left + dif, FTrackRect.Top - (FThumbHeight - FTrackWidth) / 2, FThumbWidth, FThumbHeight);
            }
            // dif now holds one frame's width, and DDRect is frame 1 inside FThumb.
            dif = FThumb.Width / 2;
            DDRect = Borland.Vcl.Types.Unit.Rect(0, 0, dif, FThumb.Height);
            if (FBack == null)
            {
                FBack = new TBitmap();
            }
            FBack.Width = dif;
            FBack.Height = FThumb.Height;
            // The copy is taken before anything is drawn, so FBack holds the background and not
            // the thumb.
            FBack.Canvas.CopyRect(DDRect, Canvas, FBRect);
            // A standard tmBoth thumb is rectangular and opaque, so the chosen frame is copied
            // straight to the canvas.
            if ((FThumbStyle == TLMDThumbStyle.tsStandard) && FTickMarks == TLMDTickMarks.tmBoth)
            {
                // Frame 1 only when enabled and not dragging; otherwise the right-hand frame 2.
                if (Enabled && !FSliding)
                {
                    Canvas.CopyRect(FBRect, FThumb.Canvas, DDRect);
                }
                else
                {
                    Canvas.CopyRect(FBRect, FThumb.Canvas, Borland.Vcl.Types.Unit.Rect(dif, 0, FThumb.Width, FThumb.Height));
                }
            }
            else
                if (!FThumb.Empty)
            {
                // Pointed and custom thumbs are composed in lTemp: the saved background first,
                // then the frame drawn with a transparent colour, so the background shows around
                // the shape. An empty FThumb draws nothing and leaves the saved background.
                lTemp = new TBitmap();
                try
                {
                    lTemp.Height = FThumb.Height;
                    lTemp.Width = dif;
                    switch (FThumbStyle)
                    {
                        case TLMDThumbStyle.tsStandard:
                            ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpDraw(lTemp.Canvas, DDRect, FBack, 0, Borland.Vcl.Graphics.Unit.clNone);
                            // clOlive matches the fill ZALNETORDrawTrack puts behind every
                            // standard frame; custom thumbs use their own TransparentColor
                            // instead.
                            if (Enabled && !FSliding)
                                ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpDrawExt(lTemp.Canvas, DDRect, FThumb.Canvas, DDRect, 64, Borland.Vcl.Graphics.Unit.clOlive, 0u, null);
                            else
                                ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpDrawExt(lTemp.Canvas, DDRect, FThumb.Canvas, Borland.Vcl.Types.Unit.Rect(dif, 0, FThumb.Width, FThumb.Height), 64, Borland.Vcl.Graphics.Unit.clOlive, 0u, null);
                            break;
                        case TLMDThumbStyle.tsCustom:
                            ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpDraw(lTemp.Canvas, DDRect, FBack, 0, Borland.Vcl.Graphics.Unit.clNone);
                            if (Enabled && !FSliding)
                                ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpDrawExt(lTemp.Canvas, DDRect, FThumb.Canvas, DDRect, 64, FThumb.TransparentColor, 0u, null);
                            else
                                ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpDrawExt(lTemp.Canvas, DDRect, FThumb.Canvas, Borland.Vcl.Types.Unit.Rect(dif, 0, FThumb.Width, FThumb.Height), 64, FThumb.TransparentColor, 0u, null);
                            break;
                    }
                    // The finished thumb and background are copied to the canvas in one step.
                    Canvas.CopyRect(FBRect, lTemp.Canvas, DDRect);
                }
                finally
                {
                    lTemp.Free();
                }
            }
        }

        #region Create/Destroy

        /// <summary>
        /// Sets the defaults: range 0..10, position 0, line and page steps 1 and 2, a 10-pixel
        /// track, bottom/right ticks and a 220 by 35 size. It hooks GetChange to the thumb bitmap
        /// and the fill object. The thumb is built here only at design time; at run time it is left
        /// to Loaded for streamed controls or to Init.
        /// </summary>
        public TLMDCustomTrackBar(Component AOwner) : base(AOwner)
        {
            ControlStyle = ControlStyle & ~TControlStyle.csAcceptsControls;
            FXP = false;
            FMin = 0;
            FMargin = 1;
            FMax = 10;
            FOrientation = TLMDOrientation.toHorizontal;
            FPosition = 0;
            FLineSize = 1;
            FPageSize = 2;
            FThumbColor = Borland.Vcl.Graphics.Unit.clBtnFace;
            FTrackBorderStyle = TLMDBorderStyle.lsLoweredExt;
            FTrackColor = Borland.Vcl.Graphics.Unit.clWhite;
            FTrackWidth = 10;
            // -1 draws a tick for every value.
            FTickGap = -1;
            FTickColor = Borland.Vcl.Graphics.Unit.clBlack;
            FTickLength = 6;
            FSliding = false;
            FTrackBorder = 0;
            FThumbStyle = TLMDThumbStyle.tsStandard;
            FTickMarks = TLMDTickMarks.tmBottomRight;
            // Starts empty; CreateThumb or a custom bitmap fills it later.
            FThumb = new TBitmap();
            FThumb.OnChange = GetChange;
            FUseFocusColor = false;
            FFocusColor = Borland.Vcl.Graphics.Unit.clGray;
            TabStop = true;
            Width = 220;
            Height = 35;
            FTrackTransparent = false;
            FTrackFillObject = new TLMDFillObject();
            // Fill object changes reach GetChange, and the base handler deals with them.
            FTrackFillObject.set_OnChange(GetChange);
            FFocusStyle = TLMDTrackBarFocusStyle.tbFocus;
            FTimerId = new TLMDTimer(300, TimerExpired, false, false);
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
            {
                CreateThumb();
            }
        }

        /// <summary>
        /// Builds the thumb for a control created at run time, where the constructor does not build
        /// it.
        /// </summary>
        public void Init()
        {
            CreateThumb();
        }

        /// <summary>
        /// Frees the owned objects once, guarded by Disposed_. FreeAndNil takes an object variable
        /// by ref, which is why each field is copied to a temporary and written back; each field
        /// ends up null.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                // The fill object's OnChange is cleared before it is freed, so it cannot call
                // GetChange while the control is being torn down.
                FTrackFillObject.set_OnChange(null);
                object tempRef_FTrackFillObject = FTrackFillObject;
                Borland.Vcl.SysUtils.Unit.FreeAndNil(ref tempRef_FTrackFillObject);
                FTrackFillObject = (TLMDFillObject)tempRef_FTrackFillObject;
                object tempRef_FTimerId = FTimerId;
                Borland.Vcl.SysUtils.Unit.FreeAndNil(ref tempRef_FTimerId);
                FTimerId = (TLMDTimer)tempRef_FTimerId;
                if (FThumb != null)
                {
                    object tempRef_FThumb = FThumb;
                    Borland.Vcl.SysUtils.Unit.FreeAndNil(ref tempRef_FThumb);
                    FThumb = (TBitmap)tempRef_FThumb;
                }
                if (FBack != null)
                {
                    object tempRef_FBack = FBack;
                    Borland.Vcl.SysUtils.Unit.FreeAndNil(ref tempRef_FBack);
                    FBack = (TBitmap)tempRef_FBack;
                }
                // The base class is destroyed after the owned objects and before the flag is set.
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Copies another track bar's settings; assigning a control to itself does nothing, and
        /// other sources go to the base class. Most values are written to fields directly, skipping
        /// the setters' checks, thumb rebuilding and repaint; TrackBorder, Transparent, Cursor,
        /// Enabled and Color go through their properties. The thumb comes from slb.Thumb, which is
        /// null unless slb has a custom thumb without an image list.
        /// </summary>
        public override void Assign(MarshalByRefObject Source)
        {
            if (!object.Equals(Source, this))
                if (Source is TLMDCustomTrackBar)
                {
                    TLMDCustomTrackBar slb = (TLMDCustomTrackBar)Source;
                    FTrackFillObject.Assign(slb.TrackFillObject);
                    FTrackTransparent = slb.TrackTransparent;
                    FThumbStyle = slb.ThumbStyle;
                    FFocusColor = slb.FocusColor;
                    FFocusStyle = slb.FocusStyle;
                    FThumb.Assign(slb.Thumb);
                    FPageSize = slb.PageSize;
                    FTickLength = slb.TickLength;
                    FThumbColor = slb.ThumbColor;
                    FMin = slb.MinValue;
                    FMax = slb.MaxValue;
                    FPageSize = slb.PageSize;
                    FTrackWidth = slb.TrackWidth;
                    FLineSize = slb.LineSize;
                    FOrientation = slb.Orientation;
                    FPosition = slb.Position;
                    FTickColor = slb.TickColor;
                    FTickMarks = slb.TickMarks;
                    FTickStyle = slb.TickStyle;
                    FTickLength = slb.TickLength;
                    TrackBorder = slb.TrackBorder;
                    FUseFocusColor = slb.UseFocusColor;
                    Transparent = slb.Transparent;
                    BackFX.Assign(slb.BackFX);
                    Cursor = slb.Cursor;
                    Enabled = slb.Enabled;
                    Font.Assign(slb.Font);
                    Color = slb.Color;
                }
                else
                    base.Assign(Source);
        }

        /// <summary>
        /// Counts the control as transparent when either the whole control or only its track is.
        /// </summary>
        public override bool isTransparentSet()
        {
            return Transparent || FTrackTransparent;
        }

        #endregion

        /// <summary>
        /// Hidden from the property browser; writes go through SetPosition, which clamps and
        /// redraws.
        /// </summary>
        [Browsable(false)]
        public int Position
        {
            get { return FPosition; }
            set { SetPosition(value); } // Position
        }

        [Browsable(true)]
        [DefaultValue(8421504)] // clGray
        public TColor FocusColor
        {
            get { return FFocusColor; }
            set { SetColor(3, value); }
        }

        [Browsable(true)]
        [DefaultValue((short)0)] // tbFocus
        public TLMDTrackBarFocusStyle FocusStyle
        {
            get { return FFocusStyle; }
            // Stored directly with no repaint; Loaded, MouseDown and DrawFocus read it.
            set { FFocusStyle = value; }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public Boolean UseFocusColor
        {
            get { return FUseFocusColor; }
            set { SetUseFocusColor(value); }
        }

        [Browsable(true)]
        [DefaultValue(10)]
        public int MaxValue
        {
            get { return FMax; }
            set { SetInteger(0, value); }
        }

        [Browsable(true)]
        [DefaultValue(0)]
        public int MinValue
        {
            get { return FMin; }
            set { SetInteger(1, value); }
        }

        [Browsable(true)]
        [DefaultValue(1)]
        public int Margin
        {
            get { return FMargin; }
            set { SetInteger(7, value); }
        }

        [Browsable(true)]
        [DefaultValue(1)]
        public int LineSize
        {
            get { return FLineSize; }
            set { SetInteger(2, value); }
        }

        [Browsable(true)]
        [DefaultValue(2)]
        public int PageSize
        {
            get { return FPageSize; }
            set { SetInteger(3, value); }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public TLMDOrientation Orientation
        {
            get { return FOrientation; }
            set { SetOrientation(value); }
        } // Orientation

        [Browsable(true)]
        [DefaultValue(-16777201)] // clBtnFace
        public TColor ThumbColor
        {
            get { return FThumbColor; }
            set { SetColor(0, value); }
        }

        /// <summary>
        /// Reads go through GetThumb, which returns null except while loading or for a custom thumb
        /// without an image list; writes go to FThumb.Assign.
        /// </summary>
        public TBitmap Thumb
        {
            get { return GetThumb(); }
            set { SetThumb(value); }
        }

        /// <summary>
        /// Reports whether the thumb style is custom.
        /// </summary>
        public bool stored_Thumb()
        {
            return IsCustom();
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public TLMDThumbStyle ThumbStyle
        {
            get { return FThumbStyle; }
            set { SetThumbStyle(value); }
        }

        [Browsable(true)]
        [DefaultValue(0)]
        public TColor TickColor
        {
            get { return FTickColor; }
            set { SetColor(2, value); }
        }

        /// <summary>
        /// 1 or less draws every value; SetInteger ignores anything below -1.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(-1)]
        public int TickGap
        {
            get { return FTickGap; }
            set { SetInteger(8, value); }
        }

        [Browsable(true)]
        [DefaultValue(6)]
        public int TickLength
        {
            get { return FTickLength; }
            set { SetInteger(6, value); }
        }

        [Browsable(true)]
        [DefaultValue((short)1)]
        public TLMDTickMarks TickMarks
        {
            get { return FTickMarks; }
            set { SetTickMarks(value); }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public TLMDTickStyle TickStyle
        {
            get { return FTickStyle; }
            set { SetTickStyle(value); }
        }

        [Browsable(true)]
        [DefaultValue((short)7)]
        public TLMDBorderStyle TrackBorderStyle
        {
            get { return FTrackBorderStyle; }
            set { SetTrackBorderStyle(value); }
        }

        [Browsable(true)]
        [DefaultValue(0)]
        public int TrackBorder
        {
            get { return FTrackBorder; }
            set { SetInteger(4, value); }
        }

        [Browsable(true)]
        [DefaultValue(16777215)] // clWhite
        public TColor TrackColor
        {
            get { return FTrackColor; }
            set { SetColor(1, value); }
        }

        [Browsable(true)]
        [DefaultValue(10)]
        public int TrackWidth
        {
            get { return FTrackWidth; }
            set { SetInteger(5, value); }
        }

        [Browsable(true)]
        public TLMDFillObject TrackFillObject
        {
            get { return FTrackFillObject; }
            set { SetFillObject(value); }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public Boolean TrackTransparent
        {
            get { return FTrackTransparent; }
            set { SetBoolean(value); }
        }

        #region Events

        /// <summary>
        /// Holds a single handler: add replaces any earlier one, and remove clears it only when
        /// given the same delegate. The Synchronized accessors lock on the instance during each
        /// call.
        /// </summary>
        public event TNotifyEvent OnChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnChange(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnChange() == value)
                    set_OnChange(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnChange()
        {
            return FOnChange;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnChange(TNotifyEvent Value)
        {
            FOnChange = Value;
        }

        /// <summary>
        /// Single-handler event like OnChange; DoDrawTick calls it for each tick when the tick
        /// style is not automatic.
        /// </summary>
        public event TLMDDrawTickEvent OnDrawTick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnDrawTick(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnDrawTick() == value)
                    set_OnDrawTick(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TLMDDrawTickEvent get_OnDrawTick()
        {
            return FOnDrawTick;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnDrawTick(TLMDDrawTickEvent Value)
        {
            FOnDrawTick = Value;
        }

        /// <summary>
        /// Single-handler event like OnChange; the keyboard, mouse and SetPosition paths call it
        /// with their scroll codes.
        /// </summary>
        public event TScrollEvent OnTrack
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnTrack(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnTrack() == value)
                    set_OnTrack(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TScrollEvent get_OnTrack()
        {
            return FOnTrack;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnTrack(TScrollEvent Value)
        {
            FOnTrack = Value;
        }

        #endregion

        /// <summary>
        /// Redeclared to carry the TLMDAboutVar and Browsable attributes; reads and writes go to
        /// the base property.
        /// </summary>
        [TLMDAboutVar, Browsable(true)]
        public new string About
        {
            [return: TLMDAboutVar]
            get { return base.About; }
            [param: TLMDAboutVar]
            set { base.About = value; }
        }

        #region Used properties from the parent class - redeclared to set browsable attribute

        [Browsable(true)]
        [DefaultValue((short)0)]
        public new TAlign Align
        {
            get { return base.Align; }
            set { base.Align = value; }
        }

        /// <summary>
        /// Each get_, set_ and stored_ method in this region forwards to the matching base member
        /// and adds no behaviour.
        /// </summary>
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

        [Browsable(true)]
        [DefaultValue((short)0)]
        public new Boolean CtlXP
        {
            get { return base.CtlXP; }
            set { base.CtlXP = value; }
        }

        [Browsable(true)]
        [DefaultValue((short)(-12))]
        public new TCursor DragCursor
        {
            get { return base.DragCursor; }
            set { base.DragCursor = value; }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public new TDragMode DragMode
        {
            get { return base.DragMode; }
            set { base.DragMode = value; }
        }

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

        public new TFont get_Font()
        {
            return base.Font;
        }

        public new void set_Font(TFont Value)
        {
            base.Font = Value;
        }

        public new bool stored_Font()
        {
            return base.stored_Font();
        }

        public new TLMDCustomImageList get_ImageList()
        {
            return base.ImageList;
        }

        public new void set_ImageList(TLMDCustomImageList aValue)
        {
            base.ImageList = aValue;
        }

        public new bool stored_ImageList()
        {
            return base.stored_ImageList();
        }

        [Browsable(true)]
        [DefaultValue(0)]
        public new int ImageIndex
        {
            get { return base.ImageIndex; }
            set { base.ImageIndex = value; }
        }

        [Browsable(true)]
        [DefaultValue(0)]
        public new int ListIndex
        {
            get { return base.ListIndex; }
            set { base.ListIndex = value; }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public new Boolean ParentColor
        {
            get { return base.ParentColor; }
            set { base.ParentColor = value; }
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public new Boolean ParentFont
        {
            get { return base.ParentFont; }
            set { base.ParentFont = value; }
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public new Boolean ParentShowHint
        {
            get { return base.ParentShowHint; }
            set { base.ParentShowHint = value; }
        }

        [Browsable(true)]
        public new TPopupMenu PopupMenu
        {
            get { return base.PopupMenu; }
            set { base.PopupMenu = value; }
        }

        public new bool get_ShowHint()
        {
            return base.ShowHint;
        }

        public new void set_ShowHint(bool Value)
        {
            base.ShowHint = Value;
        }

        public new bool stored_ShowHint()
        {
            return base.stored_ShowHint();
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public new TTabOrder TabOrder
        {
            get { return base.TabOrder; }
            set { base.TabOrder = value; }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public new Boolean TabStop
        {
            get { return base.TabStop; }
            set { base.TabStop = value; }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public new Boolean Transparent
        {
            get { return base.Transparent; }
            set { base.Transparent = value; }
        }

        /// <summary>
        /// Unlike its neighbours this property has its own field and setter, which passes the value
        /// on to FTimerId.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public Boolean UseGlobalTimer
        {
            get { return FUseGlobalTimer; }
            set { SetUseGlobalTimer(value); }
        }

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

        /// <summary>
        /// The event accessors below forward to the base events; Synchronized locks on the instance
        /// for the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnClick()
        {
            return base.OnClick;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnClick(TNotifyEvent Value)
        {
            base.OnClick = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new bool stored_OnClick()
        {
            return base.stored_OnClick();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnDblClick()
        {
            return base.OnDblClick;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnDblClick(TNotifyEvent Value)
        {
            base.OnDblClick = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TDragDropEvent get_OnDragDrop()
        {
            return base.OnDragDrop;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnDragDrop(TDragDropEvent Value)
        {
            base.OnDragDrop = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TDragOverEvent get_OnDragOver()
        {
            return base.OnDragOver;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnDragOver(TDragOverEvent Value)
        {
            base.OnDragOver = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TEndDragEvent get_OnEndDrag()
        {
            return base.OnEndDrag;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnEndDrag(TEndDragEvent Value)
        {
            base.OnEndDrag = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TMouseEvent get_OnMouseDown()
        {
            return base.OnMouseDown;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnMouseDown(TMouseEvent Value)
        {
            base.OnMouseDown = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TMouseMoveEvent get_OnMouseMove()
        {
            return base.OnMouseMove;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnMouseMove(TMouseMoveEvent Value)
        {
            base.OnMouseMove = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TMouseEvent get_OnMouseUp()
        {
            return base.OnMouseUp;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnMouseUp(TMouseEvent Value)
        {
            base.OnMouseUp = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TMouseWheelEvent get_OnMouseWheel()
        {
            return base.OnMouseWheel;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnMouseWheel(TMouseWheelEvent Value)
        {
            base.OnMouseWheel = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TStartDragEvent get_OnStartDrag()
        {
            return base.OnStartDrag;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnStartDrag(TStartDragEvent Value)
        {
            base.OnStartDrag = Value;
        }

        #endregion

        #region Missing properties

        /// <summary>
        /// Forwards to the base member; nothing in this region adds behaviour.
        /// </summary>
        public new TAnchors get_Anchors()
        {
            return base.Anchors;
        }

        public new void set_Anchors(TAnchors Value)
        {
            base.Anchors = Value;
        }

        public new bool stored_Anchors()
        {
            return base.stored_Anchors();
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public new TDragKind DragKind
        {
            get { return base.DragKind; }
            set { base.DragKind = value; }
        }

        [Browsable(true)]
        public new TSizeConstraints Constraints
        {
            get { return base.Constraints; }
            set { base.Constraints = value; }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TEndDragEvent get_OnEndDock()
        {
            return base.OnEndDock;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnEndDock(TEndDragEvent Value)
        {
            base.OnEndDock = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TStartDockEvent get_OnStartDock()
        {
            return base.OnStartDock;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnStartDock(TStartDockEvent Value)
        {
            base.OnStartDock = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TMouseWheelUpDownEvent get_OnMouseWheelDown()
        {
            return base.OnMouseWheelDown;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnMouseWheelDown(TMouseWheelUpDownEvent Value)
        {
            base.OnMouseWheelDown = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TMouseWheelUpDownEvent get_OnMouseWheelUp()
        {
            return base.OnMouseWheelUp;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnMouseWheelUp(TMouseWheelUpDownEvent Value)
        {
            base.OnMouseWheelUp = Value;
        }

        #endregion

        /// <summary>
        /// Draws one frame of a pointed standard thumb into info.ThemeBitmap, sized from
        /// info.aRect: the normal look when aValue is false, the drag/disabled look when true. With
        /// theming and a parent, the theme part for the orientation and tick side is drawn and the
        /// method returns. Otherwise a bevelled arrow is drawn with white, black and gray outlines,
        /// its tip toward the ticks.
        /// </summary>
        private static void ZALNETORDrawTrack(TLMDCustomTrackBar Self, ref TrackBarThemeDrawInfo info, bool aValue)
        {
            TCanvas lCanvas;
            TBitmap aBitmap;
            TRect r;
            byte half;

            aBitmap = info.ThemeBitmap;
            r = info.aRect;
            lCanvas = aBitmap.Canvas;
            lCanvas.Brush.Style = TBrushStyle.bsSolid;
            // The whole bitmap is first filled with clOlive, which DrawThumb treats as
            // transparent, so the corners around the arrow show the background.
            lCanvas.Brush.Color = Borland.Vcl.Graphics.Unit.clOlive;
            lCanvas.FillRect(Borland.Vcl.Types.Unit.Rect(0, 0, aBitmap.Width, aBitmap.Height));
            info.bRect = Borland.Vcl.Types.Unit.Rect(0, 0, aBitmap.Width, aBitmap.Height);
            // Theming needs a parent. The theme is opened here if missing, and if it still cannot
            // be opened the hand-drawn shape is used instead.
            if (Self.UseXP() && Self.Parent != null)
            {
                if (Self.FXPTheme == 0)
                    Self.CreateXPThemeHandles();
                if (Self.FXPTheme != 0)
                {
                    // Part id is chosen by orientation and tick side; state 1 is the normal frame
                    // and 2 the frame for aValue.
                    if (Self.Orientation != TLMDOrientation.toVertical)
                        if (Self.FTickMarks == TLMDTickMarks.tmTopLeft)
                        {
                            info.partId = 5;
                            info.stateId = 1;
                            if (aValue) info.stateId = 2;
                        }
                        else
                        {
                            info.partId = 4;
                            info.stateId = 1;
                            if (aValue) info.stateId = 2;
                        }
                    else
                        if (Self.FTickMarks == TLMDTickMarks.tmTopLeft)
                    {
                        info.partId = 7;
                        info.stateId = 1;
                        if (aValue) info.stateId = 2;
                    }
                    else
                    {
                        info.partId = 8;
                        info.stateId = 1;
                        if (aValue) info.stateId = 2;
                    }
                    Borland.Vcl.UxTheme.Unit.DrawThemeBackground(Self.FXPTheme, aBitmap.Canvas.Handle, info.partId, info.stateId, info.bRect, IntPtr.Zero);
                    return;
                }
            }
            // Hand-drawn path: the second frame is filled with a pattern brush from
            // GetBrushBitmap, the first with solid FThumbColor.
            if (aValue)
                aBitmap.Canvas.Brush.Bitmap = ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.GetBrushBitmap(Self.FThumbColor);
            else
            {
                aBitmap.Canvas.Brush.Bitmap = (TBitmap)null;
                aBitmap.Canvas.Brush.Color = Self.FThumbColor;
            }
            if (Self.FOrientation == TLMDOrientation.toVertical)
            {
                // Vertical shape: half is half the height, and the tip is at (0, half) for
                // tmTopLeft and at (r.Right, half) otherwise. Default example r = (0, 0, 19, 11):
                // half = 5.
                half = (byte)(r.Bottom / 2);
                lCanvas.Pen.Color = Borland.Vcl.Graphics.Unit.clWhite;
                lCanvas.Pen.Width = 1;
                // White outline and fill first; the left-pointing variant adds a white line along
                // its upper slope.
                if (Self.FTickMarks == TLMDTickMarks.tmTopLeft)
                {
                    TPoint[] points = new TPoint[5];
                    points[0] = Borland.Vcl.Types.Unit.Point(r.Right - 2, 0);
                    points[1] = Borland.Vcl.Types.Unit.Point(r.Right - 2, r.Bottom - 1);
                    points[2] = Borland.Vcl.Types.Unit.Point(half, r.Bottom - 1);
                    points[3] = Borland.Vcl.Types.Unit.Point(0, half);
                    points[4] = Borland.Vcl.Types.Unit.Point(half, 0);
                    lCanvas.Polygon(points);
                    lCanvas.MoveTo(0, half - 1);
                    lCanvas.LineTo(half - 1, 0);
                    lCanvas.LineTo(half, 0);
                }
                else
                {
                    // Right-pointing variant: the body starts at x = 2, and the polygon is closed
                    // back to its first point.
                    TPoint[] points = new TPoint[6];
                    points[0] = Borland.Vcl.Types.Unit.Point(2, 0);
                    points[1] = Borland.Vcl.Types.Unit.Point(2, r.Bottom - 1);
                    points[2] = Borland.Vcl.Types.Unit.Point(r.Right - half, r.Bottom - 1);
                    points[3] = Borland.Vcl.Types.Unit.Point(r.Right, half);
                    points[4] = Borland.Vcl.Types.Unit.Point(r.Right - half, 0);
                    points[5] = Borland.Vcl.Types.Unit.Point(2, 0);
                    lCanvas.Polygon(points);
                }
                // Black edge along the lower side and the slope to the tip. Polyline leaves out
                // its last point, so set_Pixels paints the tip pixel.
                lCanvas.Pen.Color = Borland.Vcl.Graphics.Unit.clBlack;
                if (Self.FTickMarks == TLMDTickMarks.tmTopLeft)
                {
                    TPoint[] points = new TPoint[4];
                    points[0] = Borland.Vcl.Types.Unit.Point(r.Right - 2, 0);
                    points[1] = Borland.Vcl.Types.Unit.Point(r.Right - 2, r.Bottom - 1);
                    points[2] = Borland.Vcl.Types.Unit.Point(half, r.Bottom - 1);
                    points[3] = Borland.Vcl.Types.Unit.Point(0, half);
                    lCanvas.Polyline(points);
                    lCanvas.set_Pixels(0, half, Borland.Vcl.Graphics.Unit.clBlack);
                }
                else
                {
                    TPoint[] points = new TPoint[3];
                    points[0] = Borland.Vcl.Types.Unit.Point(2, r.Bottom - 1);
                    points[1] = Borland.Vcl.Types.Unit.Point(r.Right - half, r.Bottom - 1);
                    points[2] = Borland.Vcl.Types.Unit.Point(r.Right, half);
                    lCanvas.Polyline(points);
                    lCanvas.set_Pixels(r.Right, half, Borland.Vcl.Graphics.Unit.clBlack);
                }
                // Gray inner shadow one pixel inside the black edge.
                lCanvas.Pen.Color = Borland.Vcl.Graphics.Unit.clGray;
                if (Self.FTickMarks == TLMDTickMarks.tmTopLeft)
                {
                    TPoint[] points = new TPoint[4];
                    points[0] = Borland.Vcl.Types.Unit.Point(r.Right - 3, 1);
                    points[1] = Borland.Vcl.Types.Unit.Point(r.Right - 3, r.Bottom - 2);
                    points[2] = Borland.Vcl.Types.Unit.Point(half, r.Bottom - 2);
                    points[3] = Borland.Vcl.Types.Unit.Point(1, half);
                    lCanvas.Polyline(points);
                }
                else
                {
                    TPoint[] points = new TPoint[3];
                    points[0] = Borland.Vcl.Types.Unit.Point(3, r.Bottom - 2);
                    points[1] = Borland.Vcl.Types.Unit.Point(r.Right - half, r.Bottom - 2);
                    points[2] = Borland.Vcl.Types.Unit.Point(r.Right - 1, half);
                    lCanvas.Polyline(points);
                }
            }
            else
            {
                // Horizontal shape: half is half the width, and the tip is at (half, r.Bottom) for
                // tmBottomRight and at (half, 0) otherwise. Default example r = (0, 0, 11, 19),
                // half = 5: the pointed-down polygon is (0,2), (0,14), (5,19), (10,14), (10,2).
                half = (byte)(r.Right / 2);
                lCanvas.Pen.Color = Borland.Vcl.Graphics.Unit.clWhite;
                if (Self.FTickMarks == TLMDTickMarks.tmBottomRight)
                {
                    TPoint[] points = new TPoint[5];
                    points[0] = Borland.Vcl.Types.Unit.Point(0, 2);
                    points[1] = Borland.Vcl.Types.Unit.Point(0, r.Bottom - half);
                    points[2] = Borland.Vcl.Types.Unit.Point(half, r.Bottom);
                    points[3] = Borland.Vcl.Types.Unit.Point(r.Right - 1, r.Bottom - half);
                    points[4] = Borland.Vcl.Types.Unit.Point(r.Right - 1, 2);
                    lCanvas.Polygon(points);
                    // White highlight along the left slope down to the tip.
                    lCanvas.MoveTo(0, r.Bottom - half);
                    lCanvas.LineTo(half + 1, aBitmap.Height);
                }
                else
                {
                    // Up-pointing variant, with a white highlight along its upper left slope.
                    TPoint[] points = new TPoint[5];
                    points[0] = Borland.Vcl.Types.Unit.Point(0, r.Bottom - 2);
                    points[1] = Borland.Vcl.Types.Unit.Point(0, half);
                    points[2] = Borland.Vcl.Types.Unit.Point(half, 0);
                    points[3] = Borland.Vcl.Types.Unit.Point(r.Right - 1, half);
                    points[4] = Borland.Vcl.Types.Unit.Point(r.Right - 1, r.Bottom - 2);
                    lCanvas.Polygon(points);
                    lCanvas.MoveTo(0, half);
                    lCanvas.LineTo(half, 0);
                }
                // Black edge on the right side and the lower slope, ending with the tip pixel that
                // Polyline leaves out.
                lCanvas.Pen.Color = Borland.Vcl.Graphics.Unit.clBlack;
                if (Self.FTickMarks == TLMDTickMarks.tmBottomRight)
                {
                    TPoint[] points = new TPoint[3];
                    points[0] = Borland.Vcl.Types.Unit.Point(r.Right - 1, 2);
                    points[1] = Borland.Vcl.Types.Unit.Point(r.Right - 1, r.Bottom - half);
                    points[2] = Borland.Vcl.Types.Unit.Point(half, r.Bottom);
                    lCanvas.Polyline(points);
                    lCanvas.set_Pixels(half, r.Bottom, Borland.Vcl.Graphics.Unit.clBlack);
                }
                else
                {
                    // Up-pointing variant: black along the bottom, the right side and the upper
                    // right slope, ending with the tip pixel.
                    TPoint[] points = new TPoint[4];
                    points[0] = Borland.Vcl.Types.Unit.Point(0, r.Bottom - 2);
                    points[1] = Borland.Vcl.Types.Unit.Point(r.Right - 1, r.Bottom - 2);
                    points[2] = Borland.Vcl.Types.Unit.Point(r.Right - 1, half);
                    points[3] = Borland.Vcl.Types.Unit.Point(half, 0);
                    lCanvas.Polyline(points);
                    lCanvas.set_Pixels(half, 0, Borland.Vcl.Graphics.Unit.clBlack);
                }
                // Gray inner shadow one pixel inside the black edge.
                lCanvas.Pen.Color = Borland.Vcl.Graphics.Unit.clGray;
                if (Self.FTickMarks == TLMDTickMarks.tmBottomRight)
                {
                    TPoint[] points = new TPoint[3];
                    points[0] = Borland.Vcl.Types.Unit.Point(r.Right - 2, 3);
                    points[1] = Borland.Vcl.Types.Unit.Point(r.Right - 2, r.Bottom - half);
                    points[2] = Borland.Vcl.Types.Unit.Point(half, r.Bottom - 1);
                    lCanvas.Polyline(points);
                }
                else
                {
                    TPoint[] points = new TPoint[4];
                    points[0] = Borland.Vcl.Types.Unit.Point(1, r.Bottom - 3);
                    points[1] = Borland.Vcl.Types.Unit.Point(r.Right - 2, r.Bottom - 3);
                    points[2] = Borland.Vcl.Types.Unit.Point(r.Right - 2, half);
                    points[3] = Borland.Vcl.Types.Unit.Point(half, 1);
                    lCanvas.Polyline(points);
                }
            }
        }
    }
}
