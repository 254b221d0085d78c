/*
 * Shows one item of system information on a label, after either the control's own Caption or a
 * standard name for the item, with optional tab and colon separators; a small dialog form below
 * edits a date/time format string and previews it on such a label. Each property setter stores its
 * value and calls GetChange, which resizes through CorrectBounds and then invalidates. Paint and
 * CorrectBounds both build the displayed text through ReturnCaption, so size and drawing always
 * use the same string. A timer, tuned by SetInfo and SetUseGlobalTimer, calls GetTimer, which sets
 * timerinv so that ReturnCaption compares the new time value with FKeySet and asks for a redraw
 * only when the value changed.
 */
using System;
using System.ComponentModel;

using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Classes;
using Borland.Vcl.Types;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Graphics;

using ZALNETOR.Vcl;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORBevel;
using ZALNETOR.Vcl.ZALNETORBaseLabel;
using ZALNETOR.Vcl.ZALNETORInformationLabel;
using ZALNETOR.Vcl.ZALNETOR3DCaption;
using ZALNETOR.Vcl.ZALNETORCustomStatusBar;
using ZALNETOR.Vcl.ZALNETORControl;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETOR.Vcl.ZALNETORSysIn;
using static ZALNETOR.Vcl.ZALNETORSysIn.Unit;
using static ZALNETOR.Vcl.ZALNETORUtils.Unit;
using static ZALNETOR.Vcl.ZALNETORGraph.Unit;

namespace ZALNETOR.Vcl.ZALNETORInformationLabel
{

public class TLMDInformationLabel : TLMDBaseLabel
{
    /// <summary>
    /// Nested factory that returns a new label for a given owner. Its single Instance is built in
    /// the static constructor.
    /// </summary>
    public class TLMDInformationLabelFactory : Borland.Delphi.System.ComponentClass
    {
        public static TLMDInformationLabelFactory Instance;

        public TLMDInformationLabelFactory()
        {
            FInstanceTypeHandle = typeof(TLMDInformationLabel).TypeHandle;
        }

        static TLMDInformationLabelFactory()
        {
            Instance = new TLMDInformationLabelFactory();
            // Forces the label type's static initialisation to run before the factory is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDInformationLabel).TypeHandle);
        }

        public override object CreateInstance(System.ComponentModel.Component AOwner)
        {
            return new TLMDInformationLabel(AOwner);
        }
    }

    /// <summary>
    /// Defaults: one tab, the standard caption, divider 0, and the date format taken from the
    /// global ShortDateFormat. Font3D changes go to FontChange and bevel changes go to GetChange,
    /// so editing either one redraws the label. The timer is built with a 1000 interval and
    /// GetTimer as its callback.
    /// </summary>
    public TLMDInformationLabel(Component aOwner) : base(aOwner)
    {
		timerinv = false;
		FKeySet = "";
		FIntervall = 1;
		FTabs = 1;
		// -1 becomes 255 when ReturnCaption casts it to byte. With the default single tab, no
		// position matches, so no colon is added.
		FDB = -1;
		FDivide = 0;
		FDateTimeFormat = Borland.Vcl.SysUtils.Unit.ShortDateFormat;
		FStandartCaption = true;
		FFont3D = new TLMD3DCaption();
		FFont3D.OnChange = FontChange;
		FBevel = new TLMDBevel();
		FBevel.OnChange = GetChange;
		FTimerID = new TLMDTimer(1000, GetTimer, false, false);
    }

    /// <summary>
    /// The Disposed_ guard makes a second call do nothing. OnChange handlers are detached before
    /// each sub-object is freed, so freeing it cannot call back into this half-destroyed label.
    /// </summary>
    public override void Destroy()
    {
    if (!Disposed_)
    {
        object timer = FTimerID;
        Borland.Vcl.SysUtils.Unit.FreeAndNil(ref timer);
        FTimerID = null;
        FFont3D.OnChange = null;
        object font3D = FFont3D;
        Borland.Vcl.SysUtils.Unit.FreeAndNil(ref font3D);
        FFont3D = null;
        FBevel.OnChange = null;
        object bevel = FBevel;
        Borland.Vcl.SysUtils.Unit.FreeAndNil(ref bevel);
        FBevel = null;
        base.Destroy();
        Disposed_ = true;
	}
    }

    /// <summary>
    /// Set true only by GetTimer just before it calls ReturnCaption, and cleared at the end of
    /// ReturnCaption. Only timer-driven calls therefore compare the value against FKeySet.
    /// </summary>
    internal bool timerinv;
    internal TLMD3DCaption FFont3D;
    internal TLMDBevel FBevel;
    internal TLMDTimer FTimerID;
    internal TLMDInfoType FInfo;
    internal int FDivide;
    internal string FDateTimeFormat;
    internal string FNumberFormat;
    /// <summary>
    /// Last time string seen on a timer tick, used to skip redraws when the displayed value has not
    /// changed.
    /// </summary>
    internal string FKeySet;
    internal bool FStandartCaption;
    /// <summary>
    /// Where the colon goes: 0 puts it right after the caption, and n puts it after the n-th
    /// inserted tab.
    /// </summary>
    internal sbyte FDB;
    /// <summary>
    /// Number of tab characters placed between the caption and the value.
    /// </summary>
    internal sbyte FTabs;
    internal ushort FIntervall;
    internal bool FUseGlobalTimer;

    internal void SetFont3D(TLMD3DCaption aValue)
    {
        FFont3D.Assign(aValue);
    }

    /// <summary>
    /// Picks the polling rate for the new item. Current time, processor type and break key are
    /// polled every 250 ms, current date-time every 1000 ms, and every other type stops the timer.
    /// The label then resizes and repaints for the new text.
    /// </summary>
    internal void SetInfo(TLMDInfoType aValue)
    {
        if (aValue != FInfo)
        {
            FInfo = aValue;
            switch ((TLMDInfoType)(FInfo))
            {
                case TLMDInfoType.itCurrentTime:
                case TLMDInfoType.itProcessorType:
                case TLMDInfoType.itBreakKey:
                {
                    FTimerID.Interval = 250;
                    FTimerID.Enabled = true;
                } break;
                case TLMDInfoType.itCurrentDateTime:
                {
                    FTimerID.Interval = 1000;
                    FTimerID.Enabled = true;
                } break;
                default:
                {
                    FTimerID.Enabled = false;
                } break;
            }
            // In the designer the timer is switched off after the switch, even for time items, so
            // the design surface does not tick.
            if ((ComponentState & TComponentState.csDesigning) != 0) FTimerID.Enabled = false;
            GetChange(null);
        }
    }

    internal void SetTabs(sbyte aValue)
    {
        if (aValue != FTabs)
        {
            FTabs = aValue;
            GetChange(null);
        }
    }

    internal void SetDB(sbyte aValue)
    {
        if (aValue != FDB)
        {
            FDB = aValue;
            GetChange(null);
        }
    }

    /// <summary>
    /// The divider is passed unchanged to GetSystemInfoString in ReturnCaption.
    /// </summary>
    internal void SetDevide(int aValue)
    {
        if (aValue != FDivide)
        {
            FDivide = aValue;
            GetChange(null);
        }
    }

    /// <summary>
    /// Repaints at once only when showing itCurrentDateTime. For other items the format is still
    /// stored and passed to GetSystemInfoString on the next rebuild.
    /// </summary>
    internal void SetDateTimeFormat([TLMDDateTimeFormat]string aValue)
    {
        if (aValue != FDateTimeFormat)
        {
            FDateTimeFormat = aValue;
            if (FInfo == TLMDInfoType.itCurrentDateTime) GetChange(null);
        }
    }

    /// <summary>
    /// Repaints at once only when the current Info is one of the listed numeric ranges or types.
    /// Otherwise the format is just stored until the next rebuild.
    /// </summary>
    internal void SetNumberFormat(string aValue)
    {
        if (aValue != FNumberFormat)
        {
            FNumberFormat = aValue;
            if ((TLMDInfoType)(FInfo) >= TLMDInfoType.itKeyboardLayout && (TLMDInfoType)(FInfo) <= TLMDInfoType.itSecondsTime || (TLMDInfoType)(FInfo) >= TLMDInfoType.itAvailableMemory && (TLMDInfoType)(FInfo) <= TLMDInfoType.itPersistedFileSystem1 || (TLMDInfoType)(FInfo) >= TLMDInfoType.itMemoryLoad && (TLMDInfoType)(FInfo) <= TLMDInfoType.itMemoryStatus || FInfo == TLMDInfoType.itProcessorCont32 || FInfo == TLMDInfoType.itDOSVersion) GetChange(null);
        }
    }

    internal void SetStandartCaption(bool aValue)
    {
        if (aValue != FStandartCaption)
        {
            FStandartCaption = aValue;
            GetChange(null);
        }
    }

    internal void SetBevel(TLMDBevel aValue)
    {
        FBevel.Assign(aValue);
    }

    /// <summary>
    /// Global mode uses a 500 ms interval and local mode 1000 ms. This replaces the interval
    /// SetInfo chose, so after toggling, itCurrentTime no longer polls at 250 ms.
    /// </summary>
    internal void SetUseGlobalTimer(bool Value)
    {
        if (FUseGlobalTimer != Value)
        {
            FUseGlobalTimer = Value;
            FTimerID.GlobalMode = FUseGlobalTimer;
            if (FUseGlobalTimer) FTimerID.Interval = 500;
            else FTimerID.Interval = 1000;
        }
    }

    /// <summary>
    /// Timer callback. It builds the text into a throwaway string only to learn whether it changed,
    /// and calls GetChange only when ReturnCaption returns true. The Enabled check ignores ticks
    /// that arrive after the timer was switched off.
    /// </summary>
    internal void GetTimer(Object Sender)
    {
        string s = "";
        if (FTimerID.Enabled)
        {
            timerinv = true;
            if (ReturnCaption(ref s)) GetChange(null);
        }
    }

    /// <summary>
    /// Bounds are corrected before invalidating, so the repaint happens at the new size. This
    /// method also serves as the bevel's OnChange handler.
    /// </summary>
    protected internal override void GetChange(Object Sender)
    {
        CorrectBounds();
        Invalidate();
    }

    /// <summary>
    /// Builds the full display text into s and returns true, except on a timer-driven call for a
    /// time item whose value is unchanged. Example: the standard name "Time" with FDB 0 and FTabs 1
    /// gives "Time:\t" plus the value. With FDB 1 and FTabs 2 it gives "Time\t:\t" plus the value.
    /// </summary>
    protected internal bool ReturnCaption(ref string s)
    {
        int i;
        int j;
        bool Result = true;
        s = "";
        // UseStandardCaption false shows the control's own Caption. True shows the name
        // LMDSIInfoToString gives for the item.
        if (!FStandartCaption) s = Caption;
        else s = LMDSIInfoToString(FInfo);
        if (FDB == 0) s = s + ":";
        i = 1;
        // Runs FTabs times as a byte, so 0 adds nothing, while a negative sbyte wraps, for example
        // -1 to 255 tabs.
        for (j = i; j <= (byte)FTabs; j++)
        {
           s = s + "\t";
           if ((byte)FDB == j) s = s + ":";
        }

        // With no tabs, a single space separates caption and value. This depends on the Caption
        // property being non-empty, even when the standard name is the one shown.
        if ((FTabs == 0) && !string.IsNullOrEmpty(this.Caption)) s = s + " ";
        string t = GetSystemInfoString(FInfo, FDivide, FDateTimeFormat);
        // Change detection covers only the time items in this range and only timer calls. A new
        // value is stored in FKeySet, and a repeated value makes the result false so GetTimer
        // skips the repaint.
        if ((TLMDInfoType)(FInfo) >= TLMDInfoType.itCurrentTime && (TLMDInfoType)(FInfo) <= TLMDInfoType.itCurrentDateTime && timerinv)
        {
            if (t != FKeySet) FKeySet = t;
            else Result = false;
        }

        // The number format is applied only to the numeric items listed here, including uptime,
        // and only when a format is set; otherwise the raw string is kept.
        if (((TLMDInfoType)(FInfo) >= TLMDInfoType.itKeyboardLayout && (TLMDInfoType)(FInfo) <= TLMDInfoType.itSecondsTime || (TLMDInfoType)(FInfo) >= TLMDInfoType.itAvailableMemory && (TLMDInfoType)(FInfo) <= TLMDInfoType.itPersistedFileSystem1 || (TLMDInfoType)(FInfo) >= TLMDInfoType.itMemoryLoad && (TLMDInfoType)(FInfo) <= TLMDInfoType.itMemoryStatus || FInfo == TLMDInfoType.itProcessorCont32 || FInfo == TLMDInfoType.itDOSVersion || FInfo == TLMDInfoType.itUptime) && !string.IsNullOrEmpty(FNumberFormat)) t = ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORFormatNumber(t, FNumberFormat);
        s = s + t;
        // Cleared so that the next Paint or CorrectBounds call always returns true and never
        // touches FKeySet.
        timerinv = false;
        return Result;
    }

    /// <summary>
    /// Nothing is drawn while the component is loading. Otherwise it fills the background unless
    /// Transparent, draws the bevel, and draws the text inside the rectangle the bevel returns.
    /// </summary>
    protected internal override void Paint()
    {
        ushort Flag;
        TRect r;
        String s = null;
        if ((ComponentState & TComponentState.csLoading) == 0 && ReturnCaption(ref s))
        {
            try
            {
                if (!Transparent) FillControl();
                r = ClientRect;
                // Inside a status bar the text is shifted right by the bar's gap, matching the
                // extra width CorrectBounds adds.
                if (this.Parent is TLMDCustomStatusBar) r.Left = r.Left + ((TLMDCustomStatusBar)(Parent)).GetControlGap();
                r = FBevel.PaintBevel(Canvas, r, Transparent);
                Flag = 0;
                Flag = (ushort)(DrawTextBiDiModeFlags(Flag));
                // Single-line text uses flag 32. Multi-line text with a non-left alignment is
                // positioned beforehand with ZALNETORAlignTextRect, because the alignment flags
                // alone do not place wrapped text.
                if (!MultiLine) Flag = (ushort)(Flag | 32);
                else
                {
                    switch (Alignment)
                    {
                        case TLMDAlignment.lmaBottomLeft:
                        case TLMDAlignment.lmaCenterLeft:
                        case TLMDAlignment.lmaTopLeft:
                        {
                        } break;
                        default:
                        {
                            r = ZALNETORAlignTextRect(Alignment, (String)s, FFont3D, r, Font, MultiLine, ShowAccelChar, Flag);
                        } break;
                    }
                }

                // Alignment bits come from TLMDALIGNFLAGS indexed by Alignment, and extra bits
                // from GetOptionsFlag. They are combined with the bidi and single-line bits set
                // above.
                Flag = (ushort)(Flag | 64 | 16 | TLMDALIGNFLAGS[(int)(Alignment)] | GetOptionsFlag());
                // The extra bit is added only when accelerator characters are not to be shown.
                if (!ShowAccelChar) Flag = (ushort)(Flag | 2048);
                Canvas.Brush.Color = Color;
                Canvas.Font.Color = Font.Color;
                // A disabled label is drawn with the ignoreForeColor style rather than its font
                // colour.
                ZALNETORDrawTextExt(Canvas, s, FFont3D, r, Flag, Enabled?TLMDDrawTextStyles.defaultStyle:TLMDDrawTextStyles.ignoreForeColor, IntPtr.Zero);
            }
            finally
            {
            }
        }
    }

    /// <summary>
    /// Auto-sizes only when unaligned, AutoSize is on and the control is not being read from a
    /// stream. It measures the same text Paint draws, including the bevel extent, then keeps Left
    /// and Top and uses the measured right and bottom as width and height.
    /// </summary>
    public override void CorrectBounds()
    {
        int Flag;
        TRect r;
        String s = null;
        if (Align == TAlign.alNone && AutoSize && (ComponentState & TComponentState.csReading) == 0)
        {
            r = GetClientRect();
            ReturnCaption(ref s);
            Flag = GetOptionsFlag();
            Flag = Flag | DrawTextBiDiModeFlags(Flag);
            ZALNETORDrawTextCalcExt(Canvas, s, FFont3D, ref r, Font, MultiLine, ShowAccelChar, FBevel.BevelExtend, Flag);
            // Adds the status-bar gap that Paint uses as a left inset, so the text is not clipped.
            if (this.Parent is TLMDCustomStatusBar) r.Right = r.Right + ((TLMDCustomStatusBar)(Parent)).GetControlGap();
            ((TLMDControl)this).SetBounds(Left, Top, r.Right, r.Bottom);
        }
    }

    [TLMDAboutVar]
    [BrowsableAttribute(true)]
    new public string About
    {
        [param: TLMDAboutVar]
        set { base.About = value; }
        [return: TLMDAboutVar]
        get { return base.About; }
    }

    [DefaultValue((short)0)]
    [BrowsableAttribute(true)]
    new public TAlign Align
    {
        set { base.Align = value; }
        get { return base.Align; }
    }

    /// <summary>
    /// Goes through SetInfo so the timer interval and enabled state follow the chosen item.
    /// </summary>
    [BrowsableAttribute(true)]
    public TLMDInfoType Info
    {
        set { SetInfo(value); }
        get { return FInfo; }
    }

    [DefaultValue((short)(-1))]
    [BrowsableAttribute(true)]
    new public bool AutoSize
    {
        set { base.AutoSize = value; }
        get { return base.AutoSize; }
    }

    [BrowsableAttribute(true)]
    public TLMD3DCaption Font3D
    {
        set { SetFont3D(value); }
        get { return FFont3D; }
    }

    new public TFont Font
    {
        get { return base.Font; }
        set { base.Font = value; }
    }

    new public bool stored_Font()
    {
        return base.stored_Font();
    }

    /// <summary>
    /// Number of tabs inserted between caption and value. See ReturnCaption.
    /// </summary>
    [DefaultValue((short)1)]
    [BrowsableAttribute(true)]
    public sbyte InsertTabs
    {
        set { SetTabs(value); }
        get { return FTabs; }
    }

    /// <summary>
    /// Value handed to GetSystemInfoString along with the item type.
    /// </summary>
    [DefaultValue(0)]
    [BrowsableAttribute(true)]
    public int DividerValue
    {
        set { SetDevide(value); }
        get { return FDivide; }
    }

    [DefaultValue((short)(-1))]
    [BrowsableAttribute(true)]
    public bool UseStandardCaption
    {
        set { SetStandartCaption(value); }
        get { return FStandartCaption; }
    }

    /// <summary>
    /// 0 puts the colon after the caption, and n puts it after the n-th tab.
    /// </summary>
    [DefaultValue((short)255)]
    [BrowsableAttribute(true)]
    public sbyte InsertColon
    {
        set { SetDB(value); }
        get { return FDB; }
    }

    [BrowsableAttribute(true)]
    public TLMDBevel Bevel
    {
        set { SetBevel(value); }
        get { return FBevel; }
    }

    [TLMDDateTimeFormat]
    [BrowsableAttribute(true)]
    public string DateTimeFormat
    {
        [param: TLMDDateTimeFormat]
        set { SetDateTimeFormat(value); }
        [return: TLMDDateTimeFormat]
        get { return FDateTimeFormat; }
    }

    /// <summary>
    /// Applied through ZALNETORFormatNumber to numeric items only, and ignored when empty.
    /// </summary>
    [BrowsableAttribute(true)]
    public string NumberFormat
    {
        set { SetNumberFormat(value); }
        get { return FNumberFormat; }
    }

    [DefaultValue((short)0)]
    [BrowsableAttribute(true)]
    new public TLMDAlignment Alignment
    {
        set { base.Alignment = value; }
        get { return base.Alignment; }
    }

    new public String Caption
    {
        [return: TCaption]
        get { return base.Caption; }
        [param: TCaption]
        set { base.Caption = value; }
    }

    new public bool stored_Caption()
    {
        return base.stored_Caption();
    }

    new public TColor Color
    {
        get { return base.Color; }
        set { base.Color = value; }
    }

    new public bool stored_Color()
    {
        return base.stored_Color();
    }

    new public bool Enabled
    {
        get { return base.Enabled; }
        set { base.Enabled = value; }
    }

    new public bool stored_Enabled()
    {
        return base.stored_Enabled();
    }

    [DefaultValue((short)(-1))]
    [BrowsableAttribute(true)]
    new public bool Transparent
    {
        set { base.Transparent = value; }
        get { return base.Transparent; }
    }

    [DefaultValue((short)(-1))]
    [BrowsableAttribute(true)]
    new public bool ParentFont
    {
        set { base.ParentFont = value; }
        get { return base.ParentFont; }
    }

    [DefaultValue((short)(-1))]
    [BrowsableAttribute(true)]
    new public bool ParentColor
    {
        set { base.ParentColor = value; }
        get { return base.ParentColor; }
    }

    new public String Hint
    {
        get { return base.Hint; }
        set { base.Hint = value; }
    }

    new public bool stored_Hint()
    {
        return base.stored_Hint();
    }

    new public bool ShowHint
    {
        get { return base.ShowHint; }
        set { base.ShowHint = value; }
    }

    new public bool stored_ShowHint()
    {
        return base.stored_ShowHint();
    }

    [DefaultValue((short)(-1))]
    [BrowsableAttribute(true)]
    new public bool ParentShowHint
    {
        set { base.ParentShowHint = value; }
        get { return base.ParentShowHint; }
    }

    [DefaultValue((short)(-1))]
    [BrowsableAttribute(true)]
    new public bool ShowAccelChar
    {
        set { base.ShowAccelChar = value; }
        get { return base.ShowAccelChar; }
    }

    [DefaultValue((short)0)]
    [BrowsableAttribute(true)]
    public bool UseGlobalTimer
    {
        // Toggles the timer's global mode and resets its interval. See SetUseGlobalTimer.
        set { SetUseGlobalTimer(value); }
        get { return FUseGlobalTimer; }
    }

    new public bool Visible
    {
        get { return base.Visible; }
        set { base.Visible = value; }
    }

    new public bool stored_Visible()
    {
        return base.stored_Visible();
    }

    [DefaultValue((short)0)]
    [BrowsableAttribute(true)]
    new public TCursor Cursor
    {
        set { base.Cursor = value; }
        get { return base.Cursor; }
    }

    /// <summary>
    /// Synchronized accessors take a lock on this instance, so concurrent reads and writes of the
    /// handler are serialised.
    /// </summary>
    new public TNotifyEvent OnClick
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set { base.OnClick = value; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        get { return base.OnClick; }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    new public bool stored_OnClick()
    {
        return base.stored_OnClick();
    }

    new public TNotifyEvent OnDblClick
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set { base.OnDblClick = value; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        get { return base.OnDblClick; }
    }

    new public TMouseEvent OnMouseDown
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set { base.OnMouseDown = value; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        get { return base.OnMouseDown; }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    new public TNotifyEvent get_OnMouseEnter()
    {
        return base.get_OnMouseEnter();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    new public void set_OnMouseEnter(TNotifyEvent Value)
    {
        base.set_OnMouseEnter(Value);
    }

    /// <summary>
    /// Event form of OnMouseEnter that adds and removes handlers on the base event. It sits
    /// alongside the get_ and set_ methods above, which also forward to the base.
    /// </summary>
    new public event TNotifyEvent OnMouseEnter
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add { base.OnMouseEnter += value; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove { base.OnMouseEnter -= value; }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    new public TNotifyEvent get_OnMouseExit()
    {
        return base.get_OnMouseExit();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    new public void set_OnMouseExit(TNotifyEvent Value)
    {
        base.set_OnMouseExit(Value);
    }

    new public event TNotifyEvent OnMouseExit
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add { base.OnMouseExit += value; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove { base.OnMouseExit -= value; }
    }

    new public TMouseMoveEvent OnMouseMove
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set { base.OnMouseMove = value; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        get { return base.OnMouseMove; }
    }

    new public TMouseEvent OnMouseUp
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set { base.OnMouseUp = value; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        get { return base.OnMouseUp; }
    }

    new public TAnchors Anchors
    {
        get { return base.Anchors; }
        set { base.Anchors = value; }
    }

    new public bool stored_Anchors()
    {
        return base.stored_Anchors();
    }

    [BrowsableAttribute(true)]
    new public TSizeConstraints Constraints
    {
        set { base.Constraints = value; }
        get { return base.Constraints; }
    }

    [DefaultValue((short)0)]
    [BrowsableAttribute(true)]
    new public TDragKind DragKind
    {
        set { base.DragKind = value; }
        get { return base.DragKind; }
    }

    new public TBiDiMode BiDiMode
    {
        get { return base.BiDiMode; }
        set { base.BiDiMode = value; }
    }

    new public bool stored_BiDiMode()
    {
        return base.stored_BiDiMode();
    }

    [DefaultValue((short)(-1))]
    [BrowsableAttribute(true)]
    new public bool ParentBiDiMode
    {
        set { base.ParentBiDiMode = value; }
        get { return base.ParentBiDiMode; }
    }

    new public TEndDragEvent OnEndDock
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set { base.OnEndDock = value; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        get { return base.OnEndDock; }
    }

    new public TStartDockEvent OnStartDock
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set { base.OnStartDock = value; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        get { return base.OnStartDock; }
    }
}

}

namespace ZALNETOR.Vcl.pZALNETORDateTimeFormatEditorDlg
{

/// <summary>
/// Dialog for editing a date/time format string. Picking a preset in ComboBox1 writes its pattern
/// into Edit1, and each Edit1 change is pushed into the preview label's DateTimeFormat.
/// </summary>
public class TLMDFrmDateTimePropertyEditor : TForm
{
    public TLMDFrmDateTimePropertyEditor(Component AOwner) : base(AOwner)
    {
    }

    public TLMDFrmDateTimePropertyEditor(Component AOwner, int Dummy = 0, CreateFlags Flags = default(CreateFlags)) : base(AOwner, Dummy, Flags)
    {
    }

    public ZALNETORListBox.TLMDListBox ZALNETORListBox1;
    public TButton Button1;
    public TButton Button2;
    public TGroupBox GroupBox1;
    public TEdit Edit1;
    public ZALNETORSimpleLabel.TLMDSimpleLabel ZALNETORSimpleLabel1;
    public TComboBox ComboBox1;
    public ZALNETORSimpleLabel.TLMDSimpleLabel ZALNETORSimpleLabel2;
    public ZALNETORInformationLabel.TLMDInformationLabel ZALNETORInformationLabel1;

    /// <summary>
    /// Also runs when ComboBox1Change rewrites Edit1, so the preview follows preset choices. The
    /// label repaints at once only when its Info is itCurrentDateTime.
    /// </summary>
    public void Edit1Change(Object Sender) =>
        ZALNETORInformationLabel1.DateTimeFormat = Edit1.Text;

    /// <summary>
    /// Maps each sample display to its pattern, for example "11/21/98" to "mm/dd/yy". "Custom" or
    /// any text without a match leaves Edit1 as it is so it can be typed by hand.
    /// </summary>
    public void ComboBox1Change(Object Sender)
    {
        if (ComboBox1.Text != "Custom")
        {
            if (ComboBox1.Text == "21.11.98") Edit1.Text = "dd.mm.yy";
            if (ComboBox1.Text == "11/21/98") Edit1.Text = "mm/dd/yy";
            if (ComboBox1.Text == "23:20") Edit1.Text = "hh:mm";
            if (ComboBox1.Text == "23:20:12") Edit1.Text = "hh:mm:ss";
            if (ComboBox1.Text == "31.10.1998") Edit1.Text = "dd.mm.yyyy";
            if (ComboBox1.Text == "Thursday, 14.05.1998") Edit1.Text = "dddd, dd.mm.yyyy";
            if (ComboBox1.Text == "Thursday, 14.05.1998 15:01") Edit1.Text = "dddd, dd.mm.yyyy hh:mm";
        }
    }

    /// <summary>
    /// Writes the given format into Edit1, the field that ComboBox1Change and Edit1Change also work
    /// through.
    /// </summary>
    public new void SetText([TCaption] String aValue) =>
        Edit1.Text = aValue;
}

}
