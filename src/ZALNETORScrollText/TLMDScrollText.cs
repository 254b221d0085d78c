/*
 * Animates lines of text across a graphic control, either stacked as a marquee or joined into one
 * ticker line. A timer, chosen by TimerMode, calls GetTimer at each interval; GetTimer advances
 * FCurrent and repaints through PaintImage. PaintImage maps FCurrent/FSteps to a text offset,
 * renders into an offscreen bitmap and copies it onto the canvas. CalculateDimensions keeps
 * TextWidth, TextHeight and LineHeight in line with the lines and fonts, while Paint sizes the
 * bitmap from the bevel and, when transparent, captures the background into FBack. Execute starts
 * scrolling and Stop ends it; the setters for direction, interval, steps, style, mode, timer mode
 * and transparency call Stop first, so a new value takes effect from a stopped state.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.TypInfo;
using System.Runtime.CompilerServices;
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace ZALNETOR.Vcl.ZALNETORScrollText {
  using Graphics = Borland.Vcl.Graphics;
  using Controls = Borland.Vcl.Controls;
  using Types = Borland.Vcl.Types;
  using Menus = Borland.Vcl.Menus;
  using Messages = Borland.Vcl.Messages;
public class TLMDScrollText : ZALNETOR.Vcl.ZALNETORGraphicControl.TLMDGraphicControl {
  /// <summary>
  /// Class factory for the component framework: CreateInstance builds a TLMDScrollText for the
  /// given owner, and FInstanceTypeHandle records which type the factory produces.
  /// </summary>
  public class ScrollTextFactory : Borland.Delphi.System.ComponentClass
  {
      public static ScrollTextFactory Instance;

      public ScrollTextFactory()
      {
          FInstanceTypeHandle = typeof(TLMDScrollText).TypeHandle;
      }

      /// <summary>
      /// Creates the shared Instance and forces the control's own static constructor to run before
      /// the factory is first used.
      /// </summary>
      static ScrollTextFactory()
      {
          Instance = new ScrollTextFactory();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDScrollText).TypeHandle);
      }

      public override object CreateInstance(System.ComponentModel.Component AOwner)
      {
          return new TLMDScrollText(AOwner);
      }
  }

  /// <summary>
  /// 3D caption settings used both to measure and to draw the text; its OnChange is routed to
  /// GetChange.
  /// </summary>
  internal ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption FFont3D;
  /// <summary>
  /// Timer for the modes other than normal and global; FTimerID serves those two, and ActivateTimer
  /// creates only the one that matches FTimerMode.
  /// </summary>
  internal ZALNETOR.Vcl.ZALNETORTimer.TLMDHiTimer FTimer;

    /// <summary>
    /// Bit masks tested against the component state: loading, destroying and design time.
    /// </summary>
    const int csLoading = 1;
    const int csDestroying = 8;
    const int csDesigning = 16;
    internal TAlignment FAlignment;
    /// <summary>
    /// Captured background for transparent mode, filled by Paint whenever FRestore is set.
    /// </summary>
    internal Graphics.TBitmap FBack;
    internal TLMDScrollDirection FDirection;
    internal ZALNETOR.Vcl.ZALNETORClass.TLMDTimerInterval FInterval;
    internal  TStringList FLines;
    /// <summary>
    /// FMakeVisible lets Execute show a hidden control; FRestore asks the next Paint to recapture
    /// the background; FScroll is true while an animation runs.
    /// </summary>
    internal bool FMakeVisible, FRestore, FScroll;
    internal TLMDScrollStyle FStyle;
    internal TLMDScrollMode FMode;
    internal ZALNETOR.Vcl.ZALNETORClass.TLMDTimer FTimerID;
    internal bool FTransparent;
    /// <summary>
    /// BitmapWidth and BitmapHeight are the inner area left by the bevel and are set in Paint;
    /// TextWidth, TextHeight and LineHeight come from CalculateDimensions; FCurrent is the current
    /// step, counting from 0 towards FSteps.
    /// </summary>
    internal int FSteps, BitmapWidth, BitmapHeight, TextHeight, TextWidth, LineHeight, FCurrent;
    /// <summary>
    /// Centring offset of the text block inside the bitmap, recomputed on each PaintImage.
    /// </summary>
    internal Types.TPoint pos;
    internal TNotifyEvent FOnScrollStart, FOnScroll, FOnScrollEnd;
    internal ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode FTimerMode;
    internal TThreadPriority FThreadPriority;
    /// <summary>
    /// The value is only stored here; EnableTimer copies it into the non-global timer the next time
    /// that timer is enabled.
    /// </summary>
    internal void SetThreadPriority( TThreadPriority aValue) {
      if( aValue!=FThreadPriority) FThreadPriority = aValue;
    }
    internal void SetTimerMode( ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode aValue) {
      // While loading, only the value is stored and Loaded rebuilds the timer later. Otherwise the
      // animation is stopped and the old mode's timer is freed before FTimerMode changes, because
      // DeActivateTimer needs the old mode to know which timer object to free.
      if( FTimerMode!=aValue) if( ((int)TComponentHelper.get_ComponentState(this) & csLoading) != 0)  FTimerMode = aValue; else {
        Stop();
        DeActivateTimer( FTimerMode);
        FTimerMode = aValue;
        ActivateTimer();
      } ;
    }
    internal void SetAlignment( TAlignment aValue) {
      if( aValue!=FAlignment) {
        FAlignment = aValue;
        // Alignment is applied only by AlignSegment during marquee painting; while scrolling, the
        // next tick repaints anyway, so only a stopped control is invalidated.
        if(  !(FScroll))  InvalidateControl();
      } ;
    }
    /// <summary>
    /// Shared setter for three flags, chosen by index: 0 is MakeVisible, 1 is Scroll and 2 is
    /// Transparent.
    /// </summary>
    internal void SetBool( int index,  bool aValue) {
      switch( index) {
        case 0:
          FMakeVisible = aValue;
          break;
        case 1:
          // Setting Scroll to true starts from step 0 through Execute; setting it to false stops
          // the animation and, at design time, repaints so the stopped frame shows.
          if( aValue!=FScroll)  if( aValue)  Execute(); else {
            Stop();
            if( ((int)TComponentHelper.get_ComponentState(this) & csDesigning) != 0)  InvalidateControl();
          } ;
          break;
        case 2:
          if( aValue!=FTransparent) {
            FTransparent = aValue;
            base.Transparent = FTransparent;
            Stop();
            // Turning transparency on marks the background for recapture on the next Paint;
            // turning it off shrinks FBack to zero size and makes it dormant.
            if( FTransparent)  FRestore = true; else {
              FBack.Width = 0;
              FBack.Height = 0;
              FBack.Dormant();
            } ;
            InvalidateControl();
          } ;
          break;
      } ;
    }
    internal void SetDirection( TLMDScrollDirection aValue) {
      if( FDirection!=aValue) {
        Stop();
        FDirection = aValue;
      } ;
    }
    /// <summary>
    /// Copies the settings into the owned FFont3D instead of swapping the reference, so the object
    /// carrying the GetChange hook stays in place.
    /// </summary>
    internal void SetFont3D(  ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption aValue) {
      FFont3D.Assign((MarshalByRefObject)aValue);
    }
    internal void SetInterval( ZALNETOR.Vcl.ZALNETORClass.TLMDTimerInterval aValue) {
      if( aValue!=FInterval) if( ((int)TComponentHelper.get_ComponentState(this) & csLoading) != 0)  FInterval = aValue; else {
        Stop();
        FInterval = aValue;
      } ;
    }
    /// <summary>
    /// Copies the strings into the owned list, which keeps the instance whose OnChange is hooked to
    /// GetChange.
    /// </summary>
    internal void SetLines(  TStringList aValue) {
      FLines.Assign((MarshalByRefObject)aValue);
    }
    /// <summary>
    /// Zero or negative step counts are ignored, which keeps the divisor of FCurrent/FSteps in
    /// PaintImage above zero.
    /// </summary>
    internal void SetSteps( int aValue) {
      if( FSteps!=aValue && aValue>0) {
        Stop();
        FSteps = aValue;
      } ;
    }
    internal void SetStyle( TLMDScrollStyle aValue) {
      if( aValue!=FStyle) {
        Stop();
        FStyle = aValue;
      } ;
    }
    internal void SetMode( TLMDScrollMode aValue) {
      if( aValue!=FMode) {
        Stop();
        FMode = aValue;
      } ;
    }
    /// <summary>
    /// Timer callback. Each tick advances one step and repaints; once FCurrent passes FSteps, a
    /// loop restarts at step 0, a reverse loop flips direction through Reverse, and any other style
    /// stops. With FSteps at 100, the end is detected on the tick that makes FCurrent 101.
    /// </summary>
    internal void GetTimer(  object Sender) {
      if( FScroll) {
        FCurrent++;
        PaintImage();
        if( FCurrent>FSteps) switch( FStyle) {
          case  TLMDScrollStyle.ssLoop:
            FCurrent = 0;
            break;
          case  TLMDScrollStyle.ssLoopReverse:
            Reverse();
            break;
          default:
            Stop();
            break;
        } ;
      } ;
    }
    /// <summary>
    /// Builds the timer for the current mode. Normal and global modes use a TLMDTimer whose last
    /// argument says whether it is the global one; the other modes use a TLMDHiTimer owned by this
    /// control, which runs on a thread only in threaded mode. EnableTimer later sets its interval
    /// and enabled state.
    /// </summary>
    internal void ActivateTimer() {
      switch( FTimerMode) {
        case ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode.tmNormal:
        case ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode.tmGlobalTimer:
          FTimerID = new ZALNETOR.Vcl.ZALNETORClass.TLMDTimer(((ushort)(FInterval)), GetTimer, false, FTimerMode==ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode.tmGlobalTimer);
          break;
        default:
          FTimer = new ZALNETOR.Vcl.ZALNETORTimer.TLMDHiTimer(this);
          FTimer.set_OnTimer(GetTimer);
          FTimer.UseThread = FTimerMode==ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode.tmThreaded;
          break;
      } ;
    }
    /// <summary>
    /// Frees the timer that belongs to the given mode, which can differ from FTimerMode, and clears
    /// the matching field.
    /// </summary>
    internal void DeActivateTimer( ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode aValue) {
      object timer = default( object);
      switch( aValue) {
        case ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode.tmNormal:
        case ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode.tmGlobalTimer:
          if( FTimerID==null) return;
          timer = ((object)(FTimerID));
          // FreeAndNil takes an object reference by ref, so the timer passes through a local
          // variable and the cleared value is copied back into FTimerID.
          Borland.Vcl.SysUtils.Unit.FreeAndNil(ref timer );
          FTimerID = timer as ZALNETOR.Vcl.ZALNETORClass.TLMDTimer;
          break;
        default:
          if( FTimer!=null)  FTimer.Free();
          FTimer = null;
          break;
      } ;
    }
    /// <summary>
    /// Applies FInterval, narrowed to ushort, and for the non-global timer also FThreadPriority,
    /// just before enabling; changes made while stopped therefore take effect on the next start.
    /// </summary>
    internal void EnableTimer( bool aValue) {
      switch( FTimerMode) {
        case ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode.tmNormal:
        case ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode.tmGlobalTimer:
          if( aValue)  FTimerID.Interval = ((ushort)(FInterval));
          FTimerID.Enabled = aValue;
          break;
        default:
          if( aValue) {
            FTimer.Interval = ((ushort)(FInterval));
            FTimer.ThreadPriority = FThreadPriority;
          } ;
          FTimer.Enabled = aValue;
          break;
      } ;
    }
    /// <summary>
    /// After the base handling, passing Font to GetChange makes the text dimensions be recomputed.
    /// </summary>
    [MessageMethod( 45070)]
    public virtual void CMFontChanged(  ref  Messages.TMessage Message) {
      base.CMFontChanged( ref Message);
      GetChange((object)Font);
    }
    /// <summary>
    /// Joins all lines into one ticker string, each line followed by a space: lines "A" and "B"
    /// give "A B ". With no lines the result is empty.
    /// </summary>
    protected internal string GetAsTickerText() {
      var Result =  "";
      for( int i = 0; i < FLines.Count; i++)
        Result = Result + FLines.get_Strings(i) + ' ';
      return Result;
    }
    /// <summary>
    /// A change of bounds drops the background effect buffer and, when transparent, schedules a new
    /// background capture, since both depend on the size and position.
    /// </summary>
    protected internal override void BoundsChange( ZALNETOR.Vcl.ZALNETORBase.TLMDBoundsChangeStates State) {
      base.BoundsChange( State);
      BackFX.DestroyBuffer();
      if( FTransparent)  FRestore = true;
    }
    /// <summary>
    /// Does nothing while loading; Loaded calls it once loading is done. In marquee mode the lines
    /// stack, so three lines of height 16 give a TextHeight of 48, and TextWidth is the widest
    /// line. In ticker mode the height is one line and the width is that of the joined ticker
    /// string.
    /// </summary>
    protected internal void CalculateDimensions() {
      int w =  0;
      if( ((int)TComponentHelper.get_ComponentState(this) & csLoading) == 0 ) {
        LineHeight = ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORGet3DTextHeight(FFont3D, Font);
        TextHeight = LineHeight * FLines.Count;
        TextWidth = 0;
        switch( FMode) {
          case  TLMDScrollMode.smTicker:
            w = ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORGet3DTextWidth(GetAsTickerText(), FFont3D, Font);
            TextHeight = LineHeight;
            if( w>TextWidth)  TextWidth = w;
            break;
          case  TLMDScrollMode.smMarquee:
            for( int i = 0; i < FLines.Count; i++) {
              w = ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORGet3DTextWidth(FLines.get_Strings(i), FFont3D, Font);
              if( w>TextWidth)  TextWidth = w;
            } ;
            break;
        } ;
      } ;
    }
    /// <summary>
    /// Recalculates the dimensions only when the sender is the font, the 3D caption or the line
    /// list, then lets the base class react; nothing happens during loading.
    /// </summary>
    protected internal override void GetChange(  object Sender) {
      if( ((int)TComponentHelper.get_ComponentState(this) & csLoading) == 0 ) {
        if( Object.Equals(Sender, Font) || Object.Equals(Sender, FFont3D) || Object.Equals(Sender, FLines))  CalculateDimensions();
        base.GetChange(Sender);
      } ;
    }
    /// <summary>
    /// The control counts as empty when it has no lines, and ExecuteEnh will not start in that
    /// case.
    /// </summary>
    protected internal override bool GetEmpty() {
      return FLines.Count==0;
    }
    /// <summary>
    /// The constructor always creates a normal-mode timer, and SetTimerMode only stores the value
    /// while loading. A different streamed mode is therefore applied here by freeing that timer and
    /// building the right one. Dimensions are computed last, once all properties have been read.
    /// </summary>
    protected internal override void Loaded() {
      base.Loaded();
      if(  FTimerMode != ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode.tmNormal ) {
        DeActivateTimer(ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode.tmNormal);
        ActivateTimer();
      } ;
      CalculateDimensions();
    }
    protected internal override void Paint() {
      Types.TRect r = new Types.TRect();
      // Skips painting while loading and guards against re-entry through the Painting flag, which
      // the finally block always clears.
      if( ((int)TComponentHelper.get_ComponentState(this) & csLoading) != 0) return;
      if( Painting) return;
      Painting = true;
      try {
        // The bevel is drawn first and returns the inner rectangle, whose size becomes the
        // offscreen bitmap size used by PaintImage.
        r = Bevel.PaintBevel(this.Canvas, this.GetClientRect(), false);
        BitmapWidth = r.Right - r.Left;
        BitmapHeight = r.Bottom - r.Top;
        // A pending transparent background is captured once. It comes from the parent's drawing
        // when CheckOptimized allows, and otherwise from the screen pixels under the inner
        // rectangle. FRestore then stays cleared until something sets it again.
        if( FRestore && FTransparent) {
          if( CheckOptimized()) {
            FBack.Width = Width;
            FBack.Height = Height;
            BackDrawArea(FBack.Canvas, base.ClientRect, Types.Unit.Point(0, 0), 0);
          } else  ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpFromDesktop(FBack, GetScreenRect(r));
          FRestore = false;
        } ;
        PaintImage();
        // At design time, a stopped control with no bevel gets a dashed frame so its bounds stay
        // visible.
        if( ((int)TComponentHelper.get_ComponentState(this) & csDesigning) != 0 &&  !(FScroll) && BevelExt()==0)  DrawDashedFrame();
      }
      finally { Painting = false;}
    }
    /// <summary>
    /// Renders one frame into a new 24-bit bitmap: first the background (the captured FBack or a
    /// solid fill of Color), then the background effect, then the text at an offset derived from
    /// FCurrent/FSteps. The bitmap is copied inside the bevel and is always freed.
    /// </summary>
    protected internal void  PaintImage() {
      ScrollTextItem item = new ScrollTextItem();
      item.TextBitmap = new Graphics.TBitmap();
      try {
        item.TextBitmap.Width = BitmapWidth;
        item.TextBitmap.Height = BitmapHeight;
        item.TextBitmap.PixelFormat = Graphics.TPixelFormat.pf24bit;
        item.TextBitmap.Canvas.Font = Font;
        if( FTransparent)  item.TextBitmap.Canvas.Draw(0, 0, FBack); else {
          Graphics.TCanvas canvas = item.TextBitmap.Canvas;
          canvas.Brush.Color = Color;
          canvas.Brush.Style = Graphics.TBrushStyle.bsSolid;
          canvas.Pen.Style = Graphics.TPenStyle.psClear;
          canvas.FillRect(Types.Unit.Rect(0, 0, item.TextBitmap.Width, item.TextBitmap.Height));
        } ;
        BackFX.Draw(item.TextBitmap);
        string segment;
        Types.TRect clip;
        Types.TPoint origin = Types.Unit.Point(0, 0);
        // Centres the text block when it fits: a BitmapWidth of 200 and a TextWidth of 120 give
        // pos.X 40, and wider text starts at 0.
        if( TextWidth>BitmapWidth)  pos.X = 0; else pos.X = (BitmapWidth - TextWidth) / 2;
        if( TextHeight>BitmapHeight)  pos.Y = 0; else pos.Y = (BitmapHeight - TextHeight) / 2;
        // The text travels a distance equal to its size plus the bitmap size, so it enters fully
        // from one edge and leaves fully past the other. Bottom to top, with BitmapHeight 20 and
        // TextHeight 40, fraction 0 gives origin.Y = 60 - 40 = 20, just below the area, and
        // fraction 1 gives -40, just above it.
        double fraction = FCurrent / (double)(FSteps);
        switch( FDirection) {
          case  TLMDScrollDirection.sdBottomToTop:
            origin = Types.Unit.Point(pos.X, ((int)(Math.Round((TextHeight + BitmapHeight) * (1 - fraction))) - TextHeight));
            break;
          case  TLMDScrollDirection.sdLeftToRight:
            origin = Types.Unit.Point(((int)(Math.Round((TextWidth + BitmapWidth) * fraction)) - TextWidth), pos.Y);
            break;
          case  TLMDScrollDirection.sdRightToLeft:
            origin = Types.Unit.Point(((int)(Math.Round((TextWidth + BitmapWidth) * (1 - fraction))) - TextWidth), pos.Y);
            break;
          case  TLMDScrollDirection.sdTopToBottom:
            origin = Types.Unit.Point(pos.X, ((int)(Math.Round((TextHeight + BitmapHeight) * fraction)) - TextHeight));
            break;
        } ;
        // Whole bitmap area, used to skip marquee lines that lie completely outside it.
        Types.TRect r =  Types.Unit.Rect(0, 0, BitmapWidth, BitmapHeight);
        item.bold = false;
        switch( FMode) {
          case  TLMDScrollMode.smTicker:
            // Ticker text moving vertically spans the full bitmap width; moving horizontally, its
            // rectangle follows origin.X and is as wide as the text.
            if( FDirection==TLMDScrollDirection.sdBottomToTop || FDirection==TLMDScrollDirection.sdTopToBottom) item.aRect = Types.Unit.Rect(0, origin.Y, BitmapWidth, origin.Y + LineHeight);
            else item.aRect = Types.Unit.Rect(origin.X, origin.Y, origin.X + TextWidth, origin.Y + LineHeight);
            item.TextBitmap.Canvas.Brush.Color = Color;
            item.TextBitmap.Canvas.Font.Color = Font.Color;
            item.Text = GetAsTickerText();
            item.hRect = item.aRect;
            // Draws the text run by run: each run is drawn at hRect and measured with the same
            // font, and the next run starts where the measured one ended, so bold and normal runs
            // sit side by side.
            segment = NextSegment(this, ref item);
            while( !string.IsNullOrEmpty(segment)) {
              ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextExt(item.TextBitmap.Canvas, segment, FFont3D, item.hRect, 2080, (ZALNETOR.Vcl.ZALNETORGraph.TLMDDrawTextStyles)((ushort)(1 << (base.Enabled ? 1 : 0)) | (0 << 2) | (0 << 6) | (2 << 4) | (0 << 8)), IntPtr.Zero);
              ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextCalc(segment, FFont3D,  ref item.hRect, item.TextBitmap.Canvas.Font, false, false, 0, 0);
              item.hRect.Left = item.hRect.Right;
              item.hRect.Right = item.aRect.Right;
              segment = NextSegment(this, ref item);
            } ;
            break;
          case  TLMDScrollMode.smMarquee:
            // Each line gets its own rectangle one LineHeight below the previous one. Lines
            // outside the bitmap are not drawn but still pass through DrawRemainder, so a bold tag
            // left open in them carries over to the next line.
            for( int i = 0; i < FLines.Count; i++) {
              if( FDirection==TLMDScrollDirection.sdBottomToTop || FDirection==TLMDScrollDirection.sdTopToBottom) item.aRect = Types.Unit.Rect(0, origin.Y, BitmapWidth, origin.Y + LineHeight);
              else item.aRect = Types.Unit.Rect(origin.X, origin.Y, origin.X + TextWidth, origin.Y + LineHeight);
              if( Types.Unit.IntersectRect( out clip, item.aRect, r)) {
                item.TextBitmap.Canvas.Brush.Color = Color;
                item.TextBitmap.Canvas.Font.Color = Font.Color;
                item.Text = FLines.get_Strings(i);
                item.hRect = item.aRect;
                // AlignSegment places the start of hRect from the measured line width and
                // Alignment without consuming the text, so drawing begins at the aligned position.
                AlignSegment(this, ref item);
                segment = NextSegment(this, ref item);
                while( !string.IsNullOrEmpty(segment)) {
                  ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextExt(item.TextBitmap.Canvas, segment, FFont3D, item.hRect, 2080, (ZALNETOR.Vcl.ZALNETORGraph.TLMDDrawTextStyles)((ushort)(1 << (base.Enabled ? 1 : 0)) | (0 << 2) | (0 << 6) | (2 << 4) | (0 << 8)), IntPtr.Zero);
                  ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextCalc(segment, FFont3D,  ref item.hRect, item.TextBitmap.Canvas.Font, false, false, 0, 0);
                  item.hRect.Left = item.hRect.Right;
                  item.hRect.Right = item.aRect.Right;
                  segment = NextSegment(this, ref item);
                } ;
              } else DrawRemainder(this, ref item, FLines.get_Strings(i));
              origin.Y = origin.Y + LineHeight;
            } ;
            break;
        } ;
        // OnScroll fires once per rendered frame, before the frame is copied to the screen.
        if( FOnScroll!=null) FOnScroll(this);
        // Copies the frame into the control's canvas, inset by the bevel width on every side.
        base.Canvas.CopyRect(Types.Unit.Rect(BevelExt(), BevelExt(), base.Width - BevelExt(), base.Height - BevelExt()), item.TextBitmap.Canvas, item.TextBitmap.Canvas.ClipRect);
      }
      finally { item.TextBitmap.Free();}
    }
    /// <summary>
    /// Starts with one line holding the class name, centred, moving bottom to top and looping, with
    /// 100 steps at interval 100, a size of 200 by 20, not scrolling and opaque. Edits to the lines
    /// and the 3D caption go to GetChange, and a normal-mode timer is created right away.
    /// </summary>
    public TLMDScrollText(Component AOwner) : base(AOwner) {
      DisableTransMode();
      FLines = new TStringList();
      FLines.Add(GetType().Name);
      FLines.OnChange = GetChange;
      FFont3D = new ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption();
      FFont3D.set_OnChange(GetChange);
      FAlignment = TAlignment.taCenter;
      FDirection = TLMDScrollDirection.sdBottomToTop;
      FInterval = ((ZALNETOR.Vcl.ZALNETORClass.TLMDTimerInterval)(100));
      FMakeVisible = true;
      FScroll = false;
      FStyle = TLMDScrollStyle.ssLoop;
      Width = 200;
      Height = 20;
      FSteps = 100;
      FCurrent = 0;
      FBack = new Graphics.TBitmap();
      FRestore = false;
      FTransparent = false;
      FThreadPriority = TThreadPriority.tpLower;
      FTimerMode = ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode.tmNormal;
      ActivateTimer();
      FMode = TLMDScrollMode.smMarquee;
    }
    /// <summary>
    /// Runs only once, guarded by Disposed_. The animation is stopped and the timer freed first,
    /// and the change handlers are detached before the objects they watch are freed.
    /// </summary>
    public override void Destroy() {
      if( !(Disposed_)) {
        Stop();
        DeActivateTimer(FTimerMode);
        FBack.Free();
        FFont3D.set_OnChange(null);
        FLines.OnChange = null;
        FFont3D.Free();
        FLines.Free();
        base.Destroy();
        Disposed_ = true;
      } ;
    }
    /// <summary>
    /// Any invalidation of a transparent control also schedules a fresh background capture.
    /// </summary>
    public override void Invalidate() {
      base.Invalidate();
      if( FTransparent)  FRestore = true;
    }
    /// <summary>
    /// Outside loading, in optimized or transparent mode, drops the captured background and the
    /// effect buffer and refreshes through GetChange(null), which skips the dimension
    /// recalculation.
    /// </summary>
    public override void BackUpdate() {
      if( ((int)TComponentHelper.get_ComponentState(this) & csLoading) == 0 ) if( CheckOptimized()  || Transparent) {
        FRestore = true;
        BackFX.DestroyBuffer();
        GetChange(null);
      } ;
    }
    public void Execute() {
      ExecuteEnh(0);
    }
    /// <summary>
    /// Ignored while loading or when there are no lines. A running animation is restarted, and a
    /// hidden control is shown only when MakeVisible allows; otherwise nothing starts. StartStep
    /// must lie in 0..FSteps-1, so with 100 steps a start of 100 or -1 falls back to 0. The first
    /// frame is painted before the timer is enabled.
    /// </summary>
    public void ExecuteEnh( int StartStep) {
      if( ((int)TComponentHelper.get_ComponentState(this) & csLoading) == 0 )  if( !(GetEmpty()) ) {
        if( FScroll)  Stop();
        if(  !(Visible) ) {
          if( !(FMakeVisible) )  return;
          Visible = true;
        } ;
        FScroll = true;
        if( StartStep>=0 && StartStep<=FSteps - 1) FCurrent = StartStep;
        else FCurrent = 0;
        if( FOnScrollStart!=null) FOnScrollStart(this);
        PaintImage();
        EnableTimer(true);
      } ;
    }
    /// <summary>
    /// Mirrors the step and flips the direction so the text carries on from where it is. Step 30
    /// bottom to top and step 70 top to bottom both give origin.Y = (TextHeight + BitmapHeight) *
    /// 0.7 - TextHeight.
    /// </summary>
    public void Reverse() {
      FCurrent = FSteps - FCurrent;
      switch( FDirection) {
        case  TLMDScrollDirection.sdBottomToTop:
          FDirection = TLMDScrollDirection.sdTopToBottom;
          break;
        case  TLMDScrollDirection.sdLeftToRight:
          FDirection = TLMDScrollDirection.sdRightToLeft;
          break;
        case  TLMDScrollDirection.sdRightToLeft:
          FDirection = TLMDScrollDirection.sdLeftToRight;
          break;
        case  TLMDScrollDirection.sdTopToBottom:
          FDirection = TLMDScrollDirection.sdBottomToTop;
          break;
      } ;
    }
    /// <summary>
    /// Acts only while scrolling: it disables the timer, resets the step to 0 and raises OnStop,
    /// except while the component is being destroyed.
    /// </summary>
    public void Stop() {
      if( FScroll) {
        EnableTimer(false);
        FScroll = false;
        FCurrent = 0;
        if( ((int)TComponentHelper.get_ComponentState(this) & csDestroying) == 0 && FOnScrollEnd!=null) FOnScrollEnd(this);
      } ;
    }
    [Browsable(false)]
    public int Step {
      get {
        return FCurrent;
      } 
    }
    [ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
    [Browsable(true)]
    public string About {
      [return: ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
      get {
        return base.About;
      } 
      [param: ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
      set {
        base.About = value;
      } 
    }
    [Browsable(true)]
    [DefaultValue( (short)(2))]
    public TAlignment Alignment {
      get {
        return FAlignment;
      } 
      set {
        SetAlignment(value);
      } 
    }
    [Browsable(true)]
    [DefaultValue( (short)(0))]
    public TLMDScrollDirection Direction {
      get {
        return FDirection;
      } 
      set {
        SetDirection(value);
      } 
    }
    [Browsable(true)]
    public ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption Font3D {
      get {
        return FFont3D;
      } 
      set {
        SetFont3D(value);
      } 
    }
    [Browsable(true)]
    [DefaultValue( (short)(100))]
    public ZALNETOR.Vcl.ZALNETORClass.TLMDTimerInterval Interval {
      get {
        return FInterval;
      } 
      set {
        SetInterval(value);
      } 
    }
    [Browsable(true)]
    public  TStringList Lines {
      get {
        return FLines;
      } 
      set {
        SetLines(value);
      } 
    }
    [DefaultValue( (short)(-1))]
    [Browsable(true)]
    public bool MakeVisible {
      get {
        return FMakeVisible;
      } 
      set {
        SetBool(0, value);
      } 
    }
    /// <summary>
    /// Starts or stops the animation through SetBool; stored_Scroll returns false, so the running
    /// state is reported as not stored.
    /// </summary>
    public bool Scroll {
      get {
        return FScroll;
      } 
      set {
        SetBool(1, value);
      } 
    }
    public bool stored_Scroll() {
      return false;
    }
    [DefaultValue( (short)(0))]
    [Browsable(true)]
    public TLMDScrollStyle ScrollStyle {
      get {
        return FStyle;
      } 
      set {
        SetStyle(value);
      } 
    }
    [Browsable(true)]
    [DefaultValue( (short)(0))]
    public TLMDScrollMode ScrollMode {
      get {
        return FMode;
      } 
      set {
        SetMode(value);
      } 
    }
    [Browsable(true)]
    [DefaultValue( 100)]
    public int Steps {
      get {
        return FSteps;
      } 
      set {
        SetSteps(value);
      } 
    }
    [DefaultValue( (short)(0))]
    [Browsable(true)]
    public bool Transparent {
      get {
        return FTransparent;
      } 
      set {
        SetBool(2, value);
      } 
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnStart() {
      return FOnScrollStart;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnStart( TNotifyEvent Value) {
      FOnScrollStart = Value;
    }
    /// <summary>
    /// Each of these events holds a single handler. Adding one replaces any existing handler, and
    /// removing clears it only when the same handler is passed; OnScroll and OnStop behave the same
    /// way.
    /// </summary>
    public event TNotifyEvent OnStart {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add {
        set_OnStart(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove {
        if( (object)get_OnStart() == (object)value) set_OnStart(null);
      }
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnScroll() {
      return FOnScroll;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnScroll( TNotifyEvent Value) {
      FOnScroll = Value;
    }
    public event TNotifyEvent OnScroll {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add {
        set_OnScroll(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove {
        if( (object)get_OnScroll() == (object)value) set_OnScroll(null);
      }
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnStop() {
      return FOnScrollEnd;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnStop( TNotifyEvent Value) {
      FOnScrollEnd = Value;
    }
    public event TNotifyEvent OnStop {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add {
        set_OnStop(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove {
        if( (object)get_OnStop() == (object)value) set_OnStop(null);
      }
    }
    [DefaultValue( (short)(0))]
    [Browsable(true)]
    public ZALNETOR.Vcl.ZALNETORClass.TLMDTimerMode TimerMode {
      get {
        return FTimerMode;
      } 
      set {
        SetTimerMode(value);
      } 
    }
    [DefaultValue( (short)(2))]
    [Browsable(true)]
    public TThreadPriority ThreadPriority {
      get {
        return FThreadPriority;
      } 
      set {
        SetThreadPriority(value);
      } 
    }
    [Browsable(true)]
    [DefaultValue( (short)(0))]
    public Controls.TAlign Align {
      get {
        return base.Align;
      } 
      set {
        base.Align = value;
      } 
    }
    [Browsable(true)]
    public ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel Bevel {
      get {
        return base.Bevel;
      } 
      set {
        base.Bevel = value;
      } 
    }
    public new Graphics.TColor Color {
      get {
        return base.Color;
      } 
      set {
        base.Color = value;
      } 
    }
    public bool stored_Color() {
      return base.stored_Color();
    }
    [Browsable(true)]
    [DefaultValue( (short)(-12))]
    public Controls.TCursor DragCursor {
      get {
        return base.DragCursor;
      } 
      set {
        base.DragCursor = value;
      } 
    }
    [DefaultValue( (short)(0))]
    [Browsable(true)]
    public Controls.TDragMode DragMode {
      get {
        return base.DragMode;
      } 
      set {
        base.DragMode = value;
      } 
    }
    public new Graphics.TFont Font {
      get {
        return base.Font;
      } 
      set {
        base.Font = value;
      } 
    }
    public bool stored_Font() {
      return base.stored_Font();
    }
    [DefaultValue( (short)(-1))]
    [Browsable(true)]
    public bool ParentColor {
      get {
        return base.ParentColor;
      } 
      set {
        base.ParentColor = value;
      } 
    }
    [DefaultValue( (short)(-1))]
    [Browsable(true)]
    public bool ParentShowHint {
      get {
        return base.ParentShowHint;
      } 
      set {
        base.ParentShowHint = value;
      } 
    }
    [Browsable(true)]
    public Menus.TPopupMenu PopupMenu {
      get {
        return base.PopupMenu;
      } 
      set {
        base.PopupMenu = value;
      } 
    }
    public new bool ShowHint {
      get {
        return base.ShowHint;
      } 
      set {
        base.ShowHint = value;
      } 
    }
    public bool stored_ShowHint() {
      return base.stored_ShowHint();
    }
    public new bool Visible {
      get {
        return base.Visible;
      } 
      set {
        base.Visible = value;
      } 
    }
    public bool stored_Visible() {
      return base.stored_Visible();
    }
    /// <summary>
    /// These accessors pass straight through to the base control's events.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnClick() {
      return base.OnClick;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnClick( TNotifyEvent Value) {
      base.OnClick = Value;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public bool stored_OnClick() {
      return base.stored_OnClick();
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnDblClick() {
      return base.OnDblClick;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDblClick( TNotifyEvent Value) {
      base.OnDblClick = Value;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public Controls.TDragDropEvent get_OnDragDrop() {
      return base.OnDragDrop;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDragDrop( Controls.TDragDropEvent Value) {
      base.OnDragDrop = Value;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public Controls.TDragOverEvent get_OnDragOver() {
      return base.OnDragOver;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDragOver( Controls.TDragOverEvent Value) {
      base.OnDragOver = Value;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public Controls.TEndDragEvent get_OnEndDrag() {
      return base.OnEndDrag;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnEndDrag( Controls.TEndDragEvent Value) {
      base.OnEndDrag = Value;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public Controls.TMouseEvent get_OnMouseDown() {
      return base.OnMouseDown;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnMouseDown( Controls.TMouseEvent Value) {
      base.OnMouseDown = Value;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public Controls.TMouseMoveEvent get_OnMouseMove() {
      return base.OnMouseMove;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnMouseMove( Controls.TMouseMoveEvent Value) {
      base.OnMouseMove = Value;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public Controls.TMouseEvent get_OnMouseUp() {
      return base.OnMouseUp;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnMouseUp( Controls.TMouseEvent Value) {
      base.OnMouseUp = Value;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public Controls.TStartDragEvent get_OnStartDrag() {
      return base.OnStartDrag;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnStartDrag( Controls.TStartDragEvent Value) {
      base.OnStartDrag = Value;
    }
    public new Controls.TAnchors Anchors {
      get {
        return base.Anchors;
      } 
      set {
        base.Anchors = value;
      } 
    }
    public bool stored_Anchors() {
      return base.stored_Anchors();
    }
    public new TBiDiMode BiDiMode {
      get {
        return base.BiDiMode;
      } 
      set {
        base.BiDiMode = value;
      } 
    }
    public bool stored_BiDiMode() {
      return base.stored_BiDiMode();
    }
    [Browsable(true)]
    [DefaultValue( (short)(0))]
    public Controls.TDragKind DragKind {
      get {
        return base.DragKind;
      } 
      set {
        base.DragKind = value;
      } 
    }
    [Browsable(true)]
    public Controls.TSizeConstraints Constraints {
      get {
        return base.Constraints;
      } 
      [param: In]
      set {
        base.Constraints = value;
      } 
    }
    [Browsable(true)]
    [DefaultValue( (short)(-1))]
    public bool ParentBiDiMode {
      get {
        return base.ParentBiDiMode;
      } 
      set {
        base.ParentBiDiMode = value;
      } 
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public Controls.TEndDragEvent get_OnEndDock() {
      return base.OnEndDock;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnEndDock( Controls.TEndDragEvent Value) {
      base.OnEndDock = Value;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public Controls.TStartDockEvent get_OnStartDock() {
      return base.OnStartDock;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnStartDock( Controls.TStartDockEvent Value) {
      base.OnStartDock = Value;
    }
    /// <summary>
    /// Makes sure the class constructor of Unit has run before the control is used.
    /// </summary>
    static TLMDScrollText() {
      RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
    }
    /// <summary>
    /// Splits the next run of text at a &lt;b&gt; or &lt;/b&gt; tag and consumes it from a.Text.
    /// Leading tags are stripped first and only toggle a.bold, so "&lt;b&gt;Hi&lt;/b&gt; there"
    /// yields "Hi" (bold) and leaves "&lt;/b&gt; there". ZALNETORPos is 1-based and returns 0 when
    /// absent, hence the "==1" and "- 1" arithmetic. Returns an empty string once the text is used
    /// up, which callers treat as the end.
    /// </summary>
    private static string NextSegment( TLMDScrollText Self,  ref  ScrollTextItem a) {
      var Result =  "";
      int boldStart = Unit.ZALNETORPos("<b>", a.Text);
      int boldEnd = Unit.ZALNETORPos("</b>", a.Text);
      do {
        if( boldEnd==1) {
          a.bold = false;
          a.Text = a.Text.Substring(4);
        } ;
        if( boldStart==1) {
          a.bold = true;
          a.Text = a.Text.Substring(3);
        } ;
        boldStart = Unit.ZALNETORPos("<b>", a.Text);
        boldEnd = Unit.ZALNETORPos("</b>", a.Text);
      } while( boldStart==1 || boldEnd==1 );
      Result = a.Text;
      // Cuts the text before whichever tag comes first. "Hi <b>x" has boldStart 4 and no end tag,
      // so the segment is "Hi "; with no tag left, the whole rest is returned.
      if( boldStart!=0 && (boldStart<boldEnd || boldEnd==0))  Result = a.Text.Substring(0, boldStart - 1);
      else if( boldEnd!=0) Result = a.Text.Substring(0, boldEnd - 1);
      // Removes the returned run from the text so the next call continues after it.
      if( !string.IsNullOrEmpty(Result))  a.Text = a.Text.Substring(Result.Length);
      // The bitmap font's bold style follows the toggled flag, starting from the control canvas's
      // own font style.
      if( a.bold)  a.TextBitmap.Canvas.Font.Style = Self.Canvas.Font.Style | Graphics.TFontStyles.fsBold; else a.TextBitmap.Canvas.Font.Style = Self.Canvas.Font.Style & ~Graphics.TFontStyles.fsBold;
      return Result;
    }
    /// <summary>
    /// Measures a whole marquee line, run by run and with each run's bold state, to place hRect
    /// according to Alignment. The text and bold state are saved and restored, so the caller's
    /// NextSegment calls still see the full line. Centring a 120-pixel line in an aRect spanning
    /// 0..200 gives an hRect of 40..160; right alignment gives 80..200.
    /// </summary>
    private static void  AlignSegment( TLMDScrollText Self,  ref  ScrollTextItem a) {
      bool bOld = false;
      string sOld = "", st = "";
      Types.TRect r = new Types.TRect();
      bOld = a.bold;
      sOld = a.Text;
      st = NextSegment(Self,  ref a);
      r = Types.Unit.Rect(0, a.aRect.Top, 0, a.aRect.Bottom);
      a.hRect.Right = 0;
      while( !string.IsNullOrEmpty(st)) {
        ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextCalc(st, Self.FFont3D,  ref r, a.TextBitmap.Canvas.Font, false, false, 0, 0);
        a.hRect.Right = a.hRect.Right + r.Right;
        st = NextSegment(Self,  ref a);
      } ;
      switch( Self.FAlignment) {
        case  TAlignment.taLeftJustify:
          a.hRect.Left = a.aRect.Left;
          a.hRect.Right = a.hRect.Right + a.hRect.Left;
          break;
        case  TAlignment.taCenter:
          a.hRect.Left = a.aRect.Left + ((a.aRect.Right - a.aRect.Left - a.hRect.Right))/2;
          a.hRect.Right = a.hRect.Right + a.hRect.Left;
          break;
        case  TAlignment.taRightJustify:
          a.hRect.Left = a.aRect.Right - a.hRect.Right;
          a.hRect.Right = a.hRect.Right + a.hRect.Left;
          break;
      } ;
      a.Text = sOld;
      a.bold = bOld;
    }
    /// <summary>
    /// Consumes the runs of a line without drawing them, only to update the bold flag carried in
    /// the item.
    /// </summary>
    private static void  DrawRemainder( TLMDScrollText Self,  ref  ScrollTextItem a,  string Str) {
      a.Text = Str;
      do {
      } while( !string.IsNullOrEmpty(NextSegment(Self,  ref a)) );
    }
  }
}
