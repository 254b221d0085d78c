/*
 * Holds the state of one splitter bar kept as an item of a VCL collection: its pixel position, a
 * percent position, limits, width, colours, border and resize-button style, and a collapse toggle.
 * Most property setters go through small setters that store the value only when it differs, call
 * TrimValues where geometry is involved, optionally raise OnChange, and then call the collection
 * item's Changed. TrimValues keeps FPosition and FPosPercent consistent against the total extent
 * in FMaxAbs, deriving one from the other depending on whether the bar is being dragged or the
 * percent was set directly. DoClick, Minimize and Restore use FOldPos as the memory of the
 * position before collapsing, with -1 meaning "not collapsed".
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Vcl.Types;

namespace ZALNETOR.Vcl.ZALNETORSplt
{
    public class TLMDSplitterBarItem : Borland.Vcl.Classes.TCollectionItem
    {
        internal ZALNETOR.Vcl.ZALNETORGraph.TLMDBorderStyle FBorderStyle;
        /// <summary>
        /// Total extent used to convert between pixels and percent; while it stays 0, TrimValues
        /// does nothing, so position and percent are not reconciled.
        /// </summary>
        internal int FMaxAbs;
        internal bool FMoved;
        internal bool FClosed;
        internal Vcl.ZALNETORSplt.TLMDResizeButtonStyle FResizeBtn;
        internal bool FInvResizeBtn;
        internal bool FTransparent;
        internal bool FHorizontal;
        internal bool FLocked;
        /// <summary>
        /// While true, TrimValues treats FPosition as authoritative and recomputes the percent from
        /// it.
        /// </summary>
        internal bool FMoving;
        /// <summary>
        /// Starts at -1, which TrimValues reads as "not yet derived" and replaces with a value
        /// computed from FPosPercent.
        /// </summary>
        internal int FPosition;
        internal int FGhostPosition;
        internal ZALNETOR.Vcl.ZALNETORGraph.TLMDPercent FPosPercent;
        internal Vcl.ZALNETORSplt.TLMDSplitterJump FSplitterJmp;
        /// <summary>
        /// Position saved before a collapse; -1 means the bar is not collapsed, and DoClick,
        /// Minimize and Restore all branch on that sentinel.
        /// </summary>
        internal int FOldPos;
        internal int FMin;
        internal int FMax;
        internal Borland.Vcl.Graphics.TColor FBtnColor;
        internal Borland.Vcl.Graphics.TColor FColor;
        internal int FWidth;
        internal Vcl.ZALNETORSplt.TLMDSplitterPanel FSplitControl;
        internal bool FMouseBtn;
        internal bool FSelect;
        internal Borland.Vcl.Classes.TNotifyEvent FOnChange;
        internal Borland.Vcl.Types.TRect FBtnRect;
        internal bool Disposed_;
        
        internal void SetBorderStyle(ZALNETOR.Vcl.ZALNETORGraph.TLMDBorderStyle aValue)
        {
            if (aValue != this.FBorderStyle)
            {
                this.FBorderStyle = aValue;
                // Changed(true) reports the change to the whole collection, while the setters that
                // pass false report it for this item only.
                this.Changed(true);
            }
        }

        internal void SetInteger(int index, int aValue)
        {
            switch (index)
            {
                case 0:
                    // Only a new position takes this early-return branch; TrimValues(false) then
                    // recomputes the percent from the pixel value unless FPosition is -1.
                    if (aValue != this.FPosition)
                    {
                        this.FPosition = aValue;
                        this.TrimValues(false);
                        if (this.FOnChange != null)
                            this.FOnChange((object)this);
                        this.Changed(true);
                        return;
                    }
                    break;
                // Min, Max and Width share the trailing TrimValues and Changed after the switch,
                // but unlike Position they do not raise OnChange.
                case 1:
                    if (aValue == this.FMin)
                        return;
                    this.FMin = aValue;
                    break;
                case 2:
                    if (aValue == this.FMax)
                        return;
                    this.FMax = aValue;
                    break;
                case 3:
                    if (aValue == this.FWidth)
                        return;
                    this.FWidth = aValue;
                    break;
            }
            this.TrimValues(false);
            this.Changed(true);
        }

        internal void SetBoolean(int index, bool aValue)
        {
            switch (index)
            {
                // Index 1 is Transparent and index 5 is MouseAboveBtn; any other index changes
                // nothing.
                case 1:
                    if (aValue != this.FTransparent)
                    {
                        this.FTransparent = aValue;
                        if (this.FOnChange != null)
                            this.FOnChange((object)this);
                        this.Changed(true);
                        break;
                    }
                    break;
                case 5:
                    if (aValue != this.FMouseBtn)
                    {
                        this.FMouseBtn = aValue;
                        this.Changed(true);
                        break;
                    }
                    break;
            }
        }

        internal void SetLocked(bool aValue)
        {
            if (aValue != this.FLocked)
            {
                this.FLocked = aValue;
                this.Changed(false);
            }
        }

        internal void SetPercent(ZALNETOR.Vcl.ZALNETORGraph.TLMDPercent aValue)
        {
            if (aValue != this.FPosPercent)
            {
                this.FPosPercent = aValue;
                // Passing true makes TrimValues rebuild the pixel position from the new percent
                // instead of the other way round.
                this.TrimValues(true);
                if (this.FOnChange != null)
                    this.FOnChange((object)this);
                this.Changed(true);
            }
        }

        internal void SetColor(int index, Borland.Vcl.Graphics.TColor aValue)
        {
            switch (index)
            {
                case 0:
                    if (aValue != this.FColor)
                    {
                        this.FColor = aValue;
                        this.Changed(false);
                        break;
                    }
                    break;
                case 1:
                    if (aValue != this.FBtnColor)
                    {
                        this.FBtnColor = aValue;
                        this.Changed(true);
                        break;
                    }
                    break;
            }
        }

        internal void SetJumpDir(Vcl.ZALNETORSplt.TLMDSplitterJump aValue)
        {
            if (aValue != this.FSplitterJmp)
            {
                this.FSplitterJmp = aValue;
                this.Changed(true);
            }
        }

        internal void SetResizeBtn(Vcl.ZALNETORSplt.TLMDResizeButtonStyle aValue)
        {
            if (this.FResizeBtn != aValue)
            {
                this.FResizeBtn = aValue;
                this.Changed(true);
            }
        }

        /// <summary>
        /// Toggles between collapsed and restored. Collapsing sets the percent to the type's
        /// MinValue or MaxValue according to ResizeDirection, which through SetPercent rewrites
        /// FPosition; restoring writes FOldPos back through Position so the percent is recomputed,
        /// then clears the saved value.
        /// </summary>
        internal void DoClick(object Sender)
        {
            if (this.FOldPos == -1)
            {
                // Captured before PosPercent is set, because that assignment overwrites FPosition
                // via TrimValues.
                int savedPosition = this.FPosition;
                if (this.FSplitterJmp == Vcl.ZALNETORSplt.TLMDSplitterJump.sjUpLeft)
                    this.PosPercent = ZALNETOR.Vcl.ZALNETORGraph.TLMDPercent.MinValue;
                else
                    this.PosPercent = ZALNETOR.Vcl.ZALNETORGraph.TLMDPercent.MaxValue;
                this.FOldPos = savedPosition;
            }
            else
            {
                this.Position = this.FOldPos;
                this.FOldPos = -1;
            }
        }

        /// <summary>
        /// Reader for the stream-only "ResizeButton" property: true selects rbsFlatGripWithArrows,
        /// false leaves the current style untouched.
        /// </summary>
        internal void ReadBoolean(Borland.Vcl.Classes.TReader Reader)
        {
            if (!Reader.ReadBoolean())
                return;
            this.FResizeBtn = Vcl.ZALNETORSplt.TLMDResizeButtonStyle.rbsFlatGripWithArrows;
        }

        /// <summary>
        /// True for every style other than rbsNoButton.
        /// </summary>
        internal bool GetResizeBtn()
        {
            return this.FResizeBtn != Vcl.ZALNETORSplt.TLMDResizeButtonStyle.rbsNoButton;
        }

        protected internal override void DefineProperties(Borland.Vcl.Classes.TFiler Filer)
        {
            base.DefineProperties(Filer);
            // Registered with a null writer, so the value is read from existing streams but never
            // written back.
            Filer.DefineProperty("ResizeButton", new Borland.Vcl.Classes.TReaderProc(this.ReadBoolean), (Borland.Vcl.Classes.TWriterProc)null, false);
        }

        public TLMDSplitterBarItem(Borland.Vcl.Classes.TCollection Collection)
            : base(Collection)
        {
            this.FResizeBtn = Vcl.ZALNETORSplt.TLMDResizeButtonStyle.rbsNoButton;
            // -1 with a percent of 50 means the first effective TrimValues places the bar at half
            // of FMaxAbs.
            this.FPosition = -1;
            this.FMin = 0;
            this.FMax = 0;
            this.FPosPercent = (ZALNETOR.Vcl.ZALNETORGraph.TLMDPercent)50;
            this.FTransparent = false;
            this.FColor = (Borland.Vcl.Graphics.TColor)(int)-16777201;
            this.FWidth = 3;
            this.FLocked = false;
            this.FMoving = false;
            this.FBorderStyle = ZALNETOR.Vcl.ZALNETORGraph.TLMDBorderStyle.lsNone;
            this.FSplitterJmp = Vcl.ZALNETORSplt.TLMDSplitterJump.sjUpLeft;
            this.FOldPos = -1;
            this.FBtnRect = Borland.Vcl.Types.Unit.Rect(0, 0, 0, 0);
            this.FBtnColor = (Borland.Vcl.Graphics.TColor)(int)-16777201;
            this.FMouseBtn = false;
            this.FMoved = false;
            this.FClosed = false;
            this.FSplitControl = (Vcl.ZALNETORSplt.TLMDSplitterPanel)null;
        }

        public override void Destroy()
        {
            // Guard so repeated Destroy calls run the base destruction once.
            if (this.Disposed_)
                return;
            base.Destroy();
            this.Disposed_ = true;
        }

        public override void Assign(MarshalByRefObject Source)
        {
            // Self-assignment is skipped entirely.
            if (!object.Equals((object)Source, (object)this))
            {
                if (Source is ZALNETOR.Vcl.ZALNETORSplt.TLMDSplitterBarItem)
                {
                    // Fields are copied directly rather than through the property setters, so no
                    // TrimValues, OnChange or Changed call happens during the copy.
                    this.FPosition = (Source as ZALNETOR.Vcl.ZALNETORSplt.TLMDSplitterBarItem).Position;
                    this.FMin = (Source as ZALNETOR.Vcl.ZALNETORSplt.TLMDSplitterBarItem).Min;
                    this.FMax = (Source as ZALNETOR.Vcl.ZALNETORSplt.TLMDSplitterBarItem).Max;
                    this.FPosPercent = (Source as ZALNETOR.Vcl.ZALNETORSplt.TLMDSplitterBarItem).PosPercent;
                    this.FColor = (Source as ZALNETOR.Vcl.ZALNETORSplt.TLMDSplitterBarItem).Color;
                    this.FWidth = (Source as ZALNETOR.Vcl.ZALNETORSplt.TLMDSplitterBarItem).Width;
                    this.FMaxAbs = (Source as ZALNETOR.Vcl.ZALNETORSplt.TLMDSplitterBarItem).FMaxAbs;
                    this.FHorizontal = (Source as ZALNETOR.Vcl.ZALNETORSplt.TLMDSplitterBarItem).FHorizontal;
                    this.FLocked = (Source as ZALNETOR.Vcl.ZALNETORSplt.TLMDSplitterBarItem).FLocked;
                    this.FSplitControl = (Source as ZALNETOR.Vcl.ZALNETORSplt.TLMDSplitterBarItem).FSplitControl;
                    this.FTransparent = (Source as ZALNETOR.Vcl.ZALNETORSplt.TLMDSplitterBarItem).Transparent;
                }
                else
                    base.Assign(Source);
            }
        }

        /// <summary>
        /// Reconciles pixel and percent positions against FMaxAbs. With aValue true or FPosition
        /// -1, the pixel value is derived from the percent and clamped: percent 50 and FMaxAbs 400
        /// give 200; percent 100 with FMax 50 gives 400, capped to 400 - 50 = 350. Otherwise the
        /// percent is derived from the pixel value, rounded by Math.Round.
        /// </summary>
        public void TrimValues(bool aValue)
        {
            if (this.FMaxAbs == 0)
                return;
            if (this.FMoving)
            {
                // During a drag, a percent that no longer matches the current pixel position means
                // the bar left its collapsed spot, so the saved restore position is dropped.
                if (this.FOldPos != -1 && (long)(byte)this.FPosPercent != checked((long)System.Math.Round((double)this.FPosition / (double)this.FMaxAbs * 100.0)))
                    this.FOldPos = -1;
                // Example: FPosition 130 and FMaxAbs 400 give 32.5, which Math.Round rounds to the
                // even value 32.
                this.FPosPercent = (ZALNETOR.Vcl.ZALNETORGraph.TLMDPercent)(byte)checked((long)System.Math.Round((double)this.FPosition / (double)this.FMaxAbs * 100.0));
            }
            else if (aValue || this.FPosition == -1)
            {
                this.FPosition = (int)(byte)this.FPosPercent * this.FMaxAbs / 100;
                // Min is a lower bound in pixels, while Max is a margin kept free at the far end,
                // so the upper bound is FMaxAbs - FMax.
                if (this.FPosition < this.FMin)
                    this.FPosition = this.FMin;
                if (this.FPosition <= this.FMaxAbs - this.FMax)
                    return;
                this.FPosition = this.FMaxAbs - this.FMax;
            }
            else
                this.FPosPercent = (ZALNETOR.Vcl.ZALNETORGraph.TLMDPercent)(byte)checked((long)System.Math.Round((double)this.FPosition / (double)this.FMaxAbs * 100.0));
        }

        /// <summary>
        /// Collapses only when not already collapsed, so repeated calls do not overwrite the saved
        /// position.
        /// </summary>
        public void Minimize()
        {
            if (this.FOldPos != -1)
                return;
            this.DoClick((object)this);
        }

        /// <summary>
        /// Restores only when a saved position exists.
        /// </summary>
        public void Restore()
        {
            if (this.FOldPos == -1)
                return;
            this.DoClick((object)this);
        }
        
        [Browsable(false)]
        public bool Selected
        {
            get
            {
                return this.FSelect;
            }
            set
            {
                this.FSelect = value;
            }
        }

        [Browsable(false)]
        public bool Horizontal
        {
            get
            {
                return this.FHorizontal;
            }
        }

        [Browsable(false)]
        public bool MouseAboveBtn
        {
            get
            {
                return this.FMouseBtn;
            }
            set
            {
                this.SetBoolean(5, value);
            }
        }

        [Browsable(false)]
        public bool ResizeButton
        {
            get
            {
                return this.GetResizeBtn();
            }
        }

        /// <summary>
        /// Writing this directly changes what DoClick treats as the collapsed state, with no other
        /// side effects.
        /// </summary>
        [Browsable(true)]
        public int OldPosition
        {
            get
            {
                return this.FOldPos;
            }
            set
            {
                this.FOldPos = value;
            }
        }

        [DefaultValue((short)0)]
        [Browsable(true)]
        public ZALNETOR.Vcl.ZALNETORGraph.TLMDBorderStyle BorderStyle
        {
            get
            {
                return this.FBorderStyle;
            }
            set
            {
                this.SetBorderStyle(value);
            }
        }

        [Browsable(true)]
        public int Position
        {
            get
            {
                return this.FPosition;
            }
            set
            {
                this.SetInteger(0, value);
            }
        }

        [DefaultValue((short)50)]
        [Browsable(true)]
        public ZALNETOR.Vcl.ZALNETORGraph.TLMDPercent PosPercent
        {
            get
            {
                return this.FPosPercent;
            }
            set
            {
                this.SetPercent(value);
            }
        }

        [DefaultValue(0)]
        [Browsable(true)]
        public int Min
        {
            get
            {
                return this.FMin;
            }
            set
            {
                this.SetInteger(1, value);
            }
        }

        [DefaultValue(0)]
        [Browsable(true)]
        public int Max
        {
            get
            {
                return this.FMax;
            }
            set
            {
                this.SetInteger(2, value);
            }
        }

        [DefaultValue((short)0)]
        [Browsable(true)]
        public bool Locked
        {
            get
            {
                return this.FLocked;
            }
            set
            {
                this.SetLocked(value);
            }
        }

        [DefaultValue((int)-16777201)]
        [Browsable(true)]
        public Borland.Vcl.Graphics.TColor Color
        {
            get
            {
                return this.FColor;
            }
            set
            {
                this.SetColor(0, value);
            }
        }

        [DefaultValue((short)0)]
        [Browsable(true)]
        public Vcl.ZALNETORSplt.TLMDResizeButtonStyle ResizeButtonStyle
        {
            get
            {
                return this.FResizeBtn;
            }
            set
            {
                this.SetResizeBtn(value);
            }
        }

        [DefaultValue((short)0)]
        [Browsable(true)]
        public Vcl.ZALNETORSplt.TLMDSplitterJump ResizeDirection
        {
            get
            {
                return this.FSplitterJmp;
            }
            set
            {
                this.SetJumpDir(value);
            }
        }

        [DefaultValue((int)-16777201)]
        [Browsable(true)]
        public Borland.Vcl.Graphics.TColor ResizeColor
        {
            get
            {
                return this.FBtnColor;
            }
            set
            {
                this.SetColor(1, value);
            }
        }

        [DefaultValue((short)0)]
        [Browsable(true)]
        public bool Transparent
        {
            get
            {
                return this.FTransparent;
            }
            set
            {
                this.SetBoolean(1, value);
            }
        }

        [DefaultValue(3)]
        [Browsable(true)]
        public int Width
        {
            get
            {
                return this.FWidth;
            }
            set
            {
                this.SetInteger(3, value);
            }
        }
        
        /// <summary>
        /// Synchronized accessors lock on this instance while reading or replacing the single
        /// stored handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public Borland.Vcl.Classes.TNotifyEvent get_OnChange()
        {
            return this.FOnChange;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnChange(Borland.Vcl.Classes.TNotifyEvent Value)
        {
            this.FOnChange = Value;
        }

        public event Borland.Vcl.Classes.TNotifyEvent OnChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnChange(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Removal clears the handler only when it is the same delegate that is currently
                // stored; otherwise nothing happens.
                if ((object)this.get_OnChange() != (object)value)
                    return;
                this.set_OnChange((Borland.Vcl.Classes.TNotifyEvent)null);
            }
        }

        static TLMDSplitterBarItem()
        {
            // Forces the unit's static initialization to run before this class is used.
            RuntimeHelpers.RunClassConstructor(typeof(Vcl.ZALNETORSplt.Unit).TypeHandle);
        }
    }
}
