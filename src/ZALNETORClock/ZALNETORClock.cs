using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Controls;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Menus;
using Borland.Vcl.Math;
using Borland.Vcl.Types;
using Borland.Vcl.Messages;

using ZALNETOR.Vcl.ZALNETORObject;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETOR.Vcl.ZALNETORGraphUtils;
using ZALNETOR.Vcl.ZALNETORTimer;
using ZALNETOR.Vcl.ZALNETORAnimTimer;
using ZALNETOR.Vcl.ZALNETORCustomContainer;
using ZALNETOR.Vcl.ZALNETORCustomParentPanel;
using ZALNETOR.Vcl.ZALNETORCustomPanelFill;
using ZALNETOR.Vcl.ZALNETORCustomBevelPanel;
using ZALNETOR.Vcl.ZALNETORAboutVarDlg;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.ZALNETORCustomHint;
using ZALNETOR.Vcl.ZALNETORClockAppearance;
using ZALNETOR.Vcl.ZALNETORWave;


namespace ZALNETOR.Vcl.ZALNETORClock
{
public partial class TLMDClockHand : ZALNETORObject.TLMDObject
{
  //----------------------------------------------------------------------------
  // TLMDClockHand class constructor
  //----------------------------------------------------------------------------
  static TLMDClockHand()
  {
    // Forces the unit's static constructor to run before this class is first used.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
  }

#region Property Setters

  /// <summary>
  /// Change is raised only when the color actually differs, which keeps repeated assignments from
  /// triggering redraws.
  /// </summary>
  internal  void SetColor(TColor aColor)
  {
    if ( aColor != FColor )
    {
      FColor = aColor;
      Change();
    }
  }
  internal  void SetThickness(byte aValue)
  {
    if ( aValue != FThick )
    {
      FThick = aValue;
      Change();
    }
  }
  internal  void SetVisible(bool aBool)
  {
    if ( aBool != FVisible )
    {
      FVisible = aBool;
      Change();
    }
  }
#endregion

  //----------------------------------------------------------------------------
  // Constructors & Destructors 
  //----------------------------------------------------------------------------

  public TLMDClockHand()
  {
    // These values match the DefaultValue attributes below, which decide what gets streamed.
    FVisible = true;
    FColor = 0; 
    FThick = 2;
    FStyle = TLMDClockStyle.csWin95;
  }

  //----------------------------------------------------------------------------
  // Properties
  //----------------------------------------------------------------------------
 
  [Browsable(true)]
  [DefaultValue(0)]
  public TColor Color  { get => FColor; set => SetColor(value); }

  /// <summary>
  /// -1 is the streamed form of true, matching the constructor's default.
  /// </summary>
  [Browsable(true)]
  [DefaultValue((short)-1)]
  public bool Visible  { get => FVisible; set => SetVisible(value); }

  [Browsable(true)]
  [DefaultValue((short)2)]
  public byte Thickness  { get => FThick; set => SetThickness(value); }

  [ComVisible(false)]
  [CLSCompliant(false)]
  public partial class ClockHandFactory : ZALNETORObject.TLMDObject.ClassInfo2
  {
    public ClockHandFactory()
    {
      FInstanceTypeHandle = typeof (TLMDClockHand).TypeHandle;
      FClassParent = ZALNETORObject.TLMDObject.ClassInfo2.Instance;
    }

    static ClockHandFactory()
    {
      Instance = new TLMDClockHand.ClockHandFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TLMDClockHand).TypeHandle);
    }

    public override Object CreateInstance() {return new TLMDClockHand();}
  }
}

}
namespace ZALNETOR.Vcl.ZALNETORClock
{
public partial class TLMDTimeInterval : ZALNETORObject.TLMDObject
{
  //----------------------------------------------------------------------------
  // TLMDTimeInterval class constructor
  //----------------------------------------------------------------------------
  static TLMDTimeInterval()
  {
    // Forces the unit's static constructor to run before this class is first used.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
  }

#region Property Setters

  /// <summary>
  /// Toggling either way restarts the countdown from now using the stored hours, minutes and
  /// seconds.
  /// </summary>
  internal  void SetEnabled(bool aBool)
  {
    if ( aBool != FEnabled )
    {
      FEnabled = aBool;
      FEndTime = Borland.Vcl.SysUtils.Unit.Now() + Borland.Vcl.SysUtils.Unit.EncodeTime(FTimeInterval[0],FTimeInterval[1],FTimeInterval[2], 0);
      Change();
    }
  }
  /// <summary>
  /// For a future end time the hours, minutes and seconds are taken back from the remaining time;
  /// for a past or present one the interval is reset to one minute instead, e.g. Minute set to 1.
  /// </summary>
  internal  void SetEndtime(TDateTime aDatetime)
  {
    TDateTime interval;
    ushort msecs = 0;
    if ( aDatetime != FEndTime )
    {
      FEndTime = aDatetime;
      // TDateTime counts days, so this difference is a fraction of a day, e.g. 0.5 for twelve
      // hours.
      interval = FEndTime - Borland.Vcl.SysUtils.Unit.Now();
      if ( interval > 0 )
      {
        Borland.Vcl.SysUtils.Unit.DecodeTime((interval), ref FTimeInterval[0], ref FTimeInterval[1], ref FTimeInterval[2], ref msecs);
        Change();
      }
      else
      SetTime(2,1);
    }
  }
  /// <summary>
  /// anIndex is 1 for hours, 2 for minutes and 3 for seconds; any other value falls outside the
  /// three element array.
  /// </summary>
  internal  void SetTime(int anIndex, ushort aWord)
  {
    if ( FTimeInterval[anIndex-1] != aWord )
    {
      FTimeInterval[anIndex-1] = aWord;
      // Every change to one part moves the end time to now plus the whole interval. EncodeTime
      // takes only a time of day, so hours must stay below 24.
      FEndTime = Borland.Vcl.SysUtils.Unit.Now() + Borland.Vcl.SysUtils.Unit.EncodeTime(FTimeInterval[0],FTimeInterval[1],FTimeInterval[2], 0);
      Change();
    }
  }
  internal  TDateTime GetEndtime() => FEndTime;
  internal  ushort GetTime(int anIndex) => FTimeInterval[anIndex-1];
#endregion

  //----------------------------------------------------------------------------
  // Constructors & Destructors 
  //----------------------------------------------------------------------------

  public TLMDTimeInterval()
  {
    // The default interval is 0 hours, 1 minute, 0 seconds.
    FTimeInterval = new ushort[3];

    FTimeInterval[0] = 0;
    FTimeInterval[1] = 1;
    FTimeInterval[2] = 0;
    // 1/1440 of a day is one minute, so the end time matches the one minute interval set above.
    SetEndtime(Borland.Vcl.SysUtils.Unit.Now() + (1.0/1440));
  }

  //----------------------------------------------------------------------------
  // Properties
  //----------------------------------------------------------------------------
  [Browsable(true)]
  [DefaultValue((short)0)]
  public bool Enabled  { get => FEnabled; set => SetEnabled(value); }

  [SpecialName]
  public TDateTime get_EndTime() => GetEndtime();
  [SpecialName]
  public void set_EndTime(TDateTime aDatetime) => SetEndtime(aDatetime);
  /// <summary>
  /// The end time is streamed only while the interval is enabled.
  /// </summary>
  public bool stored_EndTime() => FEnabled;

  [DefaultValue((short)0)]
  [Browsable(true)]
  public ushort Hour  { get => GetTime(1); set => SetTime(1, value); }

  [DefaultValue((short)1)]
  [Browsable(true)]
  public ushort Minute  { get => GetTime(2); set => SetTime(2, value); }

  [DefaultValue((short)0)]
  [Browsable(true)]
  public ushort Second  { get => GetTime(3); set => SetTime(3, value); }

  [ComVisible(false)]
  [CLSCompliant(false)]
  public partial class TimeIntervalFactory : ZALNETORObject.TLMDObject.ClassInfo2
  {
    public TimeIntervalFactory()
    {
      FInstanceTypeHandle = typeof (TLMDTimeInterval).TypeHandle;
      FClassParent = ZALNETORObject.TLMDObject.ClassInfo2.Instance;
    }

    static TimeIntervalFactory()
    {
      Instance = new TLMDTimeInterval.TimeIntervalFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TLMDTimeInterval).TypeHandle);
    }

    public override Object CreateInstance() {return new TLMDTimeInterval();}
  }
}

}
namespace ZALNETOR.Vcl.ZALNETORClock
{
public partial class TLMDTimeOffset : ZALNETORObject.TLMDObject
{
  
  //----------------------------------------------------------------------------
  // TLMDTimeOffset class constructor
  //----------------------------------------------------------------------------
  static TLMDTimeOffset()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
  }

  //----------------------------------------------------------------------------
  // Constructors & Destructors 
  //----------------------------------------------------------------------------

  public TLMDTimeOffset()
  {
    FDays = 0;
    FHours = 0;
    FMinutes = 0;
    FSeconds = 0;
  }

  //----------------------------------------------------------------------------
  // methods 
  //----------------------------------------------------------------------------

  public override void Assign(System.MarshalByRefObject Source)
  {
    // Copies only the four fields, without raising a change.
    if ( Source is TLMDTimeOffset )
    {
      var vSource = Source as TLMDTimeOffset;
      FDays = vSource.Days;
      FHours = vSource.Hours;
      FMinutes = vSource.Minutes;
      FSeconds = vSource.Seconds;
    }
    else
    base.Assign(Source);
  }

  /// <summary>
  /// Adds the offset in day units, e.g. 1 day 6 hours gives 1 + 6/24 = 1.25; negative parts move
  /// the time backward.
  /// </summary>
  public void Offset(ref TDateTime time)
  {
  time = time + FDays;
  time = time + FHours / 24.0;
  time = time + FMinutes / 1440.0;
  time = time + FSeconds / 86400.0;
}

  //----------------------------------------------------------------------------
  // Properties - Publish
  //----------------------------------------------------------------------------

  [Browsable(true)]
  [DefaultValue(0)]
  public int Days  { get => FDays; set => FDays = value; }

  [Browsable(true)]
  [DefaultValue(0)]
  public int Hours  { get => FHours; set => FHours = value; }

  [DefaultValue(0)]
  [Browsable(true)]
  public int Minutes  { get => FMinutes; set => FMinutes = value; }

  [Browsable(true)]
  [DefaultValue(0)]
  public int Seconds  { get => FSeconds; set => FSeconds = value; }

  [ComVisible(false)]
  [CLSCompliant(false)]
  public partial class TimeOffsetFactory : ZALNETORObject.TLMDObject.ClassInfo2
  {
    public TimeOffsetFactory()
    {
      FInstanceTypeHandle = typeof (TLMDTimeOffset).TypeHandle;
      FClassParent = ZALNETORObject.TLMDObject.ClassInfo2.Instance;
    }

    static TimeOffsetFactory()
    {
      Instance = new TLMDTimeOffset.TimeOffsetFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TLMDTimeOffset).TypeHandle);
    }

    public override Object CreateInstance() {return new TLMDTimeOffset();}
  }
}
}
namespace ZALNETOR.Vcl.LMDSBar
{
public partial class TLMDScrollBarObject : ZALNETORObject.TLMDObject, System.IDisposable
{
  
[ComVisible(false)]
  [CLSCompliant(false)]
  public new partial class ScrollBarObjectFactory : ZALNETORObject.TLMDObject.ClassInfo2
  {
    public ScrollBarObjectFactory()
    {
      FInstanceTypeHandle = typeof (TLMDScrollBarObject).TypeHandle;
      FClassParent=ZALNETORObject.TLMDObject.ClassInfo2.Instance;
    }

    static ScrollBarObjectFactory()
    {
      Instance = new TLMDScrollBarObject.ScrollBarObjectFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TLMDScrollBarObject).TypeHandle);
    }
    
    public override Object CreateInstance() {return new TLMDScrollBarObject();}
  }

  //----------------------------------------------------------------------------
  // TLMDScrollBarObject class constructor
  //----------------------------------------------------------------------------
  static TLMDScrollBarObject()
  {
    // Forces the unit's static constructor to run before this class is first used.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
  }

  //internal ---------------------------------------------------------

  internal  void SetBack(ZALNETORFillObject.TLMDFillObject aValue) => FBack.Assign(aValue);
  internal  void SetBevel(ZALNETORBevel.TLMDBevel aValue) => FBevel.Assign(aValue);
  /// <summary>
  /// Index 0 is Transparent, 1 is Ctl3D and 2 is ParentCtl3D; other indexes change nothing.
  /// </summary>
  internal  void SetBoolean(int index, bool aValue)
  {
    switch (index) {
      case 0 :
        if ( aValue != FTransparent )
        {
          FTransparent = aValue;
          GetChange(this);
        }
      
      break;
      case 1 :
        if ( aValue != FCtl3D )
        {
          FCtl3D = aValue;
          GetChange(this);
        }
      
      break;
      case 2 :
        if ( aValue != FParentCtl3D )
        {
          FParentCtl3D = aValue;
          GetChange(this);
        }
      
      break;
    }
  }
  /// <summary>
  /// Index 0 is ButtonWidth, 1 is SmallChange and 2 is LargeChange; values are not range checked.
  /// </summary>
  internal  void SetInteger(int index, int aValue)
  {
    switch (index) {
      case 0 :
        if ( aValue != FButtonWidth )
        {
          FButtonWidth = aValue;
          GetChange(this);
        }
      
      break;
      case 1 :
        if ( aValue != FSmallChange )
        {
          FSmallChange = aValue;
          GetChange(this);
        }
      
      break;
      case 2 :
        if ( aValue != FLargeChange )
        {
          FLargeChange = aValue;
          GetChange(this);
        }
      
      break;
    }
  }
  /// <summary>
  /// Index 0 is Color and 1 is ThumbColor.
  /// </summary>
  internal  void SetColor(int index, TColor aColor)
  {
    switch (index) {
      case 0 :
        if ( FColor != aColor )
        {
          FColor = aColor;
          GetChange(this);
        }
      
      break;
      case 1 :
        if ( FThumbColor != aColor )
        {
          FThumbColor = aColor;
          GetChange(this);
        }
      
      break;
    }
  }

  //public -----------------------------------------------------------

  public TLMDScrollBarObject()
  {
    //fBack Properties
    FBack = new ZALNETORFillObject.TLMDFillObject();
    // Changes inside the fill object are passed on as changes of this object.
    FBack.set_OnChange((TNotifyEvent)(GetChange));
    FBack.Style = TLMDFillStyle.sfBrush;
    FBack.Brush.Style = Borland.Vcl.Graphics.TBrushStyle.bsSolid;
    FBack.Brush.Color = Borland.Vcl.Graphics.TColor.clBlue;
    //fBevel properties
    FBevel = new ZALNETORBevel.TLMDBevel();
    // Bevel changes are passed on the same way as fill changes.
    FBevel.set_OnChange((TNotifyEvent)(GetChange));
    FBevel.Mode = TLMDBevelMode.bmStandard;
    FBevel.StandardStyle = TLMDBorderStyle.lsSingleLowered;
    //fTransparent properties
    FTransparent = false;
    //fCtl3D Properties
    FCtl3D = true;
    //fParentCtl3D Properties
    FParentCtl3D = true;
    //fAllowMousePos Properties
    FAllowMousePos = true;
    // These defaults match the DefaultValue attributes, so unchanged values are not streamed.
    FButtonWidth = 16;
    FSmallChange = 1;
    FLargeChange = 10;
    //fCursor Properties
    FCursor = Borland.Vcl.Controls.TCursor.crDefault;
    //fBackStyle Properties
    FBackStyle = TLMDBackStyle.bsDefault;
    //FColor & FThumbColor Properties
    FColor = Borland.Vcl.Graphics.TColor.clBtnFace;
    FThumbColor = Borland.Vcl.Graphics.TColor.clBtnFace;
  }

  public virtual void Dispose()
  {
    if ( ! Disposed_ )
	{
	  // The change handlers are detached before each object is freed so the freeing raises no
	  // change on a half disposed object.
	  FBevel.set_OnChange(null);
      FBevel.Free();
      FBack.set_OnChange(null);
      FBack.Free();
      Disposed_ = true;
    }
  }
  //public -----------------------------------------------------------

  public void AssignToScrollBar(TLMDScrollBar aValue)
  {
    aValue.Back.Assign(FBack);
    aValue.Bevel.Assign(FBevel);
    //copy other properties 
    aValue.Transparent = FTransparent;
    aValue.Ctl3D = FCtl3D;
    aValue.ParentCtl3D = FParentCtl3D;
    aValue.ButtonWidth = FButtonWidth;
    aValue.SmallChange = FSmallChange;
    aValue.LargeChange = FLargeChange;
    aValue.AllowMousePos = FAllowMousePos;
    aValue.BackStyle = FBackStyle;
    aValue.Color = FColor;
    aValue.ThumbColor = FThumbColor;
  }
  //public -----------------------------------------------------------

  public override void Assign(System.MarshalByRefObject Source)
  {
    // Fields are written directly, so copying raises no change of its own apart from what the fill
    // and bevel raise.
    if ( Source is TLMDScrollBarObject )
    {
      var vSource = Source as TLMDScrollBarObject;
      FBack.Assign(vSource.Back);
      FBevel.Assign(vSource.Bevel);
      FTransparent = vSource.Transparent;
      FCtl3D = vSource.Ctl3D;
      FParentCtl3D = vSource.ParentCtl3D;
      FButtonWidth = vSource.ButtonWidth;
      FLargeChange = vSource.LargeChange;
      FSmallChange = vSource.SmallChange;
      FAllowMousePos = vSource.AllowMousePos;
      FBackStyle = vSource.BackStyle;
      FColor = vSource.Color;
      FThumbColor = vSource.ThumbColor;
    }
    else
    base.Assign(Source);
  }

  //--------------------------------------------------------------------------
  // Properties - Publics
  //--------------------------------------------------------------------------

  [Browsable(true)]
  public ZALNETORFillObject.TLMDFillObject Back  { get => FBack; set => SetBack(value); }

  /// <summary>
  /// -16777201 is the stored value of clBtnFace, the default set in the constructor.
  /// </summary>
  [DefaultValue(-16777201)]
  [Browsable(true)]
  public TColor Color  { get => FColor; set => SetColor(0, value); }

  [DefaultValue(-16777201)]
  [Browsable(true)]
  public TColor ThumbColor  { get => FThumbColor; set => SetColor(1, value); }

  [Browsable(true)]
  [DefaultValue((short)0)]
  public TCursor Cursor  { get => FCursor; set => FCursor = value; }

  [Browsable(true)]
  public ZALNETORBevel.TLMDBevel Bevel  { get => FBevel; set => SetBevel(value); }

  [DefaultValue(16)]
  [Browsable(true)]
  public int ButtonWidth  { get => FButtonWidth; set => SetInteger(0, value); }

  [DefaultValue(1)]
  [Browsable(true)]
  public int SmallChange  { get => FSmallChange; set => SetInteger(1, value); }

  [Browsable(true)]
  [DefaultValue(10)]
  public int LargeChange  { get => FLargeChange; set => SetInteger(2, value); }

  [DefaultValue((short)0)]
  [Browsable(true)]
  public bool Transparent  { get => FTransparent; set => SetBoolean(0, value); }

  [Browsable(true)]
  [DefaultValue((short)-1)]
  public bool Ctl3D  { get => FCtl3D; set => SetBoolean(1, value); }

  [Browsable(true)]
  [DefaultValue((short)-1)]
  public bool ParentCtl3D  { get => FParentCtl3D; set => SetBoolean(2, value); }

  [DefaultValue((short)-1)]
  [Browsable(true)]
  public bool AllowMousePos  { get => FAllowMousePos; set => FAllowMousePos = value; }

  [DefaultValue((short)0)]
  [Browsable(true)]
  public TLMDBackStyle BackStyle  { get => FBackStyle; set => FBackStyle = value; }
  
  /// <summary>
  /// Reading, setting and hooking the change event are synchronized so threads do not interleave
  /// them.
  /// </summary>
  [MethodImpl(MethodImplOptions.Synchronized)]
  new public TNotifyEvent get_OnChange() => base.get_OnChange();
  [MethodImpl(MethodImplOptions.Synchronized)]
  new public void set_OnChange(TNotifyEvent Value) => base.set_OnChange(Value);
  new public event TNotifyEvent OnChange{[MethodImpl(MethodImplOptions.Synchronized)]add{base.OnChange += value;}[MethodImpl(MethodImplOptions.Synchronized)]remove{base.OnChange -= value;}}
}

}
