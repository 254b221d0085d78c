/*
 * Implements a VCL graphic control that shows the current, fixed or offset time as an analog face
 * with hands, as an LED-style digital readout, or as both, and adds alarm, stopwatch and countdown
 * modes. A timer calls OnTimer every 1000 ms, or every 500 ms with the global timer; OnTimer
 * checks the countdown and alarm deadlines and then calls Paint. Paint draws each frame into an
 * off-screen bitmap. The background, bevel and tick marks are cached in FSaveBitmap and rebuilt
 * only while the First flag is set, while the hands and digital text are drawn fresh on every
 * pass. Property setters and the OnChange handlers of owned sub-objects all lead to GetChange,
 * which sets First when the cached background may be stale and then repaints. Every time value
 * comes from GetTime, so the fixed-time and offset options affect every mode.
 */
namespace ZALNETOR.Vcl.ZALNETORClock
{
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Controls;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Menus;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Messages;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORProcs;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORControl;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORBaseControl;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORBevel;
using ZALNETOR.Vcl.ZALNETORBaseGraphicControl;
using ZALNETOR.Vcl.ZALNETORGraphicControl;
using ZALNETOR.Vcl.ZALNETORDateTime;
using ZALNETOR.Vcl.ZALNETORFillObject;
using ZALNETOR.Vcl.LMDLED;
using static Borland.Delphi.System.Unit;
using static Borland.Vcl.SysUtils.Unit;
using static Borland.Vcl.Types.Unit;
using static Borland.Vcl.Windows.Unit;
using static ZALNETOR.Vcl.ZALNETORProcs.Unit;

public partial class TLMDClock : TLMDGraphicControl
{
/// <summary>
/// Component class the VCL runtime uses to create TLMDClock instances for a given owner.
/// </summary>
public class ClockFactory : Borland.Delphi.System.ComponentClass
{
    public static ClockFactory Instance;

    /// <summary>
    /// Stores TLMDClock's type handle so the base component class knows which type this factory
    /// produces.
    /// </summary>
    public ClockFactory()
    {
        FInstanceTypeHandle = typeof(TLMDClock).TypeHandle;
    }

    /// <summary>
    /// Creates the single shared factory instance and forces TLMDClock's static constructor to run
    /// before the factory is used.
    /// </summary>
    static ClockFactory()
    {
        Instance = new ClockFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDClock).TypeHandle);
    }

    public override object CreateInstance(System.ComponentModel.Component AOwner)
    {
        return new TLMDClock(AOwner);
    }
}

#region design-support
#endregion
#region vars
/// <summary>
/// Set by Alarm and cleared by EndAlarm. While it is true, each timer tick counts down FRepCount
/// instead of checking the alarm time.
/// </summary>
internal bool FAlarm;
/// <summary>
/// Marks the cached background in FSaveBitmap as stale. Paint rebuilds the background while this is
/// true and clears it once the rebuild is done.
/// </summary>
internal bool First;
/// <summary>for internal use only</summary>
internal bool FUseCustomDT;
/// <summary>for internal use only</summary>
internal bool FDigitalOnly;
internal bool FDigitalShowSecs;
/// <summary>
/// Default format for the digital readout, kept in step with FDigitalShowSecs by SetBoolean.
/// GetDigitalText uses FDateTimeFormat instead when FUseCustomDT is set.
/// </summary>
internal string FDigitalString;
internal TLMDTimer FTimerIdent;
/// <summary>
/// Re-entry guard. Paint does nothing while a frame is already being drawn.
/// </summary>
internal bool FIsPainting;
internal TDateTime FAlarmtime;
/// <summary>
/// Holds the start time while the stopwatch runs, and the elapsed duration after EndStpWatch.
/// </summary>
internal TDateTime FStopwatch;
internal TLMDClockMode FClockMode;
internal bool FStopwatchEnabled;
/// <summary>
/// Digital readout offset measured from the bevel. A value of -1 on an axis makes PaintDigital
/// place the readout automatically on that axis.
/// </summary>
internal int FPosY;
internal int FPosX;
internal TLMDClockStyle FStyle;
/// <summary>
/// Four tick colors used by the csWin95 style, in this order: small tick, small tick shade, big
/// tick, big tick shade.
/// </summary>
internal TColor[] FFaceColors;
internal TColor FDigitalColor;
internal TLMDClockOptions FOptions;
/// <summary>
/// Cached background holding the fill, the bevel and the analog ticks. Paint reuses it while First
/// is false.
/// </summary>
internal TBitmap FSaveBitmap;
/// <summary>
/// Number of timer ticks an alarm lasts. FRepCount counts down the ticks that remain.
/// </summary>
internal ushort FRepeat;
internal int FRepCount;
internal string FDateTimeFormat;
internal TLMDClockFill FFillMode;
internal TPen FCirclePen;
/// <summary>
/// Chooses which of two complementary arcs the second circle draws. PaintHands flips it each time
/// the seconds wrap past zero.
/// </summary>
internal int FSecMode;
/// <summary>
/// Seconds value from the previous PaintHands call. It starts at -1 so the first frame never counts
/// as a wrap.
/// </summary>
internal int FOldSec;
internal TNotifyEvent FOnAlarm;
internal TNotifyEvent FOnCountdownStart;
internal TNotifyEvent FOnCountdownEnd;
internal TNotifyEvent FOnStopWatchStart;
internal TNotifyEvent FOnStopWatchEnd;
internal TLMDLED FDigital;
internal TLMDDateTime FFixedTime;
internal TLMDTimeOffset FTimeOffset;
internal TLMDFillObject FFillObject;
internal TLMDClockHand FHourHand;
internal TLMDClockHand FMinuteHand;
internal TLMDClockHand FSecondHand;
internal TLMDTimeInterval FCountdown;
#endregion

#region properties
/// <summary>provides access to global timer</summary>
internal bool FUseGlobalTimer;
#region UseGlobalTimer
/// <summary>
/// Turning the global timer on also halves the tick interval from 1000 ms to 500 ms. This halves
/// how long an alarm of RepeatAlarm ticks lasts.
/// </summary>
internal void SetUseGlobalTimer([In()] bool Value)
{
    if (FUseGlobalTimer != Value)
    {
        FUseGlobalTimer = Value;
        FTimerIdent.GlobalMode = FUseGlobalTimer;
        if (FUseGlobalTimer)
        {
            FTimerIdent.Interval = 500;
        }
        else
        {
            FTimerIdent.Interval = 1000;
        }
    }
}
#endregion
#region DateTimeFormat
/// <summary>
/// A new format only causes a repaint when UseCustomDateTime is on, because GetDigitalText ignores
/// it otherwise.
/// </summary>
internal void SetDateTimeFormat([TLMDDateTimeFormat]string aValue)
{
    if (aValue != FDateTimeFormat)
    {
        FDateTimeFormat = aValue;
        if (FUseCustomDT) GetChange(null);
    }
}

#endregion
#region DigitalString, FDigitalOnly
/// <summary>
/// Shared setter for DigitalOnly (index 0), DigitalShowSecs (1) and UseCustomDateTime (2). An
/// unchanged value returns early. Any other index skips the switch and still reaches the rebuild
/// below.
/// </summary>
internal void SetBoolean(int Index, bool aValue)
{
    switch (Index)
    {
        case 0:
            if (aValue == FDigitalOnly) return;
            FDigitalOnly = aValue;
            break;
        case 1:
            if (aValue == FDigitalShowSecs) return;
            FDigitalShowSecs = aValue;
            break;
        case 2:
            if (aValue == FUseCustomDT) return;
            FUseCustomDT = aValue;
            break;
    }
    // The default format is rebuilt on every call, so it matches DigitalShowSecs whichever flag
    // was changed.
    if (FDigitalShowSecs) FDigitalString = "hh:nn:ss";
    else FDigitalString = "hh:nn";
    // Clearing the cached image and calling GetChange with null forces Paint to rebuild the whole
    // background, since the layout may have changed.
    if (!FSaveBitmap.Empty) FSaveBitmap.FreeImage();
    GetChange(null);
}

#endregion
#region Options
internal void SetClockOptions(TLMDClockOptions aSet)
{
    if (aSet != FOptions)
    {
        // At least one of the analog and digital displays must stay on. Clearing both raises an
        // exception from a resource string and leaves FOptions unchanged.
        if (((((uint)(aSet) & (uint)TLMDClockOptions.coShowDigital) == 0) && (((uint)(aSet) & (uint)TLMDClockOptions.coShowAnalog) == 0))) throw new Exception(Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), ZALNETOR.Vcl.ZALNETORConst.Unit.IDS_MUSTSHOWONE));
        // When the analog face is switched off, the digital offset becomes 0,0. An automatically
        // placed readout then moves to the top-left corner inside the bevel.
        if ((((uint)(FOptions) & (uint)TLMDClockOptions.coShowAnalog) != 0) && (((uint)(aSet) & (uint)TLMDClockOptions.coShowAnalog) == 0))
        {
            FPosX = 0;
            FPosY = 0;
        }
        FOptions = aSet;
        GetChange(null);
    }
}

#endregion
#region Digital
/// <summary>
/// Copies the settings into the owned LED object instead of replacing it, so the OnChange handler
/// wired in the constructor stays attached. SetFixed, SetOffset, SetFillObject and SetCirclePen
/// follow the same pattern.
/// </summary>
internal void SetDigital(TLMDLED aValue)
{
    FDigital.Assign(aValue);
}

#endregion
#region FaceColors
/// <summary>
/// Indices 0 to 3 set the tick colors and index 4 sets DigitalColor. An equal value returns without
/// repainting, and any other index only repaints.
/// </summary>
internal void SetFaceColors(int anIndex, TColor aColor)
{
    switch ((uint)(anIndex))
    {
        case 0:
        case 1:
        case 2:
        case 3:
            if ((FFaceColors[anIndex] == aColor)) return;
            FFaceColors[anIndex] = aColor;
            break;
        case 4:
            if ((FDigitalColor == aColor)) return;
            FDigitalColor = aColor;
            break;
    }
    GetChange(null);
}

#endregion
#region FPosY, FPosX
/// <summary>
/// Index 0 sets the horizontal offset and index 1 the vertical one. Only a change triggers
/// GetChange, which rebuilds the background.
/// </summary>
internal void SetPos(int Index, int aValue)
{
    switch (Index)
    {
        case 0:
            if (aValue == FPosX) return;
            FPosX = aValue;
            break;
        case 1:
            if (aValue == FPosY) return;
            FPosY = aValue;
            break;
    }
    GetChange(null);
}

#endregion
#region Style
internal void SetStyle(TLMDClockStyle aStyle)
{
    if (aStyle != FStyle)
    {
        FStyle = aStyle;
        GetChange(null);
    }
}

#endregion
#region Mode
/// <summary>
/// Switching mode first stops any running countdown and stopwatch. It then repaints without marking
/// the cached background stale.
/// </summary>
internal void SetMode(TLMDClockMode aMode)
{
    if (aMode != FClockMode)
    {
        FCountdown.Enabled = false;
        FStopwatchEnabled = false;
        FClockMode = aMode;
        Paint();
    }
}

#endregion
#region Time
#region Fixed
internal void SetFixed(TLMDDateTime aValue)
{
    FFixedTime.Assign(aValue);
}

#endregion
#region Offset
internal void SetOffset(TLMDTimeOffset aValue)
{
    FTimeOffset.Assign(aValue);
}

#endregion
#endregion
#region FillObject
/// The background fill-properties.
internal void SetFillObject(TLMDFillObject aValue)
{
    FFillObject.Assign(aValue);
}

#endregion
#region FillMode
/// The background fill-mode.
internal void SetFillMode(TLMDClockFill aValue)
{
    // The fill is part of the cached background, so GetChange(null) is needed to rebuild it.
    if (aValue != FFillMode)
    {
        FFillMode = aValue;
        GetChange(null);
    }
}

#endregion
#region CirclePen
/// The Pen used for rendering the second-circle.
internal void SetCirclePen(TPen aValue)
{
    FCirclePen.Assign(aValue);
}

#endregion
#endregion
#region getter
/// <summary>
/// An index below 4 reads a tick color, and any other index returns DigitalColor. This matches the
/// index layout of SetFaceColors.
/// </summary>
internal TColor GetFaceColors(int anIndex)
{
    TColor RESULT;
    if ((anIndex < 4)) RESULT = FFaceColors[anIndex];
    else RESULT = FDigitalColor;
    return RESULT;
}

/// <summary>
/// Used only in digital-only mode, where the control is sized to fit its text. Example: LEDWidth
/// 10, text "12:34:56" (8 characters) and DblBevelExt 4 give a width of 84 and a height of
/// LEDHeight + 4. Returns true only when SetBounds was called; Paint then skips the current pass.
/// </summary>
internal bool CorrectBounds()
{
    bool RESULT;
    int f;
    int w;
    string t;
    RESULT = false;
    if ((FDigitalOnly))
    {
        f = DblBevelExt();
        t = GetDigitalText();
        w = FDigital.LEDWidth * (t?.Length ?? 0);
        w += DblBevelExt();
        f += FDigital.LEDHeight;
        if ((w != Width) | (f != Height))
        {
            SetBounds(Left, Top, w, f);
            RESULT = true;
        }
    }
    return RESULT;
}

#endregion
#region drawing-methods
/// this is the main painting routine for the analog part. Draws the small and
///             big ticks, the background and the circle around the clock
internal void PaintAnalog(TCanvas ACanvas)
{
    int i;
    int w;
    int x, y;
    int f;
    double z, s;
    uint g;
    // Edge inset: 4 pixels when the bevel extent is 1 or less, otherwise twice the bevel extent.
    // When the second circle is shown, its pen width is added so the circle stays inside the
    // control.
    if ((BevelExt() <= 1))
    {
        f = 4;
    }
    else
    {
        f = DblBevelExt();
    }
    if ((((uint)(FOptions) & (uint)TLMDClockOptions.coSeconds) != 0))
    {
        f += FCirclePen.Width;
    }
    // The tick ring radius is the smaller half-dimension minus the inset. Example: 200x150 with
    // inset 4 gives center 100,75, w = 71, small ticks from radius 64 and big ticks from radius
    // 57.
    x = Width / 2;
    y = Height / 2;
    w = ZALNETORMin(new int[]{x, y}) - f;
    f = (int)(Math.Round(0.9 * w));
    i = (int)(Math.Round(0.8 * w));
    // In fmClock mode only the clock disc is filled. An elliptic clip region limits the fill to
    // the circle, is then removed and deleted.
    if (((FFillMode == TLMDClockFill.fmClock) && ((uint)(FFillObject.Style) > 0)))
    {
        g = CreateEllipticRgn(x - w, y - w, x + w, y + w);
        SelectClipRgn(ACanvas.Handle, g);
        FFillObject.FillCanvas(ACanvas, Rect(x - w, y - w, x + w, y + w), Color);
        SelectClipRgn(ACanvas.Handle, 0);
        DeleteObject(g);
    }
    ACanvas.Pen.Style = TPenStyle.psSolid;
    ACanvas.Pen.Color = (TColor)(0);
    // Ticks are placed every 6 degrees, measured clockwise from 12 o'clock. Angle a maps to x +
    // r*sin and y - r*cos because screen y grows downward. Multiples of 30 get the big hour marks.
    for (int a = 0; a < 360; a += 6)
    {
        z = Cos( a * System.Math.PI / 180);
        s = Sin( a * System.Math.PI / 180);
        if ((0 == (a % 30)))
        {
            PaintNormalScale(ACanvas, Point((int)((x + (Math.Round(w * s)))), (int)((y - (Math.Round(w * z))))), Point((int)((x + (Math.Round(i * s)))), (int)((y - (Math.Round(i * z))))));
        }
        else
        {
            PaintSmallScale(ACanvas, Point((int)((x + (Math.Round(w * s)))), (int)((y - (Math.Round(w * z))))), Point((int)((x + (Math.Round(f * s)))), (int)((y - (Math.Round(f * z))))));
        }
    }
}


/// <summary> this draws the digital display of the current hour and minutes using the
///             LED settings of Digital
/// </summary>
internal void PaintDigital(TCanvas ACanvas)
{
    int w, x, y;
    string digitaltext;
    digitaltext = GetDigitalText();
    // The readout width is one LED cell per character of the current text.
    w = (FDigital.LEDWidth * (digitaltext?.Length ?? 0));
    if (FDigitalOnly)
    {
        x = BevelExt();
        y = BevelExt();
    }
    else
    {
        // With automatic placement, y is the smaller half-dimension, which puts the readout just
        // below the center of a square clock.
        if ((FPosY == -1))
        {
            y = ZALNETORMin(new int[]{Width / 2, Height / 2});
        }
        else y = FPosY + BevelExt();
        // Automatic x centers the readout using integer division. Example: Width 200 and readout
        // width 80 give x = 100 - 40 = 60.
        if ((FPosX == -1)) x = (int)(Math.Round((double)(Width / 2 - w / 2)));
        else x = FPosX + BevelExt();
    }
    // The background color is pushed into the LED object on every paint, so a DigitalColor change
    // takes effect on the next frame.
    FDigital.BackColor = FDigitalColor;
    FDigital.PaintLED(ACanvas, Bounds(x, y, w, FDigital.LEDHeight), digitaltext, Enabled, true);
}

/// this is the second most important part. I think one of the finest in this
///             component :-)
internal void PaintHands(TCanvas ACanvas)
{
    int s;
    int x, y;
    double d;
    int l;
    int h;
    int m;
    int f;
    double b;
    ushort hour, min = 0, sec = 0, msec = 0;
    TLMDClockHand aHand;
    // The variable hour first holds the edge inset, computed the same way as in PaintAnalog.
    // DecodeTime later overwrites it with the real hour.
    if ((BevelExt() <= 1))
    {
        hour = 4;
    }
    else
    {
        hour = (ushort)(DblBevelExt());
    }
    if ((((uint)(FOptions) & (uint)TLMDClockOptions.coSeconds) != 0))
    {
        hour += (ushort)(FCirclePen.Width);
    }
    x = Width / 2;
    y = Height / 2;
    // Hand lengths are fractions of the face radius s: hour 0.5, minute 0.6, second 0.7. Each hand
    // also has a short tail of 0.1 on the opposite side of the center.
    s = ZALNETORMin(new int[]{x, y}) - hour;
    l = (int)(Math.Round(0.5 * s));
    h = (int)(Math.Round(0.6 * s));
    m = (int)(Math.Round(0.7 * s));
    f = (int)(Math.Round(0.1 * s));
    ACanvas.Pen.Style = TPenStyle.psSolid;
    // While disabled or at design time, all hands point to 12 instead of showing the time.
    if ((Enabled & ((((uint)(TComponentHelper.get_ComponentState(this)) & (uint)TComponentState.csDesigning))==0)))
    {
        DecodeTime(GetTime(), ref hour, ref min, ref sec, ref msec);
    }
    else
    {
        hour = 0;
        min = 0;
        sec = 0;
    }
    if (FHourHand.Visible)
    {
        aHand = FHourHand;
        ACanvas.Pen.Color = aHand.Color;
        // The hour hand advances half a degree per minute. Example: 3:30 gives 30*3 + 15 = 105
        // degrees. Hours above 12 wrap naturally through sin and cos.
        d = Cos( (30 * hour + (0.5 * min)) * System.Math.PI / 180);
        b = Sin( (30 * hour + (0.5 * min)) * System.Math.PI / 180);
        ACanvas.Pen.Width = (int)(aHand.Thickness);
        // Each hand is one line drawn from the tail, through the center, to the tip.
        ACanvas.MoveTo((int)((x - (Math.Round(f * b)))), (int)((y + (Math.Round(f * d)))));
        ACanvas.LineTo((int)((x + (Math.Round(l * b)))), (int)((y - (Math.Round(l * d)))));
    }
    if (FMinuteHand.Visible)
    {
        aHand = FMinuteHand;
        ACanvas.Pen.Color = aHand.Color;
        d = Cos( (6 * min) * System.Math.PI / 180);
        b = Sin( (6 * min) * System.Math.PI / 180);
        ACanvas.Pen.Width = (int)(aHand.Thickness);
        ACanvas.MoveTo((int)((x - (Math.Round(f * b)))), (int)((y + (Math.Round(f * d)))));
        ACanvas.LineTo((int)((x + (Math.Round(h * b)))), (int)((y - (Math.Round(h * d)))));
    }
    if (FSecondHand.Visible)
    {
        aHand = FSecondHand;
        ACanvas.Pen.Color = aHand.Color;
        d = Cos( (6 * sec) * System.Math.PI / 180);
        b = Sin( (6 * sec) * System.Math.PI / 180);
        ACanvas.Pen.Width = (int)(aHand.Thickness);
        ACanvas.MoveTo((int)((x - (Math.Round(f * b)))), (int)((y + (Math.Round(f * d)))));
        ACanvas.LineTo((int)((x + (Math.Round(m * b)))), (int)((y - (Math.Round(m * d)))));
    }
    if ((((uint)(FOptions) & (uint)TLMDClockOptions.coSeconds) != 0))
    {
        ACanvas.Pen.Assign(FCirclePen);
        // The second circle sits outside the tick ring, at the face radius plus 2 pixels plus the
        // pen width.
        s += 2 + FCirclePen.Width;
        // Cosine is negated so that y + s*d lies above the center at 0 seconds. Example: 15
        // seconds gives b = 1 and d = 0, an end point at x + s, y, the 3 o'clock position.
        d = -((Cos( (6 * sec) * System.Math.PI / 180)));
        b = Sin( (6 * sec) * System.Math.PI / 180);
        // When the seconds wrap (for example 59 followed by 0), the arc mode flips, so the circle
        // alternates between growing and shrinking each minute.
        if ((FOldSec > sec)) FSecMode = 1 - FSecMode;
        switch (FSecMode)
        {
            case 0:
                // The point x,0 lies straight above the center. GDI arcs use only the direction of
                // each end point from the center, so it marks 12 o'clock.
                ACanvas.Arc((int)((x - s)), (int)((y - s)), (int)((x + s)), (int)((y + s)), (int)(x), 0, (int)((x + (Math.Round(s * b)))), (int)((y + (Math.Round(s * d)))));
                break;
            case 1:
                if ((sec != 0))
                {
                    // Swapping the end points draws the complementary arc. At 0 seconds both
                    // points coincide, and GDI would then draw the full ellipse, so that case is
                    // skipped.
                    ACanvas.Arc((int)((x - s)), (int)((y - s)), (int)((x + s)), (int)((y + s)), (int)((x + (Math.Round(s * b)))), (int)((y + (Math.Round(s * d)))), (int)(x), 0);
                }
                break;
        }
        FOldSec = sec;
    }
}

/// Paints a smaller scale between the bigger scales
internal void PaintSmallScale(TCanvas ACanvas, TPoint p1, TPoint p2)
{
    // csSimple draws a line from the outer point toward p2. csWin95 ignores p2 and draws a
    // two-tone dot around p1 using tick colors 0 and 1.
    switch (FStyle)
    {
        case TLMDClockStyle.csSimple:
            ACanvas.MoveTo(p1.X, p1.Y);
            ACanvas.LineTo(p2.X, p2.Y);
            break;
        case TLMDClockStyle.csWin95:
            ACanvas.Pen.Color = (FFaceColors[0]);
            ACanvas.Brush.Color = (FFaceColors[0]);
            ACanvas.Brush.Style = TBrushStyle.bsSolid;
            ACanvas.Ellipse(p1.X + 2, p1.Y + 2, p1.X - 2, p1.Y - 2);
            ACanvas.Pen.Color = (FFaceColors[1]);
            ACanvas.Brush.Color = (FFaceColors[1]);
            ACanvas.Ellipse(p1.X - 2, p1.Y - 2, p1.X + 2 - 1, p1.Y + 2 - 1);
            break;
    }
}

/// Paints the big scale.
internal void PaintNormalScale(TCanvas ACanvas, TPoint p1, TPoint p2)
{
    // csWin95 draws a small square around p1, filled with color 2 and outlined with color 3, then
    // adds black edge lines along two of its sides.
    switch (FStyle)
    {
        case TLMDClockStyle.csSimple:
            ACanvas.MoveTo(p1.X, p1.Y);
            ACanvas.LineTo(p2.X, p2.Y);
            break;
        case TLMDClockStyle.csWin95:
            ACanvas.Brush.Color = (FFaceColors[2]);
            ACanvas.Brush.Style = TBrushStyle.bsSolid;
            ACanvas.Pen.Color = (FFaceColors[3]);
            Rectangle(ACanvas.Handle, p1.X + 2, p1.Y + 2, p1.X - 2 - 1, p1.Y - 2 - 1);
            ACanvas.Pen.Color = (TColor)(0);
            ACanvas.MoveTo(p1.X - 2 - 1, p1.Y + 2 - 1);
            ACanvas.LineTo(p1.X + 2 - 1, p1.Y + 2 - 1);
            ACanvas.LineTo(p1.X + 2 - 1, p1.Y - 2 - 1);
            break;
    }
}
#endregion
#region messages
/// <summary>
/// A color change marks the cached background stale, since the background fill uses Color.
/// </summary>
[MessageMethod(45069)] 
public virtual void CMColorChanged(ref TMessage Message)
{
    First = true;
    base.CMColorChanged(ref Message);
}
/// <summary>
/// The timer runs only while the control is enabled. The repaint rebuilds the background so the
/// face switches between the time display and the disabled display.
/// </summary>
[MessageMethod(45068)] 
public virtual void CMEnabledChanged(ref TMessage Message)
{
    FTimerIdent.Enabled = Enabled;
    GetChange(null);
    base.CMEnabledChanged(ref Message);
}
#endregion

#region methods
#region protected
/// Builds the string used for the display of current time
protected internal virtual string GetDigitalText()
{
    // An unlisted clock mode leaves the result null.
    string RESULT = null;
    ushort hour = 0, min = 0, sec = 0, msec = 0;
    string dString = FDigitalString;
    if (FUseCustomDT) dString = FDateTimeFormat;
    if (Enabled)
    {
        switch (FClockMode)
        {
            case TLMDClockMode.cmNormal:
                // In 12-hour mode " a/p" is appended, which FormatDateTime renders as a lowercase
                // a or p.
                if ((((uint)(Options) & (uint)TLMDClockOptions.co24Hour) != 0))
                {
                    RESULT = FormatDateTime(dString, GetTime());
                }
                else
                {
                    RESULT = FormatDateTime(dString + " a/p", GetTime());
                }
                break;
            case TLMDClockMode.cmDate:
                // DayOfWeek returns 1 for Sunday, so subtracting 1 indexes the zero-based
                // ShortDayNames array.
                RESULT = ShortDayNames[Borland.Vcl.SysUtils.Unit.DayOfWeek(GetTime()) - 1] + " " + DateToStr(GetTime());
                break;
            case TLMDClockMode.cmAlarm:
                // The prefix shows whether the alarm is armed: "A" when coEnableAlarm is set, "NA"
                // otherwise. Both show the alarm time.
                if ((((uint)(FOptions) & (uint)TLMDClockOptions.coEnableAlarm) != 0))
                {
                    if ((((uint)(Options) & (uint)TLMDClockOptions.co24Hour) != 0))
                    {
                        RESULT = "A " + FormatDateTime(dString, FAlarmtime);
                    }
                    else
                    {
                        RESULT = "A " + FormatDateTime(dString + " a/p", FAlarmtime);
                    }
                }
                else
                {
                    if ((((uint)(Options) & (uint)TLMDClockOptions.co24Hour) != 0))
                    {
                        RESULT = "NA " + FormatDateTime(dString, FAlarmtime);
                    }
                    else
                    {
                        RESULT = "NA " + FormatDateTime(dString + " a/p", FAlarmtime);
                    }
                }
                break;
            case TLMDClockMode.cmStopwatch:
                // A running stopwatch shows the elapsed time since its start. Otherwise FStopwatch
                // is shown as is, which after EndStpWatch holds the measured duration.
                if ((FStopwatchEnabled & (FStopwatch < GetTime())))
                {
                    RESULT = "S " + TimeToStr(GetTime() - FStopwatch);
                }
                else RESULT = "S " + TimeToStr(FStopwatch);
                break;
            case TLMDClockMode.cmCountdown:
                // Shows the time remaining, clamped at zero. Example: end 10:05:00 and now
                // 10:03:30 give "C 00:01:30".
                if ((FCountdown.EndTime > GetTime()))
                {
                    DecodeTime(FCountdown.EndTime - GetTime(), ref hour, ref min, ref sec, ref msec);
                    RESULT = "C " + Format("%.2d:%.2d:%.2d", new object[]{hour, min, sec});
                }
                else
                {
                    RESULT = "C 00:00:00";
                }
                break;
            default:
                break;
        }
    }
    else
    {
        RESULT = "--- NA ---";
    }
    return RESULT;
}

protected internal override void GetChange(object Sender)
{
    // The fill object, the bevel, any clock hand or a null sender marks the background stale.
    // Other senders, such as the LED object or the circle pen, only cause a repaint.
    if ((Object.Equals(Sender, FillObject) || Object.Equals(Sender, Bevel) || (Sender == null) || (Sender is TLMDClockHand)))
        First = true;
    Paint();
}

/// <summary>
/// A size or position change marks the cached background stale, because it was drawn for the old
/// size.
/// </summary>
protected internal override void BoundsChange(TLMDBoundsChangeStates State)
{
    First = true;
    base.BoundsChange(State);
}

/// <summary>
/// Starts from the system clock, replaces it with FixedTime when coFixed is set, then applies the
/// offset when coOffset is set. The offset therefore applies to a fixed time too.
/// </summary>
protected internal virtual TDateTime GetTime()
{
    TDateTime RESULT;
    RESULT = Now();
    if ((((uint)(FOptions) & (uint)TLMDClockOptions.coFixed) != 0))
        RESULT = FFixedTime.DateTimeValue;
    if ((((uint)(FOptions) & (uint)TLMDClockOptions.coOffset) != 0))
        FTimeOffset.Offset(ref RESULT);
    return RESULT;
}

/// <summary>
/// Copies the selected image-list bitmap into the fill object, or clears it when no image list is
/// set. Passing FFillObject as the sender makes GetChange rebuild the background.
/// </summary>
protected internal override void GetIMLChange(object Sender)
{
    if (!IMLEmpty()) ImageList.GetBitmapItem(ListIndex, ImageIndex, FFillObject.ListBitmap);
    else FFillObject.ListBitmap = null;
    GetChange(FFillObject);
}

/// <summary>
/// Painting is held back while loading, so the first frame is drawn here once streaming has
/// finished.
/// </summary>
protected internal override void Loaded()
{
    base.Loaded();
    if (Enabled)
    {
        Paint();
    }
    // The alarm repeat count starts from RepeatAlarm after loading.
    FRepCount = FRepeat;
    // A transparent control starts with a stale background so its parent shows through on the
    // first frame.
    if (Transparent) First = true;
}

/// Calculates time-data and prepares painting-data.
protected internal void OnTimer(object Sender)
{
    // At design time the timer does nothing, so no countdown or alarm can fire in the designer.
    if ((((uint)(TComponentHelper.get_ComponentState(this)) & (uint)TComponentState.csDesigning))==0)
    {
        // DateCompare returns 0 or less when the first time is at or after the second, so this
        // fires once the countdown end time is reached.
        if (FCountdown.Enabled && (DateCompare(GetTime(), FCountdown.EndTime) <= 0) && Enabled)
        {
            EndCountdown();
            if ((((uint)(FOptions) & (uint)TLMDClockOptions.coEnableAlarm) != 0)) Alarm();
        }
        // Example: RepeatAlarm 10 at 1000 ms gives about ten ticks of flashing. Alarm runs again
        // each tick and raises OnAlarm each time. With RepeatAlarm 0 the count drops below zero at
        // once and the alarm ends on the first tick.
        if (FAlarm)
        {
            FRepCount--;
            Paint();
            if ((FRepeat != 0)) Alarm();
            if ((FRepCount <= 0))
            {
                EndAlarm();
                FRepCount = FRepeat;
            }
        }
        else
        {
            // The alarm time is checked only in alarm mode with alarms enabled. EndAlarm switches
            // back to normal mode, which stops the same alarm from firing again.
            if ((FClockMode == TLMDClockMode.cmAlarm) && (((uint)(FOptions) & (uint)TLMDClockOptions.coEnableAlarm) != 0) && (DateCompare(GetTime(), FAlarmtime) <= 0)) Alarm();
            Paint();
        }
    }
}

/// the main painting method. Creates a memory bitmap the size of the clock and
///             then draws itself onto this bitmap. This bitmap is then drawn onto the
///             main canvas.
protected internal override void Paint()
{
    TBitmap aBitmap;
    // Nothing is drawn while invisible, re-entered, loading, or right after CorrectBounds resized
    // a digital-only control.
    if ((Visible && !FIsPainting && ((((uint)(TComponentHelper.get_ComponentState(this)) & (uint)TComponentState.csLoading))==0) && !((FDigitalOnly && CorrectBounds()))))
        if (((Width > 0) && (Height > 0)))
        {
            aBitmap = new TBitmap();
            try {
                FIsPainting = true;
                aBitmap.Width = Width;
                aBitmap.Height = Height;
                if (FDigitalOnly)
                {
                    Bevel.PaintBevel(aBitmap.Canvas, ClientRect, false);
                    PaintDigital(aBitmap.Canvas);
                }
                else
                {
                    // When the background is stale it is rebuilt in this order: optimized parent
                    // background, full fill, or plain color. Then the bevel and the analog ticks
                    // are added and the result is copied into FSaveBitmap.
                    if (First)
                    {
                        First = false;
                        aBitmap.Canvas.Brush.Color = (Color);
                        if (CheckOptimized())
                            BackDrawArea(aBitmap.Canvas, Rect(0, 0, Width, Height), Point(0, 0), 0);
                        else if (((FFillMode == TLMDClockFill.fmComplete) && ((uint)(FFillObject.Style) > 0)))
                            FFillObject.FillCanvas(aBitmap.Canvas, Rect(0, 0, aBitmap.Width, aBitmap.Height), Color);
                        else
                            aBitmap.Canvas.FillRect(Rect(0, 0, aBitmap.Width, aBitmap.Height));
                        // A transparent bitmap that is not optimized keeps First set, so the
                        // background is rebuilt on every frame.
                        if (aBitmap.Transparent && !CheckOptimized()) First = true;
                        Bevel.PaintBevel(aBitmap.Canvas, Rect(0, 0, aBitmap.Width, aBitmap.Height), false);
                        if ((((uint)(FOptions) & (uint)TLMDClockOptions.coShowAnalog) != 0)) PaintAnalog(aBitmap.Canvas);
                        FSaveBitmap.Assign(aBitmap);
                    }
                    else
                    {
                        if ((((uint)(FOptions) & (uint)TLMDClockOptions.coShowAnalog) != 0))
                        {
                            // The cached background already contains the bevel and the ticks, so
                            // one draw restores them. Without the analog face the area is simply
                            // cleared to Color.
                            aBitmap.Canvas.Draw(0, 0, FSaveBitmap);
                        }
                        else
                        {
                            aBitmap.Canvas.Brush.Color = (Color);
                            aBitmap.Canvas.FillRect(Rect(0, 0, aBitmap.Width, aBitmap.Height));
                        }
                    }
                    // The digital text and the hands change every tick, so they are drawn over the
                    // background on every pass.
                    if ((((uint)(FOptions) & (uint)TLMDClockOptions.coShowDigital) != 0)) PaintDigital(aBitmap.Canvas);
                    if ((((uint)(FOptions) & (uint)TLMDClockOptions.coShowAnalog) != 0)) PaintHands(aBitmap.Canvas);
                }
                // The finished frame reaches the screen in a single draw.
                Canvas.Draw(0, 0, aBitmap);
            } finally { aBitmap.Free(); FIsPainting = false; }
        }
}
#endregion
#region public
public TLMDClock(Component AOwner) : base(AOwner)
{
    // Sets the defaults: a 24-hour analog display, an auto-placed digital readout showing seconds,
    // csWin95 style and a 10-tick alarm. Each owned sub-object's OnChange is wired to GetChange.
    FFaceColors = new TColor[4];
    ControlStyle = ControlStyle & ~TControlStyle.csSetCaption;
    FDigital = new TLMDLED();
    FDigital.set_OnChange(GetChange);
    FDigitalShowSecs = true;
    FDigitalString = "hh:nn:ss";
    FPosY = -1;
    FPosX = -1;
    FDigitalColor = (TColor)(0);
    FFixedTime = new TLMDDateTime();
    FTimeOffset = new TLMDTimeOffset();
    FFillObject = new TLMDFillObject();
    FFillObject.set_OnChange(GetChange);
    FOldSec = -1;
    FSecMode = 0;
    FCirclePen = new TPen();
    FCirclePen.OnChange = GetChange;
    FHourHand = new TLMDClockHand();
    TLMDClockHand aHand = FHourHand;
    aHand.Thickness = 5;
    aHand.Color = TColor.clAqua;
    aHand.set_OnChange(GetChange);
    FMinuteHand = new TLMDClockHand();
    aHand = FMinuteHand;
    aHand.Thickness = 3;
    aHand.Color = TColor.clTeal;
    aHand.set_OnChange(GetChange);
    FSecondHand = new TLMDClockHand();
    aHand = FSecondHand;
    aHand.Thickness = 1;
    aHand.set_OnChange(GetChange);
    FCountdown = new TLMDTimeInterval();
    // The timer starts with a 1000 ms interval and calls OnTimer.
    FTimerIdent = new TLMDTimer(1000, OnTimer, true, false);
    FClockMode = TLMDClockMode.cmNormal;
    FStyle = TLMDClockStyle.csWin95;
    FDigitalOnly = false;
    FAlarmtime = EncodeTime(0, 0, 0, 0);
    FAlarmtime = Date();
    FAlarm = false;
    FRepeat = 10;
    FRepCount = 10;
    FFaceColors[0] = TColor.clWhite;
    FFaceColors[1] = TColor.clBtnFace;
    FFaceColors[2] = TColor.clTeal;
    FFaceColors[3] = TColor.clAqua;
    FSaveBitmap = new TBitmap();
    FOptions = TLMDClockOptions.coShowAnalog | TLMDClockOptions.co24Hour;
    FUseCustomDT = false;
    FDateTimeFormat = "hh:nn:ss";
}

public override void Destroy()
{
    // Disposed_ makes a second Destroy call do nothing.
    if (!Disposed_)
    {
        {object obj = FTimerIdent; FreeAndNil(ref obj); FTimerIdent = obj as TLMDTimer;}
        {object obj = FCirclePen; FreeAndNil(ref obj); FCirclePen = obj as TPen;}
        // OnChange handlers are detached before their objects are freed, so the freed objects no
        // longer call GetChange.
        FFillObject.set_OnChange(null);
        {object obj = FFillObject; FreeAndNil(ref obj); FFillObject = obj as TLMDFillObject;}
        {object obj = FFixedTime; FreeAndNil(ref obj); FFixedTime = obj as TLMDDateTime;}
        {object obj = FTimeOffset; FreeAndNil(ref obj); FTimeOffset = obj as TLMDTimeOffset;}
        FCountdown.set_OnChange(null);
        FDigital.set_OnChange(null);
        FHourHand.set_OnChange(null);
        FMinuteHand.set_OnChange(null);
        FSecondHand.set_OnChange(null);
        {object obj = FCountdown; FreeAndNil(ref obj); FCountdown = obj as TLMDTimeInterval;}
        {object obj = FDigital; FreeAndNil(ref obj); FDigital = obj as TLMDLED;}
        {object obj = FHourHand; FreeAndNil(ref obj); FHourHand = obj as TLMDClockHand;}
        {object obj = FMinuteHand; FreeAndNil(ref obj); FMinuteHand = obj as TLMDClockHand;}
        {object obj = FSecondHand; FreeAndNil(ref obj); FSecondHand = obj as TLMDClockHand;}
        {object obj = FSaveBitmap; FreeAndNil(ref obj); FSaveBitmap = obj as TBitmap;}
        base.Destroy();
        Disposed_ = true;
    }
}

/// overridden version of BackUpdate :
///             our background is refreshed now.
public override void BackUpdate()
{
    // Marks the cached background stale. The next Paint rebuilds it from the current parent
    // background.
    First = true;
}

/// Fires the alarm and sets the display into a flashing mode
public virtual void Alarm()
{
    // Starts the LED flashing and raises OnAlarm. OnTimer then counts down the repeat ticks while
    // FAlarm is true.
    FAlarm = true;
    FDigital.BeginFlash();
    if ((FOnAlarm != null)) FOnAlarm(this);
}

/// Stops the alarm signal
public void EndAlarm()
{
    FDigital.EndFlash();
    // Going through the Mode property runs SetMode, which stops the countdown and stopwatch and
    // repaints. This only happens when the mode is not already normal.
    Mode = TLMDClockMode.cmNormal;
    FAlarm = false;
}

/// Fires the stopwatch
public void StartStpWatch()
{
    // Records the start time and sets the mode field directly. The display updates on the next
    // timer tick.
    FClockMode = TLMDClockMode.cmStopwatch;
    FStopwatchEnabled = true;
    FStopwatch = GetTime();
    if ((FOnStopWatchStart != null)) FOnStopWatchStart(this);
}

/// Stops the stopwatch
public void EndStpWatch()
{
    // FStopwatch changes from a start time into a duration. It becomes 0 when the clock is not
    // later than the start. Any failure is raised again as an EConvertError.
    FStopwatchEnabled = false;
    try {
        if ((GetTime() > FStopwatch))
        {
            FStopwatch = GetTime() - FStopwatch;
        }
        else FStopwatch = 0;
    }
    catch (Exception)
    {
        throw new EConvertError(Borland.Vcl.SysConst.Unit.SInvalidTime);
    }
    if ((FOnStopWatchEnd != null)) FOnStopWatchEnd(this);
}

/// Fires the countdown
public void StartCountdown()
{
    // The end time comes from the Countdown object's own settings. OnTimer ends the countdown once
    // that time is reached.
    FCountdown.Enabled = true;
    FClockMode = TLMDClockMode.cmCountdown;
    if ((FOnCountdownStart != null)) FOnCountdownStart(this);
}

/// Stops the countdown
public void EndCountdown()
{
    // Sets the mode field directly, so unlike EndAlarm this does not call SetMode or repaint.
    FCountdown.Enabled = false;
    FClockMode = TLMDClockMode.cmNormal;
    if ((FOnCountdownEnd != null)) FOnCountdownEnd(this);
}
#endregion
#endregion

#region Get/Set
[Browsable(false)]
public TDateTime Alarmtime { get
{
    return FAlarmtime;
} set {FAlarmtime = value;} }
[Browsable(false)]
public TLMDTimeInterval Countdown { get
{
    return FCountdown;
} set {FCountdown = value;} }

#region runtime&designtime
#endregion
#region runtime only
#endregion
#region designtime only
[TLMDAboutVar]
[Browsable(true)]
public new string About { [return: TLMDAboutVar]
get
{
    return base.About;
} [param: TLMDAboutVar]
set {base.About = value;} }
[Browsable(true)]
public new TLMDBevel Bevel { get
{
    return base.Bevel;
} set {base.Bevel = value;} }
public new TColor Color { get
{
    return base.Color;
} set {base.Color = value;} } public bool stored_Color()
{
    return base.stored_Color();
}
[Browsable(true)]
[ DefaultValue((System.Int16)(0))]
public bool UseGlobalTimer { get
{
    return FUseGlobalTimer;
} [param: In()]
set {SetUseGlobalTimer(value);} }
[Browsable(true)]
[ DefaultValue(16777215)]
public TColor ColorSmallTick { get
{
    return GetFaceColors(0);
} set {SetFaceColors(0, value);} }
[Browsable(true)]
[ DefaultValue(-16777201)]
public TColor ColorSmallTickShade { get
{
    return GetFaceColors(1);
} set {SetFaceColors(1, value);} }
[Browsable(true)]
[ DefaultValue(8421376)]
public TColor ColorBigTick { get
{
    return GetFaceColors(2);
} set {SetFaceColors(2, value);} }
[Browsable(true)]
[ DefaultValue(16776960)]
public TColor ColorBigTickShade { get
{
    return GetFaceColors(3);
} set {SetFaceColors(3, value);} }
[Browsable(true)]
public TLMDLED Digital { get
{
    return FDigital;
} set {SetDigital(value);} }
[Browsable(true)]
[ DefaultValue(0)]
public TColor DigitalColor { get
{
    return GetFaceColors(4);
} set {SetFaceColors(4, value);} }
[Browsable(true)]
[ DefaultValue((System.Int16)(0))]
public bool DigitalOnly { get
{
    return FDigitalOnly;
} set {SetBoolean(0, value);} }
[Browsable(true)]
[ DefaultValue((System.Int16)(- 1))]
public bool DigitalShowSecs { get
{
    return FDigitalShowSecs;
} set {SetBoolean(1, value);} }
[Browsable(true)]
[ DefaultValue(- 1)]
public int DigitalPosX { get
{
    return FPosX;
} set {SetPos(0, value);} }
[Browsable(true)]
[ DefaultValue(- 1)]
public int DigitalPosY { get
{
    return FPosY;
} set {SetPos(1, value);} }
public new bool Enabled { get
{
    return base.Enabled;
} set {base.Enabled = value;} } public bool stored_Enabled()
{
    return base.stored_Enabled();
}
[Browsable(true)]
public TLMDFillObject FillObject { get
{
    return FFillObject;
} set {SetFillObject(value);} }
[Browsable(true)]
[ DefaultValue((System.Int16)(0))]
public TLMDClockFill FillMode { get
{
    return FFillMode;
} set {SetFillMode(value);} }
[Browsable(true)]
public TLMDDateTime FixedTime { get
{
    return FFixedTime;
} set {SetFixed(value);} }
[Browsable(true)]
public TLMDClockHand HourHand { get
{
    return FHourHand;
} set {FHourHand = value;} }
public new TLMDCustomImageList ImageList { get
{
    return base.ImageList;
} set {base.ImageList = value;} } public bool stored_ImageList()
{
    return base.stored_ImageList();
}
[Browsable(true)]
[ DefaultValue(0)]
public new int ListIndex { get
{
    return base.ListIndex;
} set {base.ListIndex = value;} }
[Browsable(true)]
public TLMDClockHand MinuteHand { get
{
    return FMinuteHand;
} set {FMinuteHand = value;} }
[Browsable(true)]
[ DefaultValue((System.Int16)(0))]
public TLMDClockMode Mode { get
{
    return FClockMode;
} set {SetMode(value);} }
[Browsable(true)]
[ DefaultValue((System.Int16)(10))]
public TLMDClockOptions Options { get
{
    return FOptions;
} set {SetClockOptions(value);} }
[Browsable(true)]
[ DefaultValue((System.Int16)(10))]
public ushort RepeatAlarm { get
{
    return FRepeat;
} set {FRepeat = value; FRepCount = value;} }
[Browsable(true)]
public TLMDClockHand SecondHand { get
{
    return FSecondHand;
} set {FSecondHand = value;} }
[Browsable(true)]
public TPen SecondCircle { get
{
    return FCirclePen;
} set {SetCirclePen(value);} }
[Browsable(true)]
public TDateTime Stopwatch { get
{
    return FStopwatch;
} }
[Browsable(true)]
[ DefaultValue((System.Int16)(1))]
public TLMDClockStyle Style { get
{
    return FStyle;
} set {SetStyle(value);} }
[Browsable(true)]
public TLMDTimeOffset TimeOffset { get
{
    return FTimeOffset;
} set {SetOffset(value);} }
[Browsable(true)]
public new bool Transparent { get
{
    return base.Transparent;
} set {base.Transparent = value;} }
/// Enter custom date-time-format
[Browsable(true)]
[ TLMDDateTimeFormat]
public string CustomDateTimeFormat { [return: TLMDDateTimeFormat]
get
{
    return FDateTimeFormat;
} [param: TLMDDateTimeFormat]
set {SetDateTimeFormat(value);} }
[Browsable(true)]
[ DefaultValue((System.Int16)(0))]
public bool UseCustomDateTime { get
{
    return FUseCustomDT;
} set {SetBoolean(2, value);} }
[ MethodImpl(MethodImplOptions.Synchronized)]
public TNotifyEvent get_OnAlarm()
{
    return FOnAlarm;
}
[ MethodImpl(MethodImplOptions.Synchronized)]
public void set_OnAlarm(TNotifyEvent Value)
{
    FOnAlarm = Value;
}
/// <summary>
/// The event holds a single handler. Adding replaces any earlier handler, and removing clears it
/// only when the same handler is passed. The other events below follow the same rule.
/// </summary>
public event TNotifyEvent OnAlarm { [ MethodImpl(MethodImplOptions.Synchronized)]
add {lock (this) set_OnAlarm(value);} [ MethodImpl(MethodImplOptions.Synchronized)]
remove {lock (this) if(get_OnAlarm() == (value)) set_OnAlarm(null);} }
[ MethodImpl(MethodImplOptions.Synchronized)]
public TNotifyEvent get_OnCountdownStart()
{
    return FOnCountdownStart;
}
[ MethodImpl(MethodImplOptions.Synchronized)]
public void set_OnCountdownStart(TNotifyEvent Value)
{
    FOnCountdownStart = Value;
}
public event TNotifyEvent OnCountdownStart { [ MethodImpl(MethodImplOptions.Synchronized)]
add {lock (this) set_OnCountdownStart(value);} [ MethodImpl(MethodImplOptions.Synchronized)]
remove {lock (this) if(get_OnCountdownStart() == (value)) set_OnCountdownStart(null);} }
[ MethodImpl(MethodImplOptions.Synchronized)]
public TNotifyEvent get_OnCountdownEnd()
{
    return FOnCountdownEnd;
}
[ MethodImpl(MethodImplOptions.Synchronized)]
public void set_OnCountdownEnd(TNotifyEvent Value)
{
    FOnCountdownEnd = Value;
}
public event TNotifyEvent OnCountdownEnd { [ MethodImpl(MethodImplOptions.Synchronized)]
add {lock (this) set_OnCountdownEnd(value);} [ MethodImpl(MethodImplOptions.Synchronized)]
remove {lock (this) if(get_OnCountdownEnd() == (value)) set_OnCountdownEnd(null);} }
[ MethodImpl(MethodImplOptions.Synchronized)]
public TNotifyEvent get_OnStopWatchStart()
{
    return FOnStopWatchStart;
}
[ MethodImpl(MethodImplOptions.Synchronized)]
public void set_OnStopWatchStart(TNotifyEvent Value)
{
    FOnStopWatchStart = Value;
}
public event TNotifyEvent OnStopWatchStart { [ MethodImpl(MethodImplOptions.Synchronized)]
add {lock (this) set_OnStopWatchStart(value);} [ MethodImpl(MethodImplOptions.Synchronized)]
remove {lock (this) if(get_OnStopWatchStart() == (value)) set_OnStopWatchStart(null);} }
[ MethodImpl(MethodImplOptions.Synchronized)]
public TNotifyEvent get_OnStopWatchEnd()
{
    return FOnStopWatchEnd;
}
[ MethodImpl(MethodImplOptions.Synchronized)]
public void set_OnStopWatchEnd(TNotifyEvent Value)
{
    FOnStopWatchEnd = Value;
}
public event TNotifyEvent OnStopWatchEnd { [ MethodImpl(MethodImplOptions.Synchronized)]
add {lock (this) set_OnStopWatchEnd(value);} [ MethodImpl(MethodImplOptions.Synchronized)]
remove {lock (this) if(get_OnStopWatchEnd() == (value)) set_OnStopWatchEnd(null);} }
[Browsable(true)]
[ DefaultValue((System.Int16)(- 12))]
public new TCursor DragCursor { get
{
    return base.DragCursor;
} set {base.DragCursor = value;} }
[Browsable(true)]
[ DefaultValue((System.Int16)(0))]
public new TDragMode DragMode { get
{
    return base.DragMode;
} set {base.DragMode = value;} }
[Browsable(true)]
[ DefaultValue((System.Int16)(- 1))]
public new bool ParentShowHint { get
{
    return base.ParentShowHint;
} set {base.ParentShowHint = value;} }
[Browsable(true)]
public new TPopupMenu PopupMenu { get
{
    return base.PopupMenu;
} set {base.PopupMenu = value;} }
public new bool ShowHint { get
{
    return base.ShowHint;
} set {base.ShowHint = value;} } public bool stored_ShowHint()
{
    return base.stored_ShowHint();
}
public new bool Visible { get
{
    return base.Visible;
} set {base.Visible = value;} } public bool stored_Visible()
{
    return base.stored_Visible();
}
[ MethodImpl(MethodImplOptions.Synchronized)]
public new TNotifyEvent get_OnClick()
{
    return base.OnClick;
}
[ MethodImpl(MethodImplOptions.Synchronized)]
public new void set_OnClick(TNotifyEvent Value)
{
    base.OnClick = Value;
}
[ MethodImpl(MethodImplOptions.Synchronized)]
public new bool stored_OnClick()
{
    return base.stored_OnClick();
}
[ MethodImpl(MethodImplOptions.Synchronized)]
public new TNotifyEvent get_OnDblClick()
{
    return base.OnDblClick;
}
[ MethodImpl(MethodImplOptions.Synchronized)]
public new void set_OnDblClick(TNotifyEvent Value)
{
    base.OnDblClick = Value;
}
[ MethodImpl(MethodImplOptions.Synchronized)]
public new TDragDropEvent get_OnDragDrop()
{
    return base.OnDragDrop;
}
[ MethodImpl(MethodImplOptions.Synchronized)]
public new void set_OnDragDrop(TDragDropEvent Value)
{
    base.OnDragDrop = Value;
}
[ MethodImpl(MethodImplOptions.Synchronized)]
public new TDragOverEvent get_OnDragOver()
{
    return base.OnDragOver;
}
[ MethodImpl(MethodImplOptions.Synchronized)]
public new void set_OnDragOver(TDragOverEvent Value)
{
    base.OnDragOver = Value;
}
[ MethodImpl(MethodImplOptions.Synchronized)]
public new TEndDragEvent get_OnEndDrag()
{
    return base.OnEndDrag;
}
[ MethodImpl(MethodImplOptions.Synchronized)]
public new void set_OnEndDrag(TEndDragEvent Value)
{
    base.OnEndDrag = Value;
}
[ MethodImpl(MethodImplOptions.Synchronized)]
public new TMouseEvent get_OnMouseDown()
{
    return base.OnMouseDown;
}
[ MethodImpl(MethodImplOptions.Synchronized)]
public new void set_OnMouseDown(TMouseEvent Value)
{
    base.OnMouseDown = Value;
}
[ MethodImpl(MethodImplOptions.Synchronized)]
public new TMouseMoveEvent get_OnMouseMove()
{
    return base.OnMouseMove;
}
[ MethodImpl(MethodImplOptions.Synchronized)]
public new void set_OnMouseMove(TMouseMoveEvent Value)
{
    base.OnMouseMove = Value;
}
[ MethodImpl(MethodImplOptions.Synchronized)]
public new TMouseEvent get_OnMouseUp()
{
    return base.OnMouseUp;
}
[ MethodImpl(MethodImplOptions.Synchronized)]
public new void set_OnMouseUp(TMouseEvent Value)
{
    base.OnMouseUp = Value;
}
[ MethodImpl(MethodImplOptions.Synchronized)]
public new TStartDragEvent get_OnStartDrag()
{
    return base.OnStartDrag;
}
[ MethodImpl(MethodImplOptions.Synchronized)]
public new void set_OnStartDrag(TStartDragEvent Value)
{
    base.OnStartDrag = Value;
} public TAnchors Anchors { get
{
    return base.Anchors;
} set {base.Anchors = value;} } public bool stored_Anchors()
{
    return base.stored_Anchors();
}
[Browsable(true)]
public TSizeConstraints Constraints { get
{
    return base.Constraints;
} [param: In()]
set {base.Constraints = value;} }
[Browsable(true)]
[ DefaultValue((System.Int16)(0))]
public new TDragKind DragKind { get
{
    return base.DragKind;
} set {base.DragKind = value;} }
[ MethodImpl(MethodImplOptions.Synchronized)]
public new TEndDragEvent get_OnEndDock()
{
    return base.OnEndDock;
}
[ MethodImpl(MethodImplOptions.Synchronized)]
public new void set_OnEndDock(TEndDragEvent Value)
{
    base.OnEndDock = Value;
}
[ MethodImpl(MethodImplOptions.Synchronized)]
public new TStartDockEvent get_OnStartDock()
{
    return base.OnStartDock;
}
[ MethodImpl(MethodImplOptions.Synchronized)]
public new void set_OnStartDock(TStartDockEvent Value)
{
    base.OnStartDock = Value;
}
#endregion
#endregion

#region internal
/// <summary>
/// Compares day parts first and then time-of-day fractions. It returns 1 when d1 is earlier, -1
/// when d1 is later and 0 when they are equal. Example: d1 = day 5 at 0.5 and d2 = day 5 at 0.25
/// gives -1.
/// </summary>
private static int DateCompare(TDateTime d1, TDateTime d2)
{
    int RESULT = 0;
    if (Int((double)d1) < Int((double)d2)) RESULT = 1;
    else if (Int((double)d1) > Int((double)d2)) RESULT = -1;
    else if (Frac((double)d1) < Frac((double)d2)) RESULT = 1;
    else if (Frac((double)d1) > Frac((double)d2)) RESULT = -1;
    return RESULT;
}
#endregion
}
}
