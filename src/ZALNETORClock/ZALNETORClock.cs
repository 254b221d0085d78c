/*
 * Holds three persistable settings objects for a clock: how a hand is drawn (colour, thickness,
 * visibility), a countdown interval kept both as hour/minute/second and as an absolute end time,
 * and a day/hour/minute/second offset added to a TDateTime. The hand and interval setters write a
 * field only when the new value differs and may then call the inherited Change to notify
 * listeners. The offset's properties store their values directly and notify nobody. Each class has
 * a nested factory whose static constructor creates the shared Instance, links it to the base
 * object factory and forces the class's own static constructor to run.
 */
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
using Borland.Vcl.Types;
using Borland.Vcl.Messages;

using ZALNETOR.Vcl.ZALNETORObject;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETOR.Vcl.ZALNETORTimer;
using ZALNETOR.Vcl.ZALNETORCustomContainer;
using ZALNETOR.Vcl.ZALNETORCustomParentPanel;
using ZALNETOR.Vcl.ZALNETORCustomBevelPanel;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.ZALNETORCustomHint;
using ZALNETOR.Vcl.ZALNETORWave;


namespace ZALNETOR.Vcl.ZALNETORClock
{
public partial class TLMDClockHand : ZALNETORObject.TLMDObject
{
  /// <summary>
  /// Backing fields for the published properties; each starts with the value the constructor
  /// assigns, which matches the declared DefaultValue for Color and Thickness.
  /// </summary>
  internal TColor FColor;
  internal byte FThick;
  internal bool FVisible;
  internal TLMDClockStyle FStyle;
  //----------------------------------------------------------------------------
  // TLMDClockHand class constructor
  //----------------------------------------------------------------------------
  static TLMDClockHand()
  {
    // Runs the unit's class constructor so that unit-level initialisation is complete before any
    // hand is created.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
  }

#region Property Setters

  /// <summary>
  /// Setters share one rule: an equal value is ignored, so assigning the current value never fires
  /// Change.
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

  [Browsable(true)]
  [DefaultValue((short)-1)]
  public bool Visible  { get => FVisible; set => SetVisible(value); }

  [Browsable(true)]
  [DefaultValue((short)2)]
  public byte Thickness  { get => FThick; set => SetThickness(value); }

  [ComVisible(false)]
  [CLSCompliant(false)]
  public partial class ClockHandFactory : ZALNETORObject.TLMDObject.ObjectFactory
  {
    /// <summary>
    /// Hides the base factory's Instance so that each class exposes its own factory through the
    /// same name.
    /// </summary>
    public static new ClockHandFactory Instance;

    public ClockHandFactory()
    {
      FInstanceTypeHandle = typeof (TLMDClockHand).TypeHandle;
      // Chains this factory to the base object factory, forming the parent link for the class
      // hierarchy.
      FClassParent = ZALNETORObject.TLMDObject.ObjectFactory.Instance;
    }

    static ClockHandFactory()
    {
      Instance = new TLMDClockHand.ClockHandFactory();
      // Forces TLMDClockHand's static constructor, and through it the unit's, as soon as the
      // factory is first touched.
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
  internal bool FEnabled;
  internal TDateTime FEndTime;
  /// <summary>
  /// Three slots holding hour, minute and second at indices 0 to 2; the properties reach them
  /// through 1-based indices 1 to 3.
  /// </summary>
  internal ushort[] FTimeInterval;
  //----------------------------------------------------------------------------
  // TLMDTimeInterval class constructor
  //----------------------------------------------------------------------------
  static TLMDTimeInterval()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
  }

#region Property Setters

  internal  void SetEnabled(bool aBool)
  {
    if ( aBool != FEnabled )
    {
      FEnabled = aBool;
      // Any change to Enabled restarts the countdown from now; with 0:01:30 stored, the end time
      // becomes Now plus 90/86400 of a day. EncodeTime raises for an hour above 23 or a minute or
      // second above 59.
      FEndTime = Borland.Vcl.SysUtils.Unit.Now() + Borland.Vcl.SysUtils.Unit.EncodeTime(FTimeInterval[0],FTimeInterval[1],FTimeInterval[2], 0);
      Change();
    }
  }
  /// <summary>
  /// Converts an absolute end time back into hour/minute/second by decoding the time still
  /// remaining; an end time 90 seconds ahead decodes to 0, 1, 30. Only the time-of-day part of the
  /// remaining span is decoded, so whole days are lost.
  /// </summary>
  internal  void SetEndtime(TDateTime aDatetime)
  {
    TDateTime interval;
    // Receives the milliseconds from DecodeTime; the value is not stored.
    ushort msecs = 0;
    if ( aDatetime != FEndTime )
    {
      FEndTime = aDatetime;
      interval = FEndTime - Borland.Vcl.SysUtils.Unit.Now();
      // A past or present end time falls back to SetTime(2, 1), which sets a one-minute countdown;
      // if the minute is already 1, that call does nothing and FEndTime keeps the value passed in.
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
  /// Expects anIndex 1 for hour, 2 for minute or 3 for second; any other index raises
  /// IndexOutOfRangeException. A change restarts the countdown from now.
  /// </summary>
  internal  void SetTime(int anIndex, ushort aWord)
  {
    if ( FTimeInterval[anIndex-1] != aWord )
    {
      FTimeInterval[anIndex-1] = aWord;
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
    // The array is allocated before SetEndtime runs because SetEndtime writes into it.
    FTimeInterval = new ushort[3];

    FTimeInterval[0] = 0;
    FTimeInterval[1] = 1;
    FTimeInterval[2] = 0;
    // One minute is 1/1440 of a day. Because Now is read again inside SetEndtime, the remaining
    // span can be slightly under a minute, so the decoded fields may become 0:00:59 rather than
    // the 0:01:00 set above.
    SetEndtime(Borland.Vcl.SysUtils.Unit.Now() + (1.0/1440));
  }

  //----------------------------------------------------------------------------
  // Properties
  //----------------------------------------------------------------------------
  [Browsable(true)]
  [DefaultValue((short)0)]
  public bool Enabled  { get => FEnabled; set => SetEnabled(value); }

  public TDateTime EndTime  { get => GetEndtime(); set => SetEndtime(value); }
  /// <summary>
  /// The end time is persisted only while the countdown is enabled.
  /// </summary>
  public bool stored_EndTime() => FEnabled;

  /// <summary>
  /// Hour, Minute and Second map to slots 1, 2 and 3 of the interval.
  /// </summary>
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
  public partial class TimeIntervalFactory : ZALNETORObject.TLMDObject.ObjectFactory
  {
    public static new TimeIntervalFactory Instance;

    public TimeIntervalFactory()
    {
      FInstanceTypeHandle = typeof (TLMDTimeInterval).TypeHandle;
      FClassParent = ZALNETORObject.TLMDObject.ObjectFactory.Instance;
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
  /// <summary>
  /// Offset parts are independent and unbounded; a negative value moves time backwards, and no part
  /// is normalised into the others.
  /// </summary>
  internal int FDays;
  internal int FHours;
  internal int FMinutes;
  internal int FSeconds;
  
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
    // Copies all four parts from another offset; any other source type is handed to the base
    // Assign.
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
  /// Adds each part as a fraction of a day: Days 1 and Hours 6 add 1 + 6/24 = 1.25. Dividing by
  /// floating-point constants avoids integer division, which would drop the smaller parts.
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
  public partial class TimeOffsetFactory : ZALNETORObject.TLMDObject.ObjectFactory
  {
    public static new TimeOffsetFactory Instance;

    public TimeOffsetFactory()
    {
      FInstanceTypeHandle = typeof (TLMDTimeOffset).TypeHandle;
      FClassParent = ZALNETORObject.TLMDObject.ObjectFactory.Instance;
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
