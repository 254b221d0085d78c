/*
 * Keeps a label placed beside a windowed control and makes it follow that control. Assigning
 * FocusControl hooks the control's window procedure: InitWndProc swaps in OwnWndProc, which passes
 * every message to the saved procedure first and then mirrors the control's moves, resizes, enable
 * and show changes and destruction onto the label. AdjustToControl places the label from the
 * control's bounds. When ReflectOwnChanges is on, AdjustToLabel does the reverse and moves the
 * control when the label's bounds change. The FChanging flag stops these two from re-triggering
 * each other. RestoreWndProc reinstalls the saved procedure when the control changes or is
 * destroyed, when docking is turned off, and when the label is destroyed.
 */
namespace ZALNETOR.Vcl.ZALNETORCustomDockLabel
{
    using System;
    using System.ComponentModel;
    using Borland.Vcl.Controls;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Messages;
    using Borland.Vcl.Types;
    using Borland.Vcl.WinUtils;
    using Borland.Vcl.Windows;
    using Borland.Delphi.System;
    using Borland.Vcl.SysUtils;
    using ZALNETOR.Vcl.ZALNETORControl;
    using ZALNETOR.Vcl.ZALNETORUtils;
    using ZALNETOR.Vcl.ZALNETORBase;

    // ZALNETORCustomDockLabel
    public class TLMDCustomDockLabel : ZALNETOR.Vcl.ZALNETORCustomSimpleLabel.TLMDCustomSimpleLabel
    {
        internal bool FAdjustSize;
        /// <summary>
        /// Re-entrancy guard held while either side is being repositioned, so the SetBounds call
        /// made by one adjustment does not start the opposite adjustment.
        /// </summary>
        internal bool FChanging;
        internal bool FDocked;
        /// <summary>
        /// While true, OwnWndProc ignores every message; it is raised around the procedure swap in
        /// RestoreWndProc and left set after WM_DESTROY when the label itself is being destroyed.
        /// </summary>
        internal bool FDestroying;
        internal bool FReflect;
        internal TLMDDockPosition FPosition;
        internal int FMargin;
        /// <summary>
        /// Callable thunk for OwnWndProc, made once in the constructor and freed in Destroy; it is
        /// what gets installed as the control's window procedure.
        /// </summary>
        internal TFNWndProc FWndProc;
        /// <summary>
        /// Control's previous window procedure; zero means the control is not currently hooked,
        /// which InitWndProc uses to avoid hooking twice.
        /// </summary>
        internal IntPtr FWndProcOld;
        /// <summary>
        /// Index 0 backs AdjustDockedSize, 1 backs Docked and 2 backs ReflectOwnChanges; each case
        /// acts only when the value actually changes.
        /// </summary>
        internal void SetBoolean(int Index, bool aValue)
        {
            switch (Index)
            {
                case 0:
                    if (FAdjustSize != aValue)
                    {
                        FAdjustSize = aValue;
                        if (HasControl())
                            AdjustToControl();
                    }
                    break;
                case 1:
                    if (aValue != FDocked)
                    {
                        FDocked = aValue;
                        // Docking again re-hooks the control and snaps the label to it, while
                        // undocking with a control still assigned unhooks it and leaves both where
                        // they are.
                        if (HasControl())
                            DockControl();
                        else
                            if (FControl != null)
                            RestoreWndProc();
                    }
                    break;
                case 2:
                    if (aValue != FReflect)
                    {
                        FReflect = aValue;
                        if (FReflect && HasControl())
                            AdjustToLabel();
                    }
                    break;
            }
        }
        /// <summary>
        /// The old control is unhooked before FControl is replaced, so its window never keeps
        /// calling into this label. FreeNotification ensures Notification clears the link if the
        /// new control is freed.
        /// </summary>
        internal void SetControl(TWinControl aValue)
        {
            if (!Object.Equals(aValue, GetControl()))
            {
                RestoreWndProc();
                FControl = aValue;
                if (GetControl() != null && GetControl().HandleAllocated())
                {
                    // Message CM_LMDDOCKED is answered with 9999 by OwnWndProc, so a nonzero result means
                    // another dock label already subclasses this control; the new link is dropped
                    // and a dock error is raised instead of chaining a second hook.
                    int msg = Borland.Vcl.Windows.Unit.SendMessage(FControl.Handle, ZALNETOR.Vcl.ZALNETORBase.Unit.CM_LMDDOCKED, 0, 0);
                    if (msg != 0)
                    {
                        Component Sender = null;
                        Component AControl = FControl;
                        FControl = null;
                        ZALNETOR.Vcl.ZALNETORBase.Unit.ZALNETORRaiseDockError(Sender, AControl);
                    }
                    else
                    {
                        GetControl().FreeNotification(this);
                        DockControl();
                    }
                }
                else if (GetControl() != null)
                {
                    GetControl().FreeNotification(this);
                    DockControl();
                }
            }
        }
        internal void SetMargin(int aValue)
        {
            if (FMargin != aValue)
            {
                FMargin = aValue;
                if (HasControl())
                    AdjustToControl();
            }
        }
        internal void SetPosition(TLMDDockPosition aValue)
        {
            if (FPosition != aValue)
            {
                FPosition = aValue;
                if (HasControl())
                    AdjustToControl();
            }
        }
        /// <summary>
        /// Rect is built from Left, Top, Width and Height, so ControlRect.Right holds the control's
        /// width and ControlRect.Bottom its height. For example, with dpLeft, a label width of 50,
        /// the control at Left 100 and Top 20, and a margin of 1, the label is set at x = 100 - 50
        /// - 1 = 49, y = 20. With dpRight and a control width of 80, it is set at x = 100 + 80 + 1
        /// = 181.
        /// </summary>
        internal void AdjustToControl()
        {
            TWinControl WinControl;
            var Width = 0;
            var Height = 0;

            if (!FChanging && FControl != null && FControl.HandleAllocated())
            {
                WinControl = FControl;
                TRect ControlRect = Borland.Vcl.Types.Unit.Rect(WinControl.Left, WinControl.Top, WinControl.Width, WinControl.Height);
                // Aligned controls are placed by their parent, so the label follows only controls
                // with no alignment.
                if (FControl.Align == TAlign.alNone)
                {
                    FChanging = true;
                    try
                    {
                        switch (FPosition)
                        {
                            case TLMDDockPosition.dpLeft:
                            case TLMDDockPosition.dpRight:
                                Width = base.Width;
                                // With AdjustSize on, a side label takes the control's height, and
                                // a label above or below takes its width; otherwise it keeps its
                                // own size.
                                if (FAdjustSize)
                                    Height = ControlRect.Bottom;
                                else
                                    Height = base.Height;
                                break;
                            case TLMDDockPosition.dpTop:
                            case TLMDDockPosition.dpBottom:
                                Height = base.Height;
                                if (FAdjustSize)
                                    Width = ControlRect.Right;
                                else
                                    Width = base.Width;
                                break;
                        }

                        switch (FPosition)
                        {
                            case TLMDDockPosition.dpLeft:
                                SetBounds(ControlRect.Left - Width - FMargin, ControlRect.Top, Width, Height);
                                break;
                            case TLMDDockPosition.dpRight:
                                SetBounds(ControlRect.Left + ControlRect.Right + FMargin, ControlRect.Top, Width, Height);
                                break;
                            case TLMDDockPosition.dpTop:
                                SetBounds(ControlRect.Left, ControlRect.Top - Height - FMargin, Width, Height);
                                break;
                            case TLMDDockPosition.dpBottom:
                                SetBounds(ControlRect.Left, ControlRect.Top + ControlRect.Bottom + FMargin, Width, Height);
                                break;
                        }
                    }
                    finally
                    {
                        FChanging = false;
                    }
                }
            }
        }
        /// <summary>
        /// Moves the control so it sits against the label, keeping the chosen side; with dpTop, a
        /// label bottom of 30 and a margin of 1, the control's top becomes 31. FControl is
        /// dereferenced without a null check, so both callers first confirm HasControl.
        /// </summary>
        internal void AdjustToLabel()
        {
            var Width = 0;
            var Height = 0;
            if (!FChanging && FControl.Align == TAlign.alNone)
            {
                FChanging = true;
                try
                {
                    switch (FPosition)
                    {
                        case TLMDDockPosition.dpLeft:
                        case TLMDDockPosition.dpRight:
                            Width = FControl.Width;
                            // The roles are reversed from AdjustToControl: with AdjustSize on, the
                            // control takes the label's height for side docking or its width for
                            // top and bottom docking.
                            if (FAdjustSize)
                                Height = base.Height;
                            else
                                Height = FControl.Height;
                            break;
                        case TLMDDockPosition.dpTop:
                        case TLMDDockPosition.dpBottom:
                            Height = FControl.Height;
                            if (FAdjustSize)
                                Width = base.Width;
                            else
                                Width = FControl.Width;
                            break;
                    }

                    TRect BoundsRect = this.BoundsRect;
                    switch (FPosition)
                    {
                        case TLMDDockPosition.dpLeft:
                            FControl.SetBounds(BoundsRect.Right + Margin, BoundsRect.Top, Width, Height);
                            break;
                        case TLMDDockPosition.dpRight:
                            FControl.SetBounds(BoundsRect.Left - Width - FMargin, BoundsRect.Top, Width, Height);
                            break;
                        case TLMDDockPosition.dpTop:
                            FControl.SetBounds(BoundsRect.Left, BoundsRect.Bottom + FMargin, Width, Height);
                            break;
                        case TLMDDockPosition.dpBottom:
                            FControl.SetBounds(BoundsRect.Left, BoundsRect.Top - Height - FMargin, Width, Height);
                            break;
                    }
                }
                finally
                {
                    FChanging = false;
                }
            }
        }
        /// <summary>
        /// Creates the control's handle if needed and replaces its window procedure slot (index -4
        /// of GetWindowLong/SetWindowLong) with the thunk, saving the old one. Any failure during
        /// the swap rolls back through RestoreWndProc.
        /// </summary>
        internal void InitWndProc()
        {
            if (HasControl() && FWndProcOld == IntPtr.Zero)
            {
                try
                {
                    FControl.HandleNeeded();
                    IntPtr OldWndProc = (IntPtr)Borland.Vcl.Windows.Unit.GetWindowLong(FControl.Handle, -4);
                    FWndProcOld = OldWndProc;
                    Borland.Vcl.Windows.Unit.SetWindowLong(FControl.Handle, -4, FWndProc);
                }
                catch (System.Exception)
                {
                    RestoreWndProc();
                }
            }
        }
        /// <summary>
        /// Puts the saved procedure back only when the control still has a handle. FWndProcOld is
        /// cleared in every case, so a later InitWndProc can hook again.
        /// </summary>
        internal void RestoreWndProc()
        {
            FDestroying = true;
            try
            {
                if (FWndProcOld != IntPtr.Zero && FControl != null && FControl.HandleAllocated())
                    Borland.Vcl.Windows.Unit.SetWindowLong(FControl.Handle, -4, (int)(IntPtr)FWndProcOld);
                FWndProcOld = IntPtr.Zero;
            }
            finally
            {
                FDestroying = false;
            }
        }
        /// <summary>
        /// True only when docking is on and a control is assigned; most repositioning paths are
        /// gated on this.
        /// </summary>
        internal bool HasControl()
        {
            bool Result;

            if (!FDocked || FControl == null)
                Result = false;
            else
                Result = true;
            return Result;
        }
        /// <summary>
        /// Reads a streamed value named AdjustSize into FAdjustSize. DefineProperties passes no
        /// writer and reports no data, so the value is only read and never written back.
        /// </summary>
        internal void ReadIdent(TReader Reader) { FAdjustSize = Reader.ReadBoolean(); }

        #region Inherited methods
        /// <summary>
        /// Any change to the label's own bounds drags the control along, but only when reflection
        /// is on.
        /// </summary>
        protected internal override void BoundsChange(TLMDBoundsChangeStates State)
        {
            if (FReflect && HasControl())
                AdjustToLabel();
        }
        protected internal override void DefineProperties(TFiler Filer)
        {
            base.DefineProperties(Filer);
            Filer.DefineProperty("AdjustSize", this.ReadIdent, null, false);
        }
        #endregion

        protected internal void DockControl()
        {
            // During form loading the control and stored bounds may not be ready, so docking is
            // deferred to Loaded. FChanging is reset so the following AdjustToControl is not
            // skipped.
            if (HasControl() && (TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
            {
                FChanging = false;
                InitWndProc();
                AdjustToControl();
            }
        }
        #region Inherited methods
        protected internal override void Loaded()
        {
            base.Loaded();
            DockControl();
        }
        #endregion

        #region Inherited methods
        /// <summary>
        /// Clicking the label focuses the docked control. If SetFocus fails, the error is turned
        /// into a silent abort instead of an error dialog.
        /// </summary>
        protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            base.MouseDown(Button, Shift, X, Y);
            try
            {
                if (HasControl() && FControl.Visible)
                    FControl.SetFocus();
            }
            catch (System.Exception)
            {
                Borland.Vcl.SysUtils.Unit.Abort();
            }
        }
        #endregion

        #region Inherited methods
        protected internal override void Notification(Component AComponent, TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            // This runs when the linked control is freed and unhooks it through SetControl(null).
            if (Object.Equals(AComponent, FControl) && Operation == TOperation.opRemove)
                SetControl(null);
        }
        #endregion

        /// <summary>
        /// The control's original procedure runs first, so the control behaves normally. The label
        /// then reacts to the message, and CM_LMDDOCKED has its result overwritten with 9999 to
        /// mark the control as already hooked.
        /// </summary>
        protected internal void OwnWndProc(ref TMessage Message)
        {
            TWMEnable WMEnable;
            TWMShowWindow WMShowWindow;

            if (!FDestroying)
            {
                if (FWndProcOld != IntPtr.Zero)
                    Message.Result = Borland.Vcl.Windows.Unit.CallWindowProc(FWndProcOld, FControl.Handle, (uint)Message.Msg, Message.WParam, Message.LParam);
                switch (Message.Msg)
                {
                    case ZALNETOR.Vcl.ZALNETORBase.Unit.CM_LMDDOCKED:
                        Message.Result = 9999;
                        break;
                    case Borland.Vcl.Messages.Unit.WM_ENABLE:
                        WMEnable = new TWMEnable(Message);
                        // Mirrors the control's enabled state onto the label.
                        Enabled = ((int)WMEnable.Enabled != 0);
                        break;
                    case Borland.Vcl.Messages.Unit.WM_DESTROY:
                        RestoreWndProc();
                        // If the label is still alive it forgets the control, which is gone. If
                        // the label is itself being destroyed, FDestroying stays set so any later
                        // messages are ignored.
                        if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0)
                            FControl = null;
                        else
                            FDestroying = true;
                        break;
                    case Borland.Vcl.Messages.Unit.WM_MOVE:
                    case Borland.Vcl.Messages.Unit.WM_SIZE:
                        AdjustToControl();
                        break;
                    case Borland.Vcl.Messages.Unit.WM_SHOWWINDOW:
                        // At design time the label's visibility is left alone. At run time it is
                        // hidden with the control, and it is repositioned before being shown again
                        // so it does not appear at a stale place.
                        if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
                        {
                            WMShowWindow = new TWMShowWindow(Message);
                            if ((int)WMShowWindow.Show == 0)
                                Visible = false;
                            else
                                if (!Visible)
                            {
                                AdjustToControl();
                                Visible = true;
                            }
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Each setter repositions immediately when docked, so changing Margin, Position or
        /// AdjustDockedSize at run time moves the label at once.
        /// </summary>
        protected internal bool AdjustDockedSize { get { return FAdjustSize; } set { SetBoolean(0, value); } }
        protected internal bool Docked { get { return FDocked; } set { SetBoolean(1, value); } }
        protected internal TWinControl FocusControl { get { return GetControl(); } set { SetControl(value); } }
        protected internal int Margin { get { return FMargin; } set { SetMargin(value); } }
        protected internal TLMDDockPosition Position { get { return FPosition; } set { SetPosition(value); } }
        protected internal bool ReflectOwnChanges { get { return FReflect; } set { SetBoolean(2, value); } }

        public TLMDCustomDockLabel(Component aOwner) : base(aOwner)
        {
            // Defaults: docked on the left with a one-pixel margin, no reflection and no size
            // matching. AutoSize starts off because CorrectBounds handles sizing while docked.
            FAutoSize = false;
            FAdjustSize = false;
            FDocked = true;
            FMargin = 1;
            FPosition = TLMDDockPosition.dpLeft;
            FReflect = false;
            FChanging = false;
            FWndProc = Borland.Vcl.WinUtils.Unit.MakeObjectInstance(OwnWndProc);
            FWndProcOld = IntPtr.Zero;
        }
        /// <summary>
        /// The control must be unhooked before the thunk is freed, since its window would otherwise
        /// still call into freed memory. Disposed_ makes any repeated call a no-op.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                RestoreWndProc();
                FControl = null;
                Borland.Vcl.WinUtils.Unit.FreeObjectInstance(FWndProc);
                FWndProc = null;
                base.Destroy();
                Disposed_ = true;
            }
        }
        /// <summary>
        /// When docked with AutoSize, the text is measured into MinRect starting from the client
        /// origin, so Right and Bottom are the needed width and height. With AdjustSize on, the
        /// size along the control's side is kept: for dpLeft, text measuring 40 by 13 with a
        /// current Height of 21 gives bounds of 40 by 21.
        /// </summary>
        public override void CorrectBounds()
        {
            if (FControl == null || !FDocked)
                base.CorrectBounds();
            else
                if (Align == TAlign.alNone && AutoSize && (TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
            {
                int Flags;
                TRect MinRect = this.GetClientRect();
                Flags = 0x0;
                Flags = DrawTextBiDiModeFlags(Flags);
                ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextCalcExt(Canvas, GetLabelText(), Font3D, ref MinRect, Font, MultiLine, ShowAccelChar, 0, Flags);
                switch (FPosition)
                {
                    case TLMDDockPosition.dpLeft:
                    case TLMDDockPosition.dpRight:
                        if (FAdjustSize)
                            MinRect.Bottom = Height;
                        SetBounds(Left, Top, MinRect.Right, MinRect.Bottom);
                        break;
                    case TLMDDockPosition.dpTop:
                    case TLMDDockPosition.dpBottom:
                        if (FAdjustSize)
                            MinRect.Right = Width;
                        SetBounds(Left, Top, MinRect.Right, MinRect.Bottom);
                        break;
                }
            }
        }
        /// <summary>
        /// Re-declares About, Action and Align, making them visible in the designer and passing
        /// straight through to the base members.
        /// </summary>
        [TLMDAboutVar]
        [BrowsableAttribute(true)]
        public string About { [return:TLMDAboutVar]get { return base.About; } [param:TLMDAboutVar]set { base.About = value; } }
        [BrowsableAttribute(true)]
        public TBasicAction Action { get { return base.Action; } set { base.Action = value; } }
        [DefaultValueAttribute((short)0)]
        [BrowsableAttribute(true)]
        public TAlign Align { get { return base.Align; } set { base.Align = value; } }
    }
}
