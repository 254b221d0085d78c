/*
 * Shows a sequence of image-list frames as a timed animation inside a bevelled graphic control. A
 * timer calls GetTimer once per Interval. GetTimer steps ImageIndex between FStartFrame and
 * FStopFrame according to FAniStyle and FForward, stops or wraps at the ends, and repaints. Play
 * and Stop switch that timer on and off, reset the direction and repeat counter, and fire OnStart
 * and OnStop. PaintImage draws the current frame, and OnAnimate fires for each frame that is
 * painted with its flag set. When Transparent is on, Paint captures the background into FBack
 * whenever FRestore is set, and PaintImage then draws frames over that snapshot.
 */
using Borland.Delphi;
using System;
using System.Drawing;
using System.ComponentModel;
using ZALNETOR.Vcl.ZALNETORProcs;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Graphics;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORBaseGraphicControl;
using ZALNETOR.Vcl.ZALNETORTimer;
using ZALNETOR.Vcl.ZALNETORCustomLImage;
using ZALNETOR.Vcl.ZALNETORUtils;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORBevel;
using Borland.Vcl.Messages;
using Borland.Vcl.Controls;
using Borland.Vcl.Types;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORGraph;
namespace ZALNETOR.Vcl.ZALNETORAniCtrl
{
public class TLMDAniCtrl : ZALNETOR.Vcl.ZALNETORCustomLImage.TLMDCustomLImage
{
    /// <summary>
    /// Component-class factory for TLMDAniCtrl; CreateInstance builds a control owned by the given
    /// component.
    /// </summary>
    public class AniCtrlFactory : Borland.Delphi.System.ComponentClass
    {
        public static AniCtrlFactory Instance;

        public AniCtrlFactory()
        {
            FInstanceTypeHandle = typeof(TLMDAniCtrl).TypeHandle;
        }

        /// <summary>
        /// Creates the shared Instance and forces TLMDAniCtrl's static initialisation to run before
        /// the factory is used.
        /// </summary>
        static AniCtrlFactory()
        {
            Instance = new AniCtrlFactory();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDAniCtrl).TypeHandle);
        }

        public override object CreateInstance(System.ComponentModel.Component AOwner)
        {
            return new TLMDAniCtrl(AOwner);
        }
    }

    /// <summary>
    /// Background snapshot used for transparent drawing; it exists only while Transparent is on
    /// (see CMTRANSPARENTCHANGED).
    /// </summary>
    internal Borland.Vcl.Graphics.TBitmap FBack;
    /// <summary>
    /// Set by Invalidate and BoundsChange while transparent, so the next Paint re-captures FBack;
    /// Paint clears it.
    /// </summary>
    internal bool FRestore;
    internal bool FMakeVisible;
    /// <summary>
    /// Current stepping direction; Play sets it from Reverse, and asLoopReverse flips it at either
    /// end.
    /// </summary>
    internal bool FForward;
    internal bool FUseBitmap;
    internal bool FReverse;
    internal bool FPlaying;
    internal ZALNETOR.Vcl.ZALNETORClass.TLMDTimerInterval FInterval;
    internal TLMDAnimationStyle FAniStyle;
    internal int FStartFrame;
    internal int FStopFrame;
    internal byte FRepeat;
    /// <summary>
    /// Passes already completed in asRepeat style; reset by Play and Stop.
    /// </summary>
    internal byte FCounter;
    /// <summary>
    /// Only one of FTimerId and FTimer is in use at a time, matching FTimerMode; ActivateTimer
    /// creates it and DeActivateTimer frees it.
    /// </summary>
    internal ZALNETOR.Vcl.ZALNETORClass.TLMDTimer FTimerId;
    internal ZALNETOR.Vcl.ZALNETORTimer.TLMDHiTimer FTimer;
    internal ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode FTimerMode;
    internal Borland.Vcl.Classes.TThreadPriority FThreadPriority;
    internal Borland.Vcl.Classes.TNotifyEvent FOnStart;
    internal Borland.Vcl.Classes.TNotifyEvent FOnAnimate;
    internal Borland.Vcl.Classes.TNotifyEvent FOnStop;
//Implementation
    internal void SetAniStyle( TLMDAnimationStyle aValue)
{
    if(aValue != FAniStyle)
    {
        this.Stop();
        FAniStyle = aValue;
    }
}
    /// <summary>
    /// Shared setter for the boolean properties: 0 is Animate, 1 is MakeVisible, 2 is UseBitmap, 3
    /// is Reverse. Index values outside 0 to 3 are ignored.
    /// </summary>
    internal void SetBool(  int Index,  bool aValue)
{
    switch( Index)
    {
        case 0:
        {
            if(aValue != FPlaying)
            {
                if(aValue)
                    this.Play();
                else
                    this.Stop();
            }
          break;
        }

        case 1:
        {
            FMakeVisible = aValue;
          break;
        }

        case 2:
        {
            // Changing UseBitmap switches the drawing path in PaintImage, so a change notification
            // is raised to redraw.
            if(FUseBitmap != aValue)
            {
                FUseBitmap = aValue;
                this.GetChange(null);
            }
          break;
        }

        case 3:
        {
            // Stops even when the value is unchanged; direction only takes effect at the next
            // Play.
            this.Stop();
            FReverse = aValue;
          break;
        }
    }
}
    /// <summary>
    /// While loading, the value is only stored. Otherwise the animation is stopped, and the new
    /// interval reaches the timer when EnableTimer(true) runs at the next Play.
    /// </summary>
    internal void SetInterval(  TLMDTimerInterval aValue)
{
    if(aValue != FInterval)
        if(this.ComponentState.Contains(Borland.Vcl.Classes.TComponentState.csLoading))
            FInterval = aValue;
        else
    {
        this.Stop();
        FInterval = aValue;
    }
}
    /// <summary>
    /// A zero value is ignored, so FRepeat stays at least 1 and the asRepeat test FCounter &lt;
    /// FRepeat - 1 never compares against -1.
    /// </summary>
    internal void SetRepetitions(  byte aValue)
{
    if(aValue != FRepeat)
        if(aValue > 0x0)
    {
        this.Stop();
        FRepeat = aValue;
    }
}
    /// <summary>
    /// Values streamed during loading are stored unchecked. At run time an empty image list forces
    /// 0. Otherwise the value is accepted only when it lies between 0 and ItemCount inclusive.
    /// </summary>
    internal void SetStartFrame(  int aValue)
{
    if(this.ComponentState.Contains(Borland.Vcl.Classes.TComponentState.csLoading))
        FStartFrame = aValue;
    else
    {
        if(GetEmpty())
            FStartFrame = 0x0;
        else
            if(FStartFrame != aValue)
                if(((aValue >= 0x0)) && ((aValue <= ImageList.ItemCount(ListIndex))))
        {
            this.Stop();
            // The range is re-ordered so start never exceeds stop. Example: with stop 5, setting
            // start 8 gives start 5 and stop 8, and then Move(8) shows frame 8.
            FStartFrame = ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORMin(new int[]{ aValue, FStopFrame});
            FStopFrame = ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORMax(new int[]{ aValue, FStopFrame});
            // Move runs after Stop, so FPlaying is false and the frame is shown, provided it lies
            // inside the new range.
            Move(aValue);
        }
        this.InvalidateControl();
    }
}
    /// <summary>
    /// Mirrors SetStartFrame, but afterwards it moves the visible frame to the new start without
    /// painting directly; InvalidateControl then redraws.
    /// </summary>
    internal void SetStopFrame(  int aValue)
{
    if(this.ComponentState.Contains(Borland.Vcl.Classes.TComponentState.csLoading))
        FStopFrame = aValue;
    else
    {
        if(GetEmpty())
            FStopFrame = 0x0;
        else
            if(FStopFrame != aValue)
                if(((aValue >= 0x0)) && ((aValue <= ImageList.ItemCount(ListIndex))))
        {
            this.Stop();
            // The old start is kept in a local because FStartFrame is overwritten before the max
            // is computed.
            int aStart = FStartFrame;
            FStartFrame = ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORMin(new int[]{ aValue, aStart});
            FStopFrame = ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORMax(new int[]{ aValue, aStart});
            SetImageIndex(FStartFrame);
        }
        this.InvalidateControl();
    }
}
    /// <summary>
    /// Only stored; EnableTimer(true) passes it to the threaded timer, so a change applies at the
    /// next Play.
    /// </summary>
    internal void SetThreadPriority(  Borland.Vcl.Classes.TThreadPriority aValue)
{
    if(aValue != FThreadPriority)
        FThreadPriority = aValue;
}
    /// <summary>
    /// Outside loading, the timer object for the old mode is freed before the new one is built,
    /// because the two timer kinds live in separate fields. During loading, Loaded rebuilds the
    /// timer instead.
    /// </summary>
    internal void SetTimerMode(  ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode aValue)
{
    if(FTimerMode != aValue)
        if(this.ComponentState.Contains(Borland.Vcl.Classes.TComponentState.csLoading))
            FTimerMode = aValue;
        else
    {
        this.Stop();
        DeActivateTimer(FTimerMode);
        FTimerMode = aValue;
        ActivateTimer();
    }
}
    /// <summary>
    /// Timer callback, one step per tick. The else pairs with the inner if, so a playing control
    /// that has lost its frames or visibility is stopped and no step is taken; when not playing,
    /// the tick does nothing.
    /// </summary>
    internal void GetTimer(  System.Object Sender)
{
    if(FPlaying)
        if(((GetEmpty()) || ((!Visible))))
        this.Stop();
    else
    {
        if(FForward)
        {
            if(ImageIndex == FStopFrame)
            {
                // Forward end reached. Loop styles wrap to the start; asLoopReverse only turns
                // around, so the stop frame is painted on two ticks in a row; asRepeat starts
                // another pass; any other style stops.
                switch(FAniStyle)
                {
                    case ZALNETOR.Vcl.ZALNETORAniCtrl.TLMDAnimationStyle.asLoop:
                    case ZALNETOR.Vcl.ZALNETORAniCtrl.TLMDAnimationStyle.asLoopHide:
                    {
                        SetImageIndex(FStartFrame);
                      break;
                    }

                    case ZALNETOR.Vcl.ZALNETORAniCtrl.TLMDAnimationStyle.asLoopReverse:
                    {
                        FForward = false;
                      break;
                    }

                    case ZALNETOR.Vcl.ZALNETORAniCtrl.TLMDAnimationStyle.asRepeat:
                    {
                        // Example: with FRepeat 2, the first arrival gives 0 < 1, so FCounter
                        // becomes 1 and playback wraps; the second arrival gives 1 < 1, which is
                        // false, so it stops after two passes. With FRepeat 1 it stops after one
                        // pass.
                        if(FCounter < FRepeat - 1)
                        {
                            FCounter++;
                            SetImageIndex(FStartFrame);
                        }
                        else
                        {
                            this.Stop();
                            // Returns without repainting because Stop has already handled the
                            // final frame.
                            return;
                        }
                      break;
                    }

                    default:
                    {
                        this.Stop();
                      return;
                    }
                }
            }
            else
                SetImageIndex(ImageIndex + 1);
        }
        else
            if(ImageIndex == FStartFrame)
        {
            // Backward end reached: the same rules as the forward branch, with start and stop
            // swapped.
            switch(FAniStyle)
            {
                case ZALNETOR.Vcl.ZALNETORAniCtrl.TLMDAnimationStyle.asLoop:
                case ZALNETOR.Vcl.ZALNETORAniCtrl.TLMDAnimationStyle.asLoopHide:
                {
                    SetImageIndex(FStopFrame);
                  break;
                }

                case ZALNETOR.Vcl.ZALNETORAniCtrl.TLMDAnimationStyle.asLoopReverse:
                {
                    FForward = true;
                  break;
                }

                case ZALNETOR.Vcl.ZALNETORAniCtrl.TLMDAnimationStyle.asRepeat:
                {
                    if(FCounter < FRepeat - 1)
                    {
                        FCounter++;
                        SetImageIndex(FStopFrame);
                    }
                    else
                    {
                        this.Stop();
                        return;
                    }
                  break;
                }

                default:
                {
                    this.Stop();
                  return;
                }
            }
        }
        else
            SetImageIndex(ImageIndex - 1);

        // A transparent control without an off-screen bitmap is fully invalidated. That also sets
        // FRestore, so Paint re-captures the background under the new frame. Otherwise only the
        // frame is redrawn, and OnAnimate fires.
        if(((Transparent) && ((!UseBitmap))))
            this.Invalidate();
        else
            PaintImage(true);
    }
}
    internal int GetCurrentFrame()
{
    //result section
    int result = default(int);
    result = ImageIndex;
  return result;
}
    /// <summary>
    /// With Reverse set, playback runs from the stop frame down to the start frame, so the ends are
    /// swapped here and in GetLastFrame.
    /// </summary>
    internal int GetFirstFrame()
{
    //result section
    int result = default(int);
    if(FReverse)
        result = FStopFrame;
    else
        result = FStartFrame;
    return result;
}
    internal int GetLastFrame()
{
    //result section
    int result = default(int);
    if(FReverse)
        result = FStartFrame;
    else
        result = FStopFrame;
    return result;
}
    /// <summary>
    /// Builds the timer for FTimerMode with GetTimer as its handler. The threaded and waitable
    /// modes share TLMDHiTimer, and UseThread is on only for tmThreaded.
    /// </summary>
    internal void ActivateTimer()
{
    switch(FTimerMode)
    {
        case ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode.tmNormal:
        case ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode.tmGlobalTimer:
        {
            FTimerId = new ZALNETOR.Vcl.ZALNETORClass.TLMDTimer((ushort)FInterval,  new Borland.Vcl.Classes.TNotifyEvent(this.GetTimer),  false,  FTimerMode == ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode.tmGlobalTimer);
          break;
        }

        case ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode.tmThreaded:
        case ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode.tmMTWaitableTimer:
        {
            FTimer = new ZALNETOR.Vcl.ZALNETORTimer.TLMDHiTimer(this);
            FTimer.set_OnTimer(new Borland.Vcl.Classes.TNotifyEvent(this.GetTimer));
            FTimer.UseThread = FTimerMode == ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode.tmThreaded;
          break;
        }
    }
}
    /// <summary>
    /// Frees the timer belonging to the given mode, which may differ from FTimerMode when a mode
    /// change is in progress, and clears the field so a later call is a no-op.
    /// </summary>
    internal void DeActivateTimer(  ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode aValue)
{
    switch(aValue)
    {
        case ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode.tmNormal:
        case ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode.tmGlobalTimer:
        {
            if(FTimerId == null)
                return;
            object _temp = FTimerId;
            Borland.Vcl.SysUtils.Unit.FreeAndNil(ref _temp);
            FTimerId = (ZALNETOR.Vcl.ZALNETORClass.TLMDTimer)_temp;
          break;
        }

        case ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode.tmThreaded:
        case ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode.tmMTWaitableTimer:
        {
            if(FTimer != null)
                FTimer.Free();
            FTimer = null;
          break;
        }
    }
}
    /// <summary>
    /// Requires that ActivateTimer has already created the timer object for the current FTimerMode.
    /// Interval and priority are pushed only when enabling, so edits made while stopped take effect
    /// here.
    /// </summary>
    internal void EnableTimer(  bool aValue)
{
    switch(FTimerMode)
    {
        case ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode.tmNormal:
        case ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode.tmGlobalTimer:
        {
            if(aValue)
                FTimerId.Interval = (ushort)FInterval;
            FTimerId.Enabled = aValue;
          break;
        }

        case ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode.tmThreaded:
        case ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode.tmMTWaitableTimer:
        {
            if(aValue)
            {
                FTimer.Interval = (ushort)FInterval;
                FTimer.ThreadPriority = FThreadPriority;
            }
            FTimer.Enabled = aValue;
          break;
        }
    }
}
    /// <summary>
    /// Keeps FBack in step with Transparent: a bitmap is allocated when the control becomes
    /// transparent, and freed when it becomes opaque.
    /// </summary>
    [Borland.Delphi.System.MessageMethod(ZALNETOR.Vcl.ZALNETORBase.Unit.CM_TRANSPARENTCHANGED)]
    public virtual void CMTRANSPARENTCHANGED( ref TMessage Message)
{
    if(Transparent)
    {
        FBack = new Borland.Vcl.Graphics.TBitmap();
    }
    else
        if(FBack != null)
    {
        FBack.Free();
        FBack = null;
    }
    base.CMTRANSPARENTCHANGED( ref Message);
}
    /// <summary>
    /// A move or resize makes the captured background stale.
    /// </summary>
    protected internal override  void BoundsChange( ZALNETOR.Vcl.ZALNETORBase.TLMDBoundsChangeStates State)
{
    base.BoundsChange( State);
    if(Transparent)
        FRestore = true;
}
    /// <summary>
    /// Counts as empty when there is no image list, when the selected list has no items, or when
    /// the current ImageIndex is not a valid item.
    /// </summary>
    protected internal override  bool GetEmpty()
{
    //result section
    bool result = default(bool);
    if((ImageList != null) && (ImageList.ItemCount(ListIndex) > 0) && (ImageList.IsValidItem(ListIndex, ImageIndex)))
        result = false;
    else
        result = true;
    return result;
}
    /// <summary>
    /// Outside loading, a changed image list resets the range to the whole list. Example: 10 items
    /// gives start 0 and stop 9. During loading, the streamed range is kept.
    /// </summary>
    protected internal override  void GetIMLChange( System.Object Sender)
{
    if(!this.ComponentState.Contains(Borland.Vcl.Classes.TComponentState.csLoading))
    {
        FStartFrame = 0x0;
        FStopFrame = 0x0;
        if(!GetEmpty())
            if(ImageList.ItemCount(ListIndex) > 0)
            FStopFrame = ImageList.ItemCount(ListIndex) - 1;
    }
    SetImageIndex(GetFirstFrame());
    base.GetChange(Sender);
}
    /// <summary>
    /// Timer-mode changes made during loading were only stored, so the tmNormal timer created by
    /// the constructor is replaced with one for the streamed mode.
    /// </summary>
    protected internal override  void Loaded()
{
    base.Loaded();
    if(FTimerMode != ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode.tmNormal)
    {
        DeActivateTimer(ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode.tmNormal);
        ActivateTimer();
    }
    SetImageIndex(GetFirstFrame());
    if(FPlaying)
        Play();
}
    /// <summary>
    /// Skips painting while loading or while CorrectBounds reports true. An empty control with no
    /// bevel extent falls back to the inherited paint.
    /// </summary>
    protected internal override  void Paint()
{
    if(!this.ComponentState.Contains(Borland.Vcl.Classes.TComponentState.csLoading))
        if(!CorrectBounds())
    {
        if(((!Transparent)) && ((!SilentMove)))
            FillControl();
        if(((GetEmpty()) && ((BevelExt() == 0x0))))
            base.Paint();
        else
        {
            // The background is re-captured only when flagged. It is drawn from the parent through
            // BackDrawArea when CheckOptimized allows; otherwise it is copied from the screen area
            // inside the bevel.
            if(Transparent)
                if(FRestore)
            {
                if(CheckOptimized())
                {
                    FBack.Width = Width;
                    FBack.Height = Height;
                    BackDrawArea(FBack.Canvas, ClientRect, Borland.Vcl.Types.Unit.Point(0x0, 0x0), 0x0);
                }
                else
                    ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpFromDesktop(FBack,  GetScreenRect(Bevel.PaintBevel(Canvas,  ClientRect, false)));
                FRestore = false;
            }
            Bevel.PaintBevel(Canvas,  ClientRect, false);
            // Passes false so a plain repaint does not fire OnAnimate.
            PaintImage(false);
        }
    }
}
    /// <summary>
    /// Draws the current frame inside the bevelled rectangle. The f argument decides whether
    /// OnAnimate fires first. Palette selection is skipped when QuickDraw is set.
    /// </summary>
    protected internal void PaintImage(  bool f)
{
    if(!GetEmpty())
    {
        AnimationBounds aRect;
        ushort flags;
        aRect.aRect = BeveledRect();
        flags = 0x0;
        if(ForceTransparent)
            flags = (ushort)((int)flags + (int)0x40);
        AddStyleFlags( ref flags);
        if((f) && (FOnAnimate != null))
            FOnAnimate.Invoke(this);
        // The transparent path draws over the FBack snapshot. With UseBitmap the background and
        // the frame are composed off-screen and copied in one Draw; otherwise the frame is clipped
        // straight onto the canvas, with Left and Top packed into one value by MakeLong.
        if((Transparent) && (!SilentMove))
        {
            if(FUseBitmap)
            {
                Borland.Vcl.Graphics.TBitmap aBmp;
                aBmp = new Borland.Vcl.Graphics.TBitmap();
                try
                {
                    aBmp.Width = aRect.aRect.Right - aRect.aRect.Left;
                    aBmp.Height = aRect.aRect.Bottom - aRect.aRect.Top;
                    // Copies the part of the snapshot under the image rectangle, so the frame is
                    // blended onto what lay behind the control.
                    aBmp.Canvas.CopyRect(Borland.Vcl.Types.Unit.Rect(0x0, 0x0, aBmp.Width, aBmp.Height), FBack.Canvas, Borland.Vcl.Types.Unit.Bounds(aRect.aRect.Left, aRect.aRect.Top, aBmp.Width, aBmp.Height));
                    ImageList.ClipDraw(aBmp.Canvas, Borland.Vcl.Types.Unit.Rect(0x0, 0x0, aBmp.Width, aBmp.Height), flags, 0x0, ImageList.TransparentColor(ListIndex, ImageIndex), ListIndex, ImageIndex);
                    if(!QuickDraw)
                    {
                        Borland.Vcl.Windows.Unit.SelectPalette(Canvas.Handle, aBmp.Palette, true);
                        Borland.Vcl.Windows.Unit.RealizePalette(Canvas.Handle);
                    }
                    Canvas.Draw(aRect.aRect.Left, aRect.aRect.Top, aBmp);
                }
                finally
                {
                    aBmp.Free();
                }
            }
            else
            {
                TLMDCustomImageList aIml;
                aIml = ImageList;
                if(!QuickDraw)
                {
                    Borland.Vcl.Windows.Unit.SelectPalette(Canvas.Handle, aIml.Palette(ListIndex), true);
                    Borland.Vcl.Windows.Unit.RealizePalette(Canvas.Handle);
                }
                aIml.ClipDraw(Canvas, aRect.aRect, flags, Borland.Vcl.Windows.Unit.MakeLong((ushort)Left, (ushort)Top), aIml.TransparentColor(ListIndex, ImageIndex), ListIndex, ImageIndex);
            }
        }
        else
        {
            // The opaque or SilentMove path. Masked lists and forced transparency need a
            // background behind the frame, taken from the parent when SilentMove and
            // CheckOptimized both hold, or otherwise from the control's Color.
            if(((ImageList.Masked(ListIndex)) || (FForceTransparent)))
            {
                if(FUseBitmap)
                {
                    Borland.Vcl.Graphics.TBitmap aBmp;
                    aBmp = new Borland.Vcl.Graphics.TBitmap();
                    try
                    {
                        if(((SilentMove) && (CheckOptimized())))
                        {
                            aBmp.Width = aRect.aRect.Right - aRect.aRect.Left;
                            aBmp.Height = aRect.aRect.Bottom - aRect.aRect.Top;
                            BackDrawArea(aBmp.Canvas, Borland.Vcl.Types.Unit.Rect(0x0, 0x0, aBmp.Width, aBmp.Height), Borland.Vcl.Types.Unit.Point(aRect.aRect.Left, aRect.aRect.Top), 0x0);
                        }
                        else
                            ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpCreateFromRect(aBmp,  aRect.aRect,  Color);
                        TLMDCustomImageList ilist;
                        ilist = ImageList;
                        ilist.ClipDraw(aBmp.Canvas, Borland.Vcl.Types.Unit.Rect(0x0, 0x0, aBmp.Width, aBmp.Height), flags, 0x0, ilist.TransparentColor(ListIndex, ImageIndex), ListIndex, ImageIndex);
                        if(!QuickDraw)
                        {
                            Borland.Vcl.Windows.Unit.SelectPalette(Canvas.Handle, aBmp.Palette, true);
                            Borland.Vcl.Windows.Unit.RealizePalette(Canvas.Handle);
                        }
                        Canvas.Draw(aRect.aRect.Left, aRect.aRect.Top, aBmp);
                    }
                    finally
                    {
                        aBmp.Free();
                    }
                    // The bitmap branch has already drawn the frame, so the direct draw below is
                    // skipped.
                    return;
                }
                if(((SilentMove) && (CheckOptimized())))
                    BackDrawArea(Canvas, aRect.aRect, Borland.Vcl.Types.Unit.Point(aRect.aRect.Left, aRect.aRect.Top), 0x0);
                else
                    FillBackground(ref aRect, this);
            }
            else
                FillBackground(ref aRect, this);
            TLMDCustomImageList aList;
            aList = ImageList;
            // Exceptions from the direct draw are swallowed, so a failed frame draw leaves the
            // background already painted and does not propagate.
            try
            {
                if(!QuickDraw)
                {
                    Borland.Vcl.Windows.Unit.SelectPalette(Canvas.Handle, aList.Palette(ListIndex), true);
                    Borland.Vcl.Windows.Unit.RealizePalette(Canvas.Handle);
                }
                aList.ClipDraw(Canvas, aRect.aRect, flags, Borland.Vcl.Windows.Unit.MakeLong((ushort)Left, (ushort)Top), aList.TransparentColor(ListIndex, ImageIndex), ListIndex, ImageIndex);
            }
            catch(System.Exception)
            {
            }
        }
    }
}
    /// <summary>
    /// Defaults: looping at 200 ms, one repetition, Play may show a hidden control, off-screen
    /// bitmap drawing, normal timer. ActivateTimer creates that timer now, so EnableTimer always
    /// has an object to work on.
    /// </summary>
    public TLMDAniCtrl(System.ComponentModel.Component AOwner)
        : base( AOwner)
{
    DisableTransMode();
    FAniStyle = TLMDAnimationStyle.asLoop;
    FCounter = 0x0;
    FRepeat = 0x1;
    FPlaying = false;
    FMakeVisible = true;
    FInterval = (TLMDTimerInterval)200;
    FForceTransparent = true;
    FUseBitmap = true;
    FRestore = false;
    FBack = null;
    FThreadPriority = Borland.Vcl.Classes.TThreadPriority.tpNormal;
    FTimerMode = ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode.tmNormal;
    ActivateTimer();
}
    /// <summary>
    /// The Disposed_ guard makes repeated calls no-ops. Stop runs before the timer is freed,
    /// because it disables that timer.
    /// </summary>
    public override void Destroy()
{
    if(!Disposed_)
    {
        this.Stop();
        DeActivateTimer(FTimerMode);
        if(FBack != null)
            FBack.Free();
        base.Destroy();
        Disposed_ = true;
    }
}
    /// <summary>
    /// While transparent, every invalidation also marks the background for re-capture in the next
    /// Paint.
    /// </summary>
    public override void Invalidate()
{
    base.Invalidate();
    if(Transparent)
        FRestore = true;
}
    /// <summary>
    /// Transparent and SilentMove controls show what lies behind them, so a change behind them
    /// forces a full repaint.
    /// </summary>
    public override void BackUpdate()
{
    if(((Transparent) || ((SilentMove))))
        this.Invalidate();
}
    /// <summary>
    /// Ignored while loading or when there is no frame to show. A running animation is restarted
    /// from its first frame.
    /// </summary>
    public void Play()
{
    if(!this.ComponentState.Contains(Borland.Vcl.Classes.TComponentState.csLoading))
        if(!GetEmpty())
    {
        if(FPlaying)
            this.Stop();
        // The else pairs with the inner if: a hidden control returns when MakeVisible is off, and
        // is shown otherwise.
        if(!Visible)
            if(!FMakeVisible)
            return;
        else
            Visible = true;
        FForward = !FReverse;
        FCounter = 0x0;
        SetImageIndex(GetFirstFrame());
        FPlaying = true;
        if(FOnStart != null)
            FOnStart.Invoke(this);
        // The first frame is painted at once, firing OnAnimate, and only then is the timer
        // enabled, so the first tick already moves to the second frame.
        PaintImage(true);
        EnableTimer(true);
    }
}
    /// <summary>
    /// Does nothing unless playing. At design time the animation is halted without hiding,
    /// rewinding or firing OnStop.
    /// </summary>
    public void Stop()
{
    if(FPlaying)
    {
        EnableTimer(false);
        FCounter = 0x0;
        FPlaying = false;
        if(!this.ComponentState.Contains(Borland.Vcl.Classes.TComponentState.csDesigning))
        {
            switch(FAniStyle)
            {
                // Hide styles make the control invisible, except during destruction.
                case ZALNETOR.Vcl.ZALNETORAniCtrl.TLMDAnimationStyle.asLoopHide:
                case ZALNETOR.Vcl.ZALNETORAniCtrl.TLMDAnimationStyle.asRepeatHide:
                {
                    if(!this.ComponentState.Contains(Borland.Vcl.Classes.TComponentState.csDestroying))
                        Visible = false;
                  break;
                }

                // These styles rewind to the first frame. Any other style, such as asRepeat, keeps
                // showing the frame it stopped on.
                case ZALNETOR.Vcl.ZALNETORAniCtrl.TLMDAnimationStyle.asLoop:
                case ZALNETOR.Vcl.ZALNETORAniCtrl.TLMDAnimationStyle.asLoopReverse:
                case ZALNETOR.Vcl.ZALNETORAniCtrl.TLMDAnimationStyle.asRepeatFirst:
                {
                    SetImageIndex(GetFirstFrame());
                    PaintImage(true);
                  break;
                }
            }
            if(FOnStop != null)
                FOnStop.Invoke(this);
        }
    }
}
    public void First()
{
    Move(GetFirstFrame());
}
    public void Last()
{
    if(!GetEmpty())
        Move(GetLastFrame());
}

    /// <summary>
    /// Steps one frame in the playback direction. Move rejects indexes outside the range, so with
    /// frames 0 to 3, Next at frame 3 does nothing.
    /// </summary>
    public void Next()
{
    if(FReverse)
        Move(ImageIndex - 1);
    else
        Move(ImageIndex + 1);
}
    public void Prev()
{
    if(FReverse)
        Move(ImageIndex + 1);
    else
        Move(ImageIndex - 1);
}
    /// <summary>
    /// Manual positioning works only while stopped and non-empty, and only within FStartFrame to
    /// FStopFrame inclusive. It paints with OnAnimate.
    /// </summary>
    public void Move( int aValue)
{
    if(((!FPlaying) && (!GetEmpty())))
    {
        if(((aValue >= FStartFrame) && (aValue <= FStopFrame)))
        {
            SetImageIndex(aValue);
            PaintImage(true);
        }
    }
}
    /// <summary>
    /// Paints the image rectangle in the control's Color with a solid brush and no outline, as the
    /// background for opaque frames.
    /// </summary>
    private static void FillBackground( ref AnimationBounds aBounds,  TLMDAniCtrl Self)
{
    Borland.Vcl.Graphics.TCanvas aCanvas;
    aCanvas = Self.Canvas;
    aCanvas.Brush.Style = Borland.Vcl.Graphics.TBrushStyle.bsSolid;
    aCanvas.Brush.Color = Self.Color;
    aCanvas.Pen.Style = Borland.Vcl.Graphics.TPenStyle.psClear;
    aCanvas.FillRect(aBounds.aRect);
}
    [System.ComponentModel.BrowsableAttribute(false)]
    public int Current
{
    get
    {
        return this.GetCurrentFrame();
    }
}
    public bool Animate
{
    get
    {
        //result section
        bool result = default(bool);
        result = FPlaying;
      return result;
    }
    set
    {
        this.SetBool(0, value);
    }
}
    /// <summary>
    /// Always returns false; it is the storage test paired with Animate.
    /// </summary>
    public bool stored_Animate()
{
    return false;
}
    [System.ComponentModel.DefaultValueAttribute((short)0)]
    [System.ComponentModel.BrowsableAttribute(true)]
    public TLMDAnimationStyle AnimationStyle
{
    get
    {
        return FAniStyle;
    }
    set
    {
        this.SetAniStyle(value);
    }
}
    [System.ComponentModel.BrowsableAttribute(true)]
    public ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel Bevel
{
    get
    {
        return base.Bevel;
    }
    set
    {
        base.Bevel = value;
    }
}
    [System.ComponentModel.DefaultValueAttribute((short)-1)]
    [System.ComponentModel.BrowsableAttribute(true)]
    public bool MakeVisible
{
    get
    {
        return FMakeVisible;
    }
    set
    {
        this.SetBool(1, value);
    }
}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.Classes.TNotifyEvent get_OnStart()
{
    return FOnStart;
}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnStart( Borland.Vcl.Classes.TNotifyEvent Value)
{
    FOnStart = Value;
}
    /// <summary>
    /// Holds a single handler: add replaces any earlier one, and remove clears it only if the same
    /// delegate is passed. OnAnimate and OnStop behave the same way.
    /// </summary>
    public event Borland.Vcl.Classes.TNotifyEvent OnStart
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add
    {
        set_OnStart(value);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove
    {
        if(System.Object.ReferenceEquals(get_OnStart(), value))
            set_OnStart(null);
    }
}
    [System.ComponentModel.DefaultValueAttribute((short)200)]
    [System.ComponentModel.BrowsableAttribute(true)]
    public ZALNETOR.Vcl.ZALNETORClass.TLMDTimerInterval Interval
{
    get
    {
        return FInterval;
    }
    set
    {
        this.SetInterval(value);
    }
}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.Classes.TNotifyEvent get_OnAnimate()
{
    return FOnAnimate;
}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnAnimate( Borland.Vcl.Classes.TNotifyEvent Value)
{
    FOnAnimate = Value;
}
    public event Borland.Vcl.Classes.TNotifyEvent OnAnimate
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add
    {
        set_OnAnimate(value);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove
    {
        if(System.Object.ReferenceEquals(get_OnAnimate(), value))
            set_OnAnimate(null);
    }
}
    /// <summary>
    /// Number of passes in asRepeat style; zero is rejected by SetRepetitions.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute((short)1)]
    [System.ComponentModel.BrowsableAttribute(true)]
    public byte Repetitions
{
    get
    {
        return FRepeat;
    }
    set
    {
        this.SetRepetitions(value);
    }
}
    [System.ComponentModel.DefaultValueAttribute((short)0)]
    [System.ComponentModel.BrowsableAttribute(true)]
    public bool Reverse
{
    get
    {
        return FReverse;
    }
    set
    {
        this.SetBool(3, value);
    }
}
    /// <summary>
    /// Setting it goes through SetStartFrame, which may also move StopFrame to keep the range
    /// ordered.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public int StartFrame
{
    get
    {
        return FStartFrame;
    }
    set
    {
        this.SetStartFrame(value);
    }
}
    [System.ComponentModel.BrowsableAttribute(true)]
    public int StopFrame
{
    get
    {
        return FStopFrame;
    }
    set
    {
        this.SetStopFrame(value);
    }
}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.Classes.TNotifyEvent get_OnStop()
{
    return FOnStop;
}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnStop( Borland.Vcl.Classes.TNotifyEvent Value)
{
    FOnStop = Value;
}
    public event Borland.Vcl.Classes.TNotifyEvent OnStop
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add
    {
        set_OnStop(value);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove
    {
        if(System.Object.ReferenceEquals(get_OnStop(), value))
            set_OnStop(null);
    }
}
    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute((short)-1)]
    public bool ForceTransparent
{
    get
    {
        return base.ForceTransparent;
    }
    set
    {
        base.ForceTransparent = value;
    }
}
    public ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList ImageList
{
    get
    {
        return base.ImageList;
    }
    set
    {
        base.ImageList = value;
    }
}
    public bool stored_ImageList()
{
    //result section
    bool result = default(bool);
    result = base.stored_ImageList();
  return result;
}
    [System.ComponentModel.DefaultValueAttribute(0)]
    [System.ComponentModel.BrowsableAttribute(true)]
    public int ListIndex
{
    get
    {
        return base.ListIndex;
    }
    set
    {
        base.ListIndex = value;
    }
}
    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute((short)0)]
    public bool SilentMove
{
    get
    {
        return base.SilentMove;
    }
    set
    {
        base.SilentMove = value;
    }
}
    [System.ComponentModel.DefaultValueAttribute((short)0)]
    [System.ComponentModel.BrowsableAttribute(true)]
    public ZALNETOR.Vcl.ZALNETORGraph.TLMDBitmapStyle Style
{
    get
    {
        return base.Style;
    }
    set
    {
        base.Style = value;
    }
}
    [System.ComponentModel.DefaultValueAttribute((short)0)]
    [System.ComponentModel.BrowsableAttribute(true)]
    public bool Transparent
{
    get
    {
        return base.Transparent;
    }
    set
    {
        base.Transparent = value;
    }
}
    /// <summary>
    /// Changing this outside loading stops the animation and rebuilds the timer object.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute((short)0)]
    [System.ComponentModel.BrowsableAttribute(true)]
    public ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode TimerMode
{
    get
    {
        return FTimerMode;
    }
    set
    {
        this.SetTimerMode(value);
    }
}
    [System.ComponentModel.DefaultValueAttribute((short)2)]
    [System.ComponentModel.BrowsableAttribute(true)]
    public Borland.Vcl.Classes.TThreadPriority ThreadPriority
{
    get
    {
        return FThreadPriority;
    }
    set
    {
        this.SetThreadPriority(value);
    }
}
    /// <summary>
    /// Chooses between composing each frame off-screen first, and drawing directly onto the canvas
    /// in PaintImage.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute((short)-1)]
    public bool UseBitmap
{
    get
    {
        return FUseBitmap;
    }
    set
    {
        this.SetBool(2, value);
    }
}
};
}
